// Stand-in for the COM type library tsFactoryManager: the suite manager seen as the object factory's manager.
namespace Interop.tsFactoryManager
{
    public interface FactoryManager : IFactoryManager
    {
    }
}
