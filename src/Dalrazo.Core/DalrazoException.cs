namespace Dalrazo
{
    using System;


    public class DalrazoException : Exception
    {

        // origen: the procedure that failed, e.g. "BRA_API_PKG.CREA_PEDCAB"; it becomes Exception.Source.
        public DalrazoException(string message, string origen) : base(message)
        {
            Source = origen;
        }

        /// <summary>
        /// inner keeps the underlying error, e.g. the driver's PostgresException when the database
        /// fails.
        /// </summary>
        public DalrazoException(string message, string origen, Exception inner) : base(message, inner)
        {
            Source = origen;
        }
    }
}
