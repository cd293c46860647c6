/*
 * Wraps six routines of the database package BRA_API_PKG so C# code can call them inside an
 * existing IDbTransaction. Each routine gets three members. The first is a delegate type whose
 * NombreAttribute names the routine and whose parameter attributes give database types and widths.
 * The second is a low-level overload that gets an instance of that delegate from Funcion.Crear,
 * invokes it and returns the error message. The third is a throwing overload that calls the
 * low-level one and turns a non-empty error message into a DalrazoException. No state is kept
 * between calls, and nothing here commits or rolls back the transaction it is given.
 */
namespace Dalrazo.Bd
{
    using Dalrazo.Bd.Llamadas;
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Has no fields. Every member is a delegate type or one of a pair of overloads around it.
    /// Adding a routine means adding all three pieces, with parameter lists that line up position
    /// by position.
    /// </summary>
    public static class Bra_api_pkg
    {
        
        /// <summary>
        /// The string in NombreAttribute is repeated as the second DalrazoException argument in
        /// both overloads below, so renaming one without the others makes the reported name differ
        /// from the attribute. Parameter order must match the positional Invoke call, since that
        /// call passes values by position. Widths such as VARCHAR2(6) on p_dircod_new are declared
        /// here, but no code in this class checks string lengths.
        /// </summary>
        [NombreAttribute("BRA_API_PKG.CREA_DIRENV")]
        public delegate void __CREA_DIRENV_VVVVNVVVVVVVVVVVoVoVoVoV(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [VARCHAR2Attribute()] string p_tipo, [VARCHAR2Attribute(40)] string p_nombre, [VARCHAR2Attribute(80)] string p_dir, [VARCHAR2Attribute(10)] string p_cod_postal, [VARCHAR2Attribute(8)] string p_poblac_cod, [VARCHAR2Attribute(40)] string p_poblac_nom, [VARCHAR2Attribute(4)] string p_provi_cod, [VARCHAR2Attribute(2)] string p_paises_cod, [VARCHAR2Attribute(25)] string p_telefono, [VARCHAR2Attribute(100)] string p_email, [VARCHAR2Attribute(25)] string p_telefax, [VARCHAR2Attribute(6)] out string p_dircod_new, [VARCHAR2Attribute(40)] out string p_nombre_new, [VARCHAR2Attribute(80)] out string p_dir_new, [VARCHAR2Attribute()] out string p_mensaje_error
        );
        
        /// <summary>
        /// Throwing form. It hands back p_dircod_new, p_nombre_new and p_dir_new through out
        /// parameters and reports failure by exception rather than by a message string.
        /// </summary>
        public static void CREA_DIRENV(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [VARCHAR2Attribute()] string p_tipo, [VARCHAR2Attribute(40)] string p_nombre, [VARCHAR2Attribute(80)] string p_dir, [VARCHAR2Attribute(10)] string p_cod_postal, [VARCHAR2Attribute(8)] string p_poblac_cod, [VARCHAR2Attribute(40)] string p_poblac_nom, [VARCHAR2Attribute(4)] string p_provi_cod, [VARCHAR2Attribute(2)] string p_paises_cod, [VARCHAR2Attribute(25)] string p_telefono, [VARCHAR2Attribute(100)] string p_email, [VARCHAR2Attribute(25)] string p_telefax, [VARCHAR2Attribute(6)] out string p_dircod_new, [VARCHAR2Attribute(40)] out string p_nombre_new, [VARCHAR2Attribute(80)] out string p_dir_new
        )
        {
            // The low-level results land in these locals first, so the caller's out arguments are
            // assigned only on the success path. On the error path the method throws, and C# does
            // not require out parameters to be set.
            string _p_dircod_new;
            string _p_nombre_new;
            string _p_dir_new;
            string _p_mensaje_error;

            // Passes null as the config, so Funcion.Crear receives a null Funcion.Config. Callers
            // that need a specific config must call the low-level overload directly.
            CREA_DIRENV(
                p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_tipo, p_nombre, p_dir, p_cod_postal, p_poblac_cod, p_poblac_nom, p_provi_cod, p_paises_cod, p_telefono, p_email, p_telefax, out _p_dircod_new, out _p_nombre_new, out _p_dir_new, out _p_mensaje_error, null
            );
            // A null message and an empty message both count as success. For example, if the
            // routine sets p_mensaje_error to an empty string, IsNullOrEmpty returns true, the
            // else branch runs and the three outputs are copied. Any other text, even a single
            // space, leads to the throw.
            if (!(string.IsNullOrEmpty(_p_mensaje_error)))
            {
                // This DalrazoException has no inner exception. That separates a message returned
                // by the routine from the wrapped exceptions raised inside the low-level overload,
                // which always carry the original exception as inner.
                throw new DalrazoException(_p_mensaje_error, "BRA_API_PKG.CREA_DIRENV");
            }
            else
            {
                p_dircod_new = _p_dircod_new;
                p_nombre_new = _p_nombre_new;
                p_dir_new = _p_dir_new;
            }
        }
        
