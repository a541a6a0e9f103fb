// Stand-in for the maker's application interface services: whether one application of the suite passes
// its entries to another (Payroll to General Ledger, to Job Cost). Here an interface is active when both
// applications are installed.
using Sage.STO.ApplicationAccessor;

namespace Sage.Business.ELNETIA
{
    public interface IAppInterface
    {
    }

    public class AppInterfaceServices
    {
        public bool GetActiveInterfaceInfo(string fromApplication, string toApplication, out IAppInterface appInterface)
        {
            bool active = ApplicationAccessor.IsApplicationInstalled(fromApplication) && ApplicationAccessor.IsApplicationInstalled(toApplication);
            appInterface = active ? new AppInterface() : null;
            return active;
        }

        private class AppInterface : IAppInterface
        {
        }
    }
}
