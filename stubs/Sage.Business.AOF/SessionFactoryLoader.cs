// Stand-in for the maker's session loader: a session on the system data (security), with no company folder.
using Sage.Data.ELNETIA;

namespace Sage.Business.AOF
{
    public static class SessionFactoryLoader
    {
        public static ELNETIASession GetSession()
        {
            return new ELNETIASession();
        }
    }
}
