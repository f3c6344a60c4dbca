/*
 * xUnit tests for the ODP.NET provider, checking how it builds Oracle parameters, connections,
 * adapters and commands, and when it chooses the CLOB parameter type. xUnit creates a new class
 * instance for each test, so each test gets its own provider.
 */
using DalreVex.Common;
using DalreVex.DataProviders.ODPNet;
using Oracle.ManagedDataAccess.Client;
using Xunit;

public class ODPOracleProviderTests
{
    private readonly ODPOracleProvider provider = new ODPOracleProvider();

    [Fact]
    public void CreateParameter()
    {
        OracleParameter parameter = (OracleParameter)provider.CreateParameter("id", 7);
        Assert.Equal("id", parameter.ParameterName);
        Assert.Equal(7, parameter.Value);
        // A whitespace-only name must fail with an FCArgumentException whose parameter name is
        // "name".
        Assert.Throws<FCArgumentException>("name", () => provider.CreateParameter(" ", 7));
    }

    [Fact]
    public void GetConnection()
    {
        provider.ConnectionString = "Data Source=a";
        Assert.Equal("Data Source=a", provider.GetConnection().ConnectionString);
        // The overload that takes a string uses it in place of the ConnectionString property.
        Assert.Equal("Data Source=b", provider.GetConnection("Data Source=b").ConnectionString);
    }

    [Fact]
    public void GetAdapter()
    {
        OracleCommand select = ((OracleDataAdapter)provider.GetAdapter(new OracleConnection(), "SELECT 1")).SelectCommand;
        Assert.Equal("SELECT 1", select.CommandText);
        Assert.NotNull(select.Connection);
    }

    [Fact]
    public void CreateCommand()
    {
        Assert.True(((OracleCommand)provider.CreateCommand(null)).BindByName);
    }

    [Fact]
    public void SetDatabaseParameterTypeForClobText()
    {
        OracleParameter parameter = new OracleParameter();
        provider.SetDatabaseParameterTypeForClobText(parameter, true);
        // With the flag at its default of false, a Unicode CLOB request maps to Long, and after
        // the flag is set it maps to Clob.
        Assert.Equal(OracleDbType.Long, parameter.OracleDbType);
        provider.LargeTextFieldsAreClobs = true;
        provider.SetDatabaseParameterTypeForClobText(parameter, true);
        Assert.Equal(OracleDbType.Clob, parameter.OracleDbType);
    }
}
