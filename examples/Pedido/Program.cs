// Builds one order through Bra_api_pkg in a single transaction, against the database DALRAZO_BD names,
// else the PostgreSQL stand-in that stubs/postgres.sh starts.
using System;
using Dalrazo;
using Dalrazo.Bd;
using Npgsql;

// Creates an order header, two lines, a delivery address, a discount and a note, then finalizes
// the order, all on one connection and one transaction so that everything lands together at the
// single commit. The header call hands back the order type and number, and every later call passes
// them on to say which order it adds to.
using var conexion = new NpgsqlConnection(
    Environment.GetEnvironmentVariable("DALRAZO_BD") ?? "Host=localhost;Port=5433;Username=postgres;Database=postgres");
conexion.Open();
using var transaccion = conexion.BeginTransaction();

Bra_api_pkg.CREA_PEDCAB(transaccion, "G1", "E1", "V", "NOR", null, 4301, DateTime.Today, null, null, "D", null,
    "Ana Ruiz", "REF-2026-17", null, null, null, null, out string tipo, out string descripcion, out int? pedido);
Console.WriteLine($"CREA_PEDCAB: pedido {tipo} ({descripcion}) n.º {pedido}");

Bra_api_pkg.CREA_PEDLIN(transaccion, "G1", "E1", "V", tipo, pedido, "ART-1", "Tornillo M6", "ALM1", 100m, null, 0.12m, out int? linea);
Console.WriteLine($"CREA_PEDLIN: línea {linea}");
// The same out variable is reused and now takes the second line's number.
Bra_api_pkg.CREA_PEDLIN(transaccion, "G1", "E1", "V", tipo, pedido, "ART-2", "Tuerca M6", "ALM1", 100m, null, 0.05m, out linea);
Console.WriteLine($"CREA_PEDLIN: línea {linea}");

Bra_api_pkg.CREA_DIRENV(transaccion, "G1", "E1", "V", tipo, pedido, "E", "Ferretería Sol", "Calle Mayor 3", "28013", null,
    "Madrid", "28", "ES", "910000000", null, null, out string codigo, out string nombre, out string direccion);
Console.WriteLine($"CREA_DIRENV: dirección {codigo}: {nombre}, {direccion}");

Bra_api_pkg.CREA_DTOREC_CAB(transaccion, "G1", "E1", "V", tipo, pedido, "PP", 2.5m);
Console.WriteLine("CREA_DTOREC_CAB: descuento PP 2.5");
Bra_api_pkg.CREA_OBSER_CAB(transaccion, "G1", "E1", "V", tipo, pedido, "ENT", "Entregar por la tarde");
Console.WriteLine("CREA_OBSER_CAB: observación ENT");
Bra_api_pkg.FINALIZA_PEDIDO(transaccion, "G1", "E1", "V", tipo, pedido);
Console.WriteLine($"FINALIZA_PEDIDO: pedido {pedido} finalizado");

try
{
    // Adding a line after FINALIZA_PEDIDO is expected to fail: the call throws DalrazoException,
    // whose Source names the procedure and whose Message gives the database's reason.
    Bra_api_pkg.CREA_PEDLIN(transaccion, "G1", "E1", "V", tipo, pedido, "ART-3", "Arandela", "ALM1", 1m, null, 0.01m, out linea);
}
catch (DalrazoException error)
{
    Console.WriteLine($"Línea en un pedido finalizado: {error.Source}: {error.Message}");
}

transaccion.Commit();
