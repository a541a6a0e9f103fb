// Stand-in for the maker's ELNETIA session: the company chosen at log-in (its data folder) and the user.
using System;

namespace Sage.Data.ELNETIA
{
    public class ELNETIASession
    {
        public string CompanyDataFolder { get; set; }

        public string GetString(string key)
        {
            return key == "UserName" ? Environment.UserName : null;
        }
    }

    public partial class ELNETIASessionFactory
    {
        /// <summary>The company data folder chosen at log-in; the start sets it.</summary>
        public static string CompanyDataFolder { get; set; }

        public static ELNETIASession GetELNETIASession()
        {
            return new ELNETIASession { CompanyDataFolder = CompanyDataFolder };
        }
    }
}
