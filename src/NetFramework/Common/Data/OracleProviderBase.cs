/*
 * Defines what an Oracle data provider must supply: connections, data adapters, commands and
 * parameters. It also holds a shared connection string and a flag for whether large text fields
 * are CLOBs. Subclasses create the concrete ADO.NET objects, while the base class keeps these
 * settings and builds the error for a wrong connection type.
 */
using System;
using System.Data;
using System.Data.Common;

namespace DalreVex.Common.Data
{
    public abstract class OracleProviderBase
    {
        public string ConnectionString { get; set; }

        public bool LargeTextFieldsAreClobs { get; set; }

        public abstract IDbDataParameter CreateParameter(string name, object value);

        public abstract IDbConnection GetConnection();

        public abstract IDbConnection GetConnection(string newConStr);

        public abstract DbDataAdapter GetAdapter();

        public abstract DbDataAdapter GetAdapter(IDbConnection conn);

        public abstract DbDataAdapter GetAdapter(IDbConnection conn, string sqlStmt);

        public abstract IDbCommand CreateCommand(IDbConnection dbConnection);

        public abstract void SetDatabaseParameterTypeForClobText(IDbDataParameter dbParameter, bool isParameterUnicode);

        public virtual bool AreLargeTextFieldsClobs()
        {
            return LargeTextFieldsAreClobs;
        }

        protected Exception GetBadConTypeException(string actualType, string expectedType)
        {
            // The parameter name is fixed to "conn", which matches the connection argument of the
            // GetAdapter overloads.
            return new ArgumentException(actualType + " is not " + expectedType, "conn");
        }
    }
}
