// Stand-in for the COM type library tsObjectFactory: creates a COM object by its ProgID.
namespace Interop.tsObjectFactory
{
    public interface IObjectFactory
    {
        object CreateObject(string progId);
    }
}