        /// <summary>
        /// Low-level form. It returns the routine's error message through p_mensaje_error instead
        /// of throwing on it, so the caller decides what a non-empty message means. The optional
        /// _p_config is passed unchanged to Funcion.Crear.
        /// </summary>
        public static void CREA_DIRENV(
                    IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, System.Nullable<int> p_n_pedido, string p_tipo, string p_nombre, string p_dir, string p_cod_postal, string p_poblac_cod, string p_poblac_nom, string p_provi_cod, string p_paises_cod, string p_telefono, string p_email, string p_telefax, out string p_dircod_new, out string p_nombre_new, out string p_dir_new, out string p_mensaje_error, Funcion.Config _p_config = null
        )
        {
            // This runs outside both try blocks, so a null p_transaccion raises
            // NullReferenceException directly and not a DalrazoException. Taking the connection
            // from the transaction keeps delegate creation on the connection the transaction
            // belongs to.
            IDbConnection conexion = p_transaccion.Connection;
            __CREA_DIRENV_VVVVNVVVVVVVVVVVoVoVoVoV delegado;
            // Creation and invocation are wrapped separately but raise the same exception type
            // with the same routine name. Only the inner exception shows which step failed.
            try
            {
                // Funcion.Crear is called on every call of this method, with the delegate type as
                // its type argument.
                delegado = Funcion.Crear<__CREA_DIRENV_VVVVNVVVVVVVVVVVoVoVoVoV>(conexion, _p_config);
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_DIRENV", _e);
            }
            try
            {
                // The four out values flow straight into the caller's out parameters. If Invoke
                // throws, the catch below rethrows, so the caller never sees partial results.
                delegado.Invoke(
                    p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_tipo, p_nombre, p_dir, p_cod_postal, p_poblac_cod, p_poblac_nom, p_provi_cod, p_paises_cod, p_telefono, p_email, p_telefax, out p_dircod_new, out p_nombre_new, out p_dir_new, out p_mensaje_error
                );
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_DIRENV", _e);
            }
        }
        
        /// <summary>
        /// Delegate for BRA_API_PKG.CREA_DTOREC_CAB. Here p_i_dtorext is a nullable decimal
        /// declared with NUMBERAttribute() and no precision, unlike the NUMBER(13, 4) values of
        /// CREA_PEDLIN.
        /// </summary>
        [NombreAttribute("BRA_API_PKG.CREA_DTOREC_CAB")]
        public delegate void __CREA_DTOREC_CAB_VVVVNVNoV(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [VARCHAR2Attribute()] string p_ggdtotip_cod, [NUMBERAttribute()] System.Nullable<decimal> p_i_dtorext, [VARCHAR2Attribute()] out string p_mensaje_error
        );
        
