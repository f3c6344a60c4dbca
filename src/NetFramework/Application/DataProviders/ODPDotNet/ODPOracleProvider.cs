/*
 * Supplies Oracle ADO.NET objects (parameters, connections, commands, data adapters) for the
 * provider base class, built on the managed Oracle client. Each factory checks its arguments with
 * numbered empty or null checks before constructing anything. The adapter factories that take a
 * connection accept only an OracleConnection. Commands bind parameters by name. Large-text
 * parameters get their Oracle type from a base-class setting.
 */
using Oracle.ManagedDataAccess.Client;
using System.Data;
using System.Data.Common;
using DalreVex.Common;
using DalreVex.Common.Data;

namespace DalreVex.DataProviders.ODPNet
{
    public class ODPOracleProvider : OracleProviderBase
    {
        public override IDbDataParameter CreateParameter(string name, object value)
        {
            FCArgumentException.CheckIsEmpty(5170, "name", name);
            FCArgumentException.CheckIsNull(5171, "value", value);
            return new OracleParameter(name, value);
        }

        public override IDbConnection GetConnection()
        {
            string conString = ConnectionString;
            // With no non-empty configured connection string, an unconfigured OracleConnection is
            // returned, and its ConnectionString must be set before it is opened.
            if (StringUtil.IsNonEmptyString(conString))
                return new OracleConnection(conString);
            else
                return new OracleConnection();
        }

        public override IDbConnection GetConnection(string newConStr)
        {
            FCArgumentException.CheckIsEmpty(5172, "newConStr", newConStr);
            return new OracleConnection(newConStr);
        }

        public override DbDataAdapter GetAdapter()
        {
            return new OracleDataAdapter();
        }

        public override DbDataAdapter GetAdapter(IDbConnection conn)
        {
            FCArgumentException.CheckIsNull(5174, "conn", conn);
            // Any other provider's connection raises the base class's bad-connection-type
            // exception, which names both the actual and the expected type.
            if (conn is OracleConnection)
            {
                // The adapter comes back without a command or connection, so the caller must
                // supply them.
                return new OracleDataAdapter();
            }
            else
            {
                throw GetBadConTypeException(conn.GetType().FullName, typeof(OracleConnection).FullName);
            }
        }

        public override IDbCommand CreateCommand(IDbConnection dbConnection)
        {
            OracleCommand command = new OracleCommand();
            // The managed Oracle client binds by position by default; binding by name matches
            // parameters to placeholders regardless of the order they were added.
            command.BindByName = true;
            return command;
        }

        public override DbDataAdapter GetAdapter(IDbConnection conn, string sqlStmt)
        {
            FCArgumentException.CheckIsNull(5176, "conn", conn);
            FCArgumentException.CheckIsEmpty(5177, "sqlStmt", sqlStmt);
            if (conn is OracleConnection)
            {
                return new OracleDataAdapter(sqlStmt, (OracleConnection)conn);
            }
            else
            {
                throw GetBadConTypeException(conn.GetType().FullName, typeof(OracleConnection).FullName);
            }
        }

        /// <summary>
        /// Uses Clob when the base class reports large text fields as CLOBs, otherwise Long; a
        /// parameter that is not an OracleParameter makes the cast throw InvalidCastException.
        /// </summary>
        public override void SetDatabaseParameterTypeForClobText(IDbDataParameter dbParameter, bool isParameterUnicode)
        {
            ((OracleParameter)dbParameter).OracleDbType = AreLargeTextFieldsClobs() ? OracleDbType.Clob : OracleDbType.Long;
        }
    }
}
