// Stand-in for the maker's activity security constants: the activity that grants a role a company
// (its limitation values: the company name, then the company's data folder).
namespace Sage.ActivitySecurity.STO
{
    public static partial class SecurityConstants
    {
        public const string CompanyActivity = "Company";
    }
}
