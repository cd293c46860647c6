/*
 * Integration tests that call the order procedures through Bra_api_pkg and check the results in
 * two ways: through the out parameters, and by reading the tables back with plain SQL. Each test
 * opens its own connection and transaction in the constructor, and Dispose rolls them back, so no
 * order outlives its test. Every test starts from an order made by CreaPedido with group G1 and
 * type URG, the same keys Consulta filters on.
 */
namespace Dalrazo.Core.Tests
{
    using System;
    using System.Data;
    using Dalrazo.Bd;
    using Npgsql;
    using Xunit;


    // Runs against the PostgreSQL stand-in of BRA_API_PKG (stubs/postgres.sh), or the database DALRAZO_BD names.
    // Each test works in a transaction that it rolls back.
    public class BraApiPkgTests : IDisposable
    {
        private readonly NpgsqlConnection conexion = new NpgsqlConnection(
            Environment.GetEnvironmentVariable("DALRAZO_BD") ?? "Host=localhost;Port=5433;Username=postgres;Database=postgres");
        private readonly IDbTransaction transaccion;

        public BraApiPkgTests()
        {
            conexion.Open();
            transaccion = conexion.BeginTransaction();
        }

        public void Dispose()
        {
            transaccion.Rollback();
            conexion.Dispose();
        }

        private int CreaPedido(out string tipo, out string descripcion)
        {
            Bra_api_pkg.CREA_PEDCAB(transaccion, "G1", "E1", "V", "URG", null, 4301, new DateTime(2026, 12, 10), null, null,
                null, null, null, null, null, null, null, null, out tipo, out descripcion, out int? numero);
            // Value throws if the procedure hands back no number, which fails the test during its
            // setup.
            return numero.Value;
        }

        private int CreaPedido() => CreaPedido(out _, out _);

        // What the stand-in keeps of the order: the columns given, from the table named.
        private object Consulta(string columnas, string tabla, int pedido)
        {
            // Only the columns, the table and the number vary. Group and type are fixed to the
            // ones CreaPedido uses, so a query finds only orders made by it.
            using (var comando = new NpgsqlCommand(
                $"SELECT {columnas} FROM bra_api_pkg.{tabla} WHERE (empgrupo_cod, ggpedtip_cod, n_pedido) = ('G1', 'URG', {pedido})", conexion))
            {
                // ExecuteScalar returns the first column of the first row, or null when no row
                // matches.
                return comando.ExecuteScalar();
            }
        }

        [Fact]
        public void CreaPedcabDaElTipoSuDescripcionYElNumero()
        {
            int numero = CreaPedido(out string tipo, out string descripcion);

            Assert.Equal("URG", tipo);
            Assert.Equal("Pedido urgente", descripcion);
            // Client code and order date come back joined into one string, 4301 2026-12-10,
            // matching the header arguments.
            Assert.Equal("4301 2026-12-10", Consulta("ggclipr_cod || ' ' || f_ped", "pedcab", numero));
        }

        [Fact]
        public void CreaPedlinNumeraLasLineasDelPedido()
        {
            int pedido = CreaPedido();

            Bra_api_pkg.CREA_PEDLIN(transaccion, "G1", "E1", "V", "URG", pedido, "ART-1", "Tornillo", "ALM1", 2m, 0.5m, 1.25m, out int? primera);
            Bra_api_pkg.CREA_PEDLIN(transaccion, "G1", "E1", "V", "URG", pedido, "ART-2", "Tuerca", "ALM1", 3m, null, 0.1m, out int? segunda);

            // The lines of one order are numbered from 1 in call order.
            Assert.Equal(1, primera);
            Assert.Equal(2, segunda);
            // concat_ws skips nulls, so coalesce turns the missing c_uni2 of the second line into
            // an empty string, which leaves two spaces between 3.0000 and 0.1000. Numbers print
            // with the column's 4 decimals.
            Assert.Equal("1 ART-1 Tornillo ALM1 2.0000 0.5000 1.2500; 2 ART-2 Tuerca ALM1 3.0000  0.1000", Consulta(
                "string_agg(concat_ws(' ', n_lin, gaart_cod, descrip, gaalmnom_cod, c_uni1, coalesce(c_uni2::text, ''), pr_precio), '; ' ORDER BY n_lin)",
                "pedlin", pedido));
        }

