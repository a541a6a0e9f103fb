// Stand-in for the COM type library tsDataConnection: a connection to a company's data.
namespace Interop.tsDataConnection
{
    public interface IDataConnection
    {
        void Connect(string database);
    }
}