        /// <summary>
        /// Throwing form with no outputs besides the hidden error message, so success shows only as
        /// a normal return.
        /// </summary>
        public static void CREA_DTOREC_CAB(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [VARCHAR2Attribute()] string p_ggdtotip_cod, [NUMBERAttribute()] System.Nullable<decimal> p_i_dtorext
        )
        {
            string _p_mensaje_error;

            CREA_DTOREC_CAB(
                p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggdtotip_cod, p_i_dtorext, out _p_mensaje_error, null
            );
            // Same success rule as in CREA_DIRENV: a null or empty message returns normally, and
            // any other text throws.
            if (!(string.IsNullOrEmpty(_p_mensaje_error)))
            {
                throw new DalrazoException(_p_mensaje_error, "BRA_API_PKG.CREA_DTOREC_CAB");
            }
        }
        
        /// <summary>
        /// Low-level form. It creates the delegate, then invokes it, wrapping each step's
        /// exceptions, and only p_mensaje_error comes back.
        /// </summary>
        public static void CREA_DTOREC_CAB(
                    IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, System.Nullable<int> p_n_pedido, string p_ggdtotip_cod, System.Nullable<decimal> p_i_dtorext, out string p_mensaje_error, Funcion.Config _p_config = null
        )
        {
            IDbConnection conexion = p_transaccion.Connection;
            __CREA_DTOREC_CAB_VVVVNVNoV delegado;
            try
            {
                delegado = Funcion.Crear<__CREA_DTOREC_CAB_VVVVNVNoV>(conexion, _p_config);
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_DTOREC_CAB", _e);
            }
            try
            {
                delegado.Invoke(
                    p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggdtotip_cod, p_i_dtorext, out p_mensaje_error
                );
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_DTOREC_CAB", _e);
            }
        }
        
        /// <summary>
        /// Delegate for BRA_API_PKG.CREA_OBSER_CAB. Here p_obstip is declared VARCHAR2(4) and
        /// p_obser VARCHAR2(1000).
        /// </summary>
        [NombreAttribute("BRA_API_PKG.CREA_OBSER_CAB")]
        public delegate void __CREA_OBSER_CAB_VVVVNVVoV(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [VARCHAR2Attribute(4)] string p_obstip, [VARCHAR2Attribute(1000)] string p_obser, [VARCHAR2Attribute()] out string p_mensaje_error
        );
        
        /// <summary>
        /// Throwing form. Like CREA_DTOREC_CAB, it returns nothing on success and throws a
        /// DalrazoException carrying the routine's message otherwise.
        /// </summary>
        public static void CREA_OBSER_CAB(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [VARCHAR2Attribute(4)] string p_obstip, [VARCHAR2Attribute(1000)] string p_obser
        )
        {
            string _p_mensaje_error;

            CREA_OBSER_CAB(
                p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_obstip, p_obser, out _p_mensaje_error, null
            );
            if (!(string.IsNullOrEmpty(_p_mensaje_error)))
            {
                throw new DalrazoException(_p_mensaje_error, "BRA_API_PKG.CREA_OBSER_CAB");
            }
        }
        
        /// <summary>
        /// Low-level form. The message is returned, never thrown, and only exceptions from
        /// Funcion.Crear or Invoke become DalrazoException.
        /// </summary>
        public static void CREA_OBSER_CAB(
                    IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, System.Nullable<int> p_n_pedido, string p_obstip, string p_obser, out string p_mensaje_error, Funcion.Config _p_config = null
        )
        {
            IDbConnection conexion = p_transaccion.Connection;
            __CREA_OBSER_CAB_VVVVNVVoV delegado;
            try
            {
                delegado = Funcion.Crear<__CREA_OBSER_CAB_VVVVNVVoV>(conexion, _p_config);
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_OBSER_CAB", _e);
            }
            try
            {
                delegado.Invoke(
                    p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_obstip, p_obser, out p_mensaje_error
                );
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_OBSER_CAB", _e);
            }
        }
        