        [Fact]
        public void CreaDirenvDaElCodigoElNombreYLaDireccion()
        {
            int pedido = CreaPedido();

            Bra_api_pkg.CREA_DIRENV(transaccion, "G1", "E1", "V", "URG", pedido, "E", "Ferretería Sol", "Calle Mayor 3", "28013", null,
                "Madrid", "28", "ES", null, null, null, out string codigo, out string nombre, out string direccion);

            // Only the length of the generated address code is fixed, not its value.
            Assert.Equal(6, codigo.Length);
            Assert.Equal("Ferretería Sol", nombre);
            Assert.Equal("Calle Mayor 3", direccion);
        }

        [Fact]
        public void CreaDtorecCabYCreaObserCabGuardanDescuentoYObservacion()
        {
            int pedido = CreaPedido();

            Bra_api_pkg.CREA_DTOREC_CAB(transaccion, "G1", "E1", "V", "URG", pedido, "PP", 12.5m);
            Bra_api_pkg.CREA_OBSER_CAB(transaccion, "G1", "E1", "V", "URG", pedido, "ENT", "Entregar por la tarde");

            Assert.Equal("PP 12.5", Consulta("ggdtotip_cod || ' ' || i_dtorext", "dtorec", pedido));
            Assert.Equal("ENT Entregar por la tarde", Consulta("obstip || ' ' || obser", "obser", pedido));
        }

        [Fact]
        public void FinalizaPedidoDejaElPedidoFinalizado()
        {
            int pedido = CreaPedido();

            Bra_api_pkg.FINALIZA_PEDIDO(transaccion, "G1", "E1", "V", "URG", pedido);

            Assert.Equal(true, Consulta("finalizado", "pedcab", pedido));
        }

        [Fact]
        public void ElMensajeDeErrorDelProcedimientoSeLanzaOSeDevuelve()
        {
            int pedido = CreaPedido();
            Bra_api_pkg.FINALIZA_PEDIDO(transaccion, "G1", "E1", "V", "URG", pedido);

            // Both overloads are tried on the finalized order. The one without mensaje throws; the
            // one with it hands back the same text and leaves linea null.
            var error = Assert.Throws<DalrazoException>(() => Bra_api_pkg.CREA_PEDLIN(
                transaccion, "G1", "E1", "V", "URG", pedido, "ART-1", null, null, 1m, null, null, out int? _));
            Bra_api_pkg.CREA_PEDLIN(transaccion, "G1", "E1", "V", "URG", pedido, "ART-1", null, null, 1m, null, null,
                out int? linea, out string mensaje);

            Assert.Equal($"El pedido {pedido} ya está finalizado", error.Message);
            Assert.Equal("BRA_API_PKG.CREA_PEDLIN", error.Source);
            Assert.Equal(error.Message, mensaje);
            Assert.Null(linea);
        }

        [Fact]
        public void UnErrorDeLaBaseDeDatosSaleComoDalrazoException()
        {
            int pedido = CreaPedido();

            // NUMBER(13, 4) leaves 9 digits before the point: the column refuses a quantity of 10^12.
            var error = Assert.Throws<DalrazoException>(() => Bra_api_pkg.CREA_PEDLIN(
                transaccion, "G1", "E1", "V", "URG", pedido, "ART-1", null, null, 1e12m, null, null, out int? _));

            Assert.Equal("BRA_API_PKG.CREA_PEDLIN", error.Source);
            // The database's own error is kept as InnerException, with the procedure name as
            // Source.
            Assert.IsType<PostgresException>(error.InnerException);
        }
    }
}
