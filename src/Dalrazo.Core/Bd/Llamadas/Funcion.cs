/*
 * Turns a delegate type that describes a stored procedure into a compiled delegate that runs it.
 * Crear reads the procedure name and parameter list from the delegate type. It compiles a lambda
 * that packs the arguments into an object array, calls Ejecutar, then copies the out values back
 * from that array. Ejecutar builds the command from the same parameter list, so array index,
 * delegate parameter index and command parameter index stay aligned, offset by one for the
 * transaction.
 */
namespace Dalrazo.Bd.Llamadas
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;


    public static class Funcion
    {

        public class Config
        {
        }

        // T is a delegate type marked with NombreAttribute whose Invoke takes (IDbTransaction, the procedure's
        // parameters in order, each with its type attribute). The T returned calls the procedure on conexion.
        public static T Crear<T>(IDbConnection conexion, Config config)
        {
            string nombre = typeof(T).GetCustomAttribute<NombreAttribute>().Nombre;
            ParameterInfo[] parametros = typeof(T).GetMethod("Invoke").GetParameters();
            // A byref parameter type such as int?& yields an expression with IsByRef set and Type
            // int?, and both later steps rely on that.
            ParameterExpression[] argumentos = parametros.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            ParameterExpression valores = Expression.Variable(typeof(object[]), "valores");
            List<Expression> cuerpo = new List<Expression>
            {
                Expression.Assign(valores, Expression.NewArrayInit(typeof(object), argumentos.Select(
                    a => a.IsByRef ? (Expression)Expression.Constant(null) : Expression.Convert(a, typeof(object))))),
                Expression.Call(typeof(Funcion).GetMethod(nameof(Ejecutar), BindingFlags.NonPublic | BindingFlags.Static),
                    Expression.Constant(conexion), Expression.Constant(nombre), Expression.Constant(parametros), valores)
            };
            // Starts at 1 because index 0 is the transaction, which is never an out parameter.
            for (int i = 1; i < argumentos.Length; i++)
            {
                if (argumentos[i].IsByRef)
                {
                    cuerpo.Add(Expression.Assign(argumentos[i], Expression.Convert(
                        Expression.ArrayIndex(valores, Expression.Constant(i)), argumentos[i].Type)));
                }
            }
            // The connection is captured as a constant, so each compiled delegate stays bound to
            // the connection it was built with.
            return Expression.Lambda<T>(Expression.Block(new[] { valores }, cuerpo), argumentos).Compile();
        }

        // valores holds the delegate's arguments: the transaction first, null for each out parameter.
        // On return it holds each out parameter's value, converted to that parameter's type.
        private static void Ejecutar(IDbConnection conexion, string nombre, ParameterInfo[] parametros, object[] valores)
        {
            using (IDbCommand comando = conexion.CreateCommand())
            {
                comando.Transaction = (IDbTransaction)valores[0];
                comando.CommandType = CommandType.StoredProcedure;
                comando.CommandText = nombre;
                for (int i = 1; i < parametros.Length; i++)
                {
                    IDbDataParameter parametro = comando.CreateParameter();
                    parametro.ParameterName = parametros[i].Name;
                    // Every parameter after the transaction needs a TipoAttribute, and this line
                    // fails when one is missing.
                    parametros[i].GetCustomAttribute<TipoAttribute>().Aplicar(parametro);
                    parametro.Direction = parametros[i].IsOut ? ParameterDirection.Output : ParameterDirection.Input;
                    parametro.Value = valores[i] ?? DBNull.Value;
                    comando.Parameters.Add(parametro);
                }
                comando.ExecuteNonQuery();
                for (int i = 1; i < parametros.Length; i++)
                {
                    if (parametros[i].IsOut)
                    {
                        // Command parameter i - 1 matches delegate parameter i, because parameters
                        // were added in order starting at index 1.
                        object valor = ((IDataParameter)comando.Parameters[i - 1]).Value;
                        Type tipo = parametros[i].ParameterType.GetElementType();
                        // Nullable out types are converted to their underlying type. For an int?
                        // parameter, a returned numeric 3 becomes Int32 3, and DBNull becomes
                        // null.
                        valores[i] = valor is DBNull ? null : Convert.ChangeType(valor, Nullable.GetUnderlyingType(tipo) ?? tipo);
                    }
                }
            }
        }
    }
}