        /// <summary>
        /// Delegate for BRA_API_PKG.CREA_PEDCAB. It is the only routine here with a DATE parameter,
        /// p_f_ped, as nullable DateTime. Its outputs p_ggpedtip_new, VARCHAR2(8), and
        /// p_n_pedido_new, NUMBER, have the same declared types as the p_ggpedtip_cod and
        /// p_n_pedido inputs taken by the other five routines.
        /// </summary>
        [NombreAttribute("BRA_API_PKG.CREA_PEDCAB")]
        public delegate void __CREA_PEDCAB_VVVVNNDVVVVVVVVVVoVoVoNoV(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [NUMBERAttribute()] System.Nullable<int> p_ggclipr_cod, [DATEAttribute()] System.Nullable<System.DateTime> p_f_ped, [VARCHAR2Attribute(4)] string p_ggestado_cod, [VARCHAR2Attribute(4)] string p_ggmenvio_cod, [VARCHAR2Attribute(1)] string p_portpag, [VARCHAR2Attribute(4)] string p_gatariftip_cod, [VARCHAR2Attribute(40)] string p_atte, [VARCHAR2Attribute(100)] string p_su_ref_ped, [VARCHAR2Attribute(10)] string p_ggestcampa_cod, [VARCHAR2Attribute(6)] string p_direnv, [VARCHAR2Attribute(6)] string p_dirfac, [VARCHAR2Attribute(10)] string p_ggvehiculo_cod, [VARCHAR2Attribute(8)] out string p_ggpedtip_new, [VARCHAR2Attribute(20)] out string p_ggpedtip_d_new, [NUMBERAttribute()] out System.Nullable<int> p_n_pedido_new, [VARCHAR2Attribute()] out string p_mensaje_error
        );
        
        /// <summary>
        /// Throwing form. Because the types line up, a caller can pass the returned p_ggpedtip_new
        /// and p_n_pedido_new into later calls in this class.
        /// </summary>
        public static void CREA_PEDCAB(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [NUMBERAttribute()] System.Nullable<int> p_ggclipr_cod, [DATEAttribute()] System.Nullable<System.DateTime> p_f_ped, [VARCHAR2Attribute(4)] string p_ggestado_cod, [VARCHAR2Attribute(4)] string p_ggmenvio_cod, [VARCHAR2Attribute(1)] string p_portpag, [VARCHAR2Attribute(4)] string p_gatariftip_cod, [VARCHAR2Attribute(40)] string p_atte, [VARCHAR2Attribute(100)] string p_su_ref_ped, [VARCHAR2Attribute(10)] string p_ggestcampa_cod, [VARCHAR2Attribute(6)] string p_direnv, [VARCHAR2Attribute(6)] string p_dirfac, [VARCHAR2Attribute(10)] string p_ggvehiculo_cod, [VARCHAR2Attribute(8)] out string p_ggpedtip_new, [VARCHAR2Attribute(20)] out string p_ggpedtip_d_new, [NUMBERAttribute()] out System.Nullable<int> p_n_pedido_new
        )
        {
            string _p_ggpedtip_new;
            string _p_ggpedtip_d_new;
            System.Nullable<int> _p_n_pedido_new;
            string _p_mensaje_error;

            CREA_PEDCAB(
                p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod, p_f_ped, p_ggestado_cod, p_ggmenvio_cod, p_portpag, p_gatariftip_cod, p_atte, p_su_ref_ped, p_ggestcampa_cod, p_direnv, p_dirfac, p_ggvehiculo_cod, out _p_ggpedtip_new, out _p_ggpedtip_d_new, out _p_n_pedido_new, out _p_mensaje_error, null
            );
            // A null or empty message copies the three outputs, and anything else throws without
            // assigning them.
            if (!(string.IsNullOrEmpty(_p_mensaje_error)))
            {
                throw new DalrazoException(_p_mensaje_error, "BRA_API_PKG.CREA_PEDCAB");
            }
            else
            {
                p_ggpedtip_new = _p_ggpedtip_new;
                p_ggpedtip_d_new = _p_ggpedtip_d_new;
                // p_n_pedido_new stays Nullable<int> the whole way through. Nothing here converts
                // it to a plain int, so a null result reaches the caller as null.
                p_n_pedido_new = _p_n_pedido_new;
            }
        }
        
