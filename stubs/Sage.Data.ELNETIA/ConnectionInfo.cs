// Stand-in for the maker's connection descriptions: where a company's accounting data is (its data folder).
namespace Sage.Data.ELNETIA
{
    public class AccountingConnectionInfo
    {
    }

    public class ELNETIAPervasiveConnectionInfo : AccountingConnectionInfo
    {
        public string Database { get; set; }
    }
}
