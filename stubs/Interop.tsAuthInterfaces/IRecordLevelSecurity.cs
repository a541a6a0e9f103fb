// Stand-in for the COM type library tsAuthInterfaces: the record-level security manager.
namespace Interop.tsAuthInterfaces
{
    public interface IRecordLevelSecurity
    {
    }
}
