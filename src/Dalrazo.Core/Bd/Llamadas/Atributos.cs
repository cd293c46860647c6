/*
 * Attributes that describe a stored procedure on its delegate type. One gives the procedure's
 * database name, and one per parameter sets the command parameter's DbType, plus its size,
 * precision or scale, before the call.
 */
namespace Dalrazo.Bd.Llamadas
{
    using System;
    using System.Data;


    // The procedure's name as the database knows it, e.g. "BRA_API_PKG.CREA_PEDCAB".
    [AttributeUsage(AttributeTargets.Delegate)]
    public class NombreAttribute : Attribute
    {
        internal readonly string Nombre;

        public NombreAttribute(string nombre)
        {
            Nombre = nombre;
        }
    }

    // The Oracle type of a procedure parameter, as it sets the command parameter.
    [AttributeUsage(AttributeTargets.Parameter)]
    public abstract class TipoAttribute : Attribute
    {
        /// <summary>
        /// Each subclass writes the DbType and whatever size, precision or scale goes with it,
        /// while the caller sets the name, direction and value.
        /// </summary>
        internal abstract void Aplicar(IDbDataParameter parametro);
    }

    public class VARCHAR2Attribute : TipoAttribute
    {
        private readonly int longitud;

        // No length given: VARCHAR2's maximum, so that an out message has room.
        public VARCHAR2Attribute() : this(4000)
        {
        }

        public VARCHAR2Attribute(int longitud)
        {
            this.longitud = longitud;
        }

        internal override void Aplicar(IDbDataParameter parametro)
        {
            parametro.DbType = DbType.String;
            parametro.Size = longitud;
        }
    }

    public class NUMBERAttribute : TipoAttribute
    {
        private readonly byte precision;
        private readonly byte escala;

        /// <summary>
        /// Without arguments, precision and scale stay 0, and Aplicar passes those zeros on.
        /// </summary>
        public NUMBERAttribute()
        {
        }

        public NUMBERAttribute(int precision, int escala)
        {
            // For example, NUMBER(13, 4) gives Precision 13 and Scale 4: up to 9 digits before the
            // point and 4 after it.
            this.precision = (byte)precision;
            this.escala = (byte)escala;
        }

        internal override void Aplicar(IDbDataParameter parametro)
        {
            parametro.DbType = DbType.Decimal;
            parametro.Precision = precision;
            parametro.Scale = escala;
        }
    }

    public class DATEAttribute : TipoAttribute
    {
        internal override void Aplicar(IDbDataParameter parametro)
        {
            parametro.DbType = DbType.Date;
        }
    }
}