        /// <summary>
        /// Low-level form for CREA_PEDCAB. All seventeen inputs after the transaction are forwarded
        /// in the delegate's order, and the three outputs plus the message come back.
        /// </summary>
        public static void CREA_PEDCAB(
                    IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, System.Nullable<int> p_n_pedido, System.Nullable<int> p_ggclipr_cod, System.Nullable<System.DateTime> p_f_ped, string p_ggestado_cod, string p_ggmenvio_cod, string p_portpag, string p_gatariftip_cod, string p_atte, string p_su_ref_ped, string p_ggestcampa_cod, string p_direnv, string p_dirfac, string p_ggvehiculo_cod, out string p_ggpedtip_new, out string p_ggpedtip_d_new, out System.Nullable<int> p_n_pedido_new, out string p_mensaje_error, Funcion.Config _p_config = null
        )
        {
            IDbConnection conexion = p_transaccion.Connection;
            __CREA_PEDCAB_VVVVNNDVVVVVVVVVVoVoVoNoV delegado;
            try
            {
                delegado = Funcion.Crear<__CREA_PEDCAB_VVVVNNDVVVVVVVVVVoVoVoNoV>(conexion, _p_config);
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_PEDCAB", _e);
            }
            try
            {
                delegado.Invoke(
                    p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod, p_f_ped, p_ggestado_cod, p_ggmenvio_cod, p_portpag, p_gatariftip_cod, p_atte, p_su_ref_ped, p_ggestcampa_cod, p_direnv, p_dirfac, p_ggvehiculo_cod, out p_ggpedtip_new, out p_ggpedtip_d_new, out p_n_pedido_new, out p_mensaje_error
                );
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_PEDCAB", _e);
            }
        }
        
        /// <summary>
        /// Delegate for BRA_API_PKG.CREA_PEDLIN. p_c_uni1, p_c_uni2 and p_pr_precio are declared
        /// NUMBER(13, 4), meaning up to 13 digits with 4 after the point. For example,
        /// 123456789.1234 fills all 13, with nine before and four after. The routine hands back
        /// p_n_lin.
        /// </summary>
        [NombreAttribute("BRA_API_PKG.CREA_PEDLIN")]
        public delegate void __CREA_PEDLIN_VVVVNVVVNNNoNoV(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [VARCHAR2Attribute(20)] string p_gaart_cod, [VARCHAR2Attribute(4000)] string p_descrip, [VARCHAR2Attribute(6)] string p_gaalmnom_cod, [NUMBERAttribute(13, 4)] System.Nullable<decimal> p_c_uni1, [NUMBERAttribute(13, 4)] System.Nullable<decimal> p_c_uni2, [NUMBERAttribute(13, 4)] System.Nullable<decimal> p_pr_precio, [NUMBERAttribute()] out System.Nullable<int> p_n_lin, [VARCHAR2Attribute()] out string p_mensaje_error
        );
        
        /// <summary>
        /// Throwing form. p_n_lin is set only when the routine reports no error message.
        /// </summary>
        public static void CREA_PEDLIN(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [VARCHAR2Attribute(20)] string p_gaart_cod, [VARCHAR2Attribute(4000)] string p_descrip, [VARCHAR2Attribute(6)] string p_gaalmnom_cod, [NUMBERAttribute(13, 4)] System.Nullable<decimal> p_c_uni1, [NUMBERAttribute(13, 4)] System.Nullable<decimal> p_c_uni2, [NUMBERAttribute(13, 4)] System.Nullable<decimal> p_pr_precio, [NUMBERAttribute()] out System.Nullable<int> p_n_lin
        )
        {
            System.Nullable<int> _p_n_lin;
            string _p_mensaje_error;

            CREA_PEDLIN(
                p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_gaart_cod, p_descrip, p_gaalmnom_cod, p_c_uni1, p_c_uni2, p_pr_precio, out _p_n_lin, out _p_mensaje_error, null
            );
            // Same null-or-empty success test. On failure p_n_lin is never assigned, because the
            // method leaves by the throw.
            if (!(string.IsNullOrEmpty(_p_mensaje_error)))
            {
                throw new DalrazoException(_p_mensaje_error, "BRA_API_PKG.CREA_PEDLIN");
            }
            else
            {
                p_n_lin = _p_n_lin;
            }
        }
        
