// Stand-in for the maker's ELNETIA session factory, its instance form: the session of the company chosen at log-in.
namespace Sage.Data.ELNETIA
{
    public partial class ELNETIASessionFactory
    {
        public ELNETIASession GetSession()
        {
            return GetELNETIASession();
        }
    }
}
