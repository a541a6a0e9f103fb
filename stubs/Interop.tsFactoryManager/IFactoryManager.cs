// Stand-in for the COM type library tsFactoryManager: the object factory's manager, whose initializers
// prepare every object that the factory creates after they are added (e.g. give it the data file manager).
namespace Interop.tsFactoryManager
{
    public interface IObjectInitializer
    {
        void InitializeObject(object created);
    }

    public interface IFactoryManager
    {
        void AddInitializer(string progId, IObjectInitializer initializer);
    }
}