        /// <summary>
        /// Low-level form. The decimal values pass through as given, since nothing in this class
        /// rounds them to scale 4 or checks the 13-digit limit.
        /// </summary>
        public static void CREA_PEDLIN(
                    IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, System.Nullable<int> p_n_pedido, string p_gaart_cod, string p_descrip, string p_gaalmnom_cod, System.Nullable<decimal> p_c_uni1, System.Nullable<decimal> p_c_uni2, System.Nullable<decimal> p_pr_precio, out System.Nullable<int> p_n_lin, out string p_mensaje_error, Funcion.Config _p_config = null
        )
        {
            IDbConnection conexion = p_transaccion.Connection;
            __CREA_PEDLIN_VVVVNVVVNNNoNoV delegado;
            try
            {
                delegado = Funcion.Crear<__CREA_PEDLIN_VVVVNVVVNNNoNoV>(conexion, _p_config);
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_PEDLIN", _e);
            }
            try
            {
                // The call spans two lines but keeps the delegate's order: the twelve inputs after
                // the transaction, then p_n_lin, then the message.
                delegado.Invoke(
                    p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_gaart_cod, p_descrip, 
                    p_gaalmnom_cod, p_c_uni1, p_c_uni2, p_pr_precio, out p_n_lin, out p_mensaje_error
                );
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.CREA_PEDLIN", _e);
            }
        }
        
        /// <summary>
        /// Delegate for BRA_API_PKG.FINALIZA_PEDIDO. It takes only the transaction and the five key
        /// inputs that every routine here shares, and returns only the error message.
        /// </summary>
        [NombreAttribute("BRA_API_PKG.FINALIZA_PEDIDO")]
        public delegate void __FINALIZA_PEDIDO_VVVVNoV(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido, [VARCHAR2Attribute()] out string p_mensaje_error
        );
        
        /// <summary>
        /// Throwing form. Returns normally when the routine leaves the message null or empty, and
        /// throws DalrazoException with the routine name otherwise.
        /// </summary>
        public static void FINALIZA_PEDIDO(
                    IDbTransaction p_transaccion, [VARCHAR2Attribute(4)] string p_empgrupo_cod, [VARCHAR2Attribute(4)] string p_emp_cod, [VARCHAR2Attribute(1)] string p_tip_vc, [VARCHAR2Attribute(8)] string p_ggpedtip_cod, [NUMBERAttribute()] System.Nullable<int> p_n_pedido
        )
        {
            string _p_mensaje_error;

            FINALIZA_PEDIDO(
                p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, out _p_mensaje_error, null
            );
            if (!(string.IsNullOrEmpty(_p_mensaje_error)))
            {
                throw new DalrazoException(_p_mensaje_error, "BRA_API_PKG.FINALIZA_PEDIDO");
            }
        }
        
        /// <summary>
        /// Low-level form. Like the others, it creates a fresh delegate through Funcion.Crear and
        /// returns the message without judging it.
        /// </summary>
        public static void FINALIZA_PEDIDO(
                    IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, System.Nullable<int> p_n_pedido, out string p_mensaje_error, Funcion.Config _p_config = null
        )
        {
            IDbConnection conexion = p_transaccion.Connection;
            __FINALIZA_PEDIDO_VVVVNoV delegado;
            try
            {
                delegado = Funcion.Crear<__FINALIZA_PEDIDO_VVVVNoV>(conexion, _p_config);
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.FINALIZA_PEDIDO", _e);
            }
            try
            {
                // Any exception from the call is rethrown below as DalrazoException, with the
                // original kept as the inner exception.
                delegado.Invoke(
                    p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, out p_mensaje_error
                );
            }
            catch (Exception _e)
            {
                throw new DalrazoException(_e.Message, "BRA_API_PKG.FINALIZA_PEDIDO", _e);
            }
        }
    }
}
