// Stand-in for the maker's company security role: the name of the role that grants a company, from the
// company's name and data folder.
namespace Sage.Business.Security
{
    public static class CompanySecurityRole
    {
        public static string CompanyToRoleName(string companyName, string dataFolderPath)
        {
            return string.Format("{0} ({1})", companyName, dataFolderPath);
        }
    }
}
