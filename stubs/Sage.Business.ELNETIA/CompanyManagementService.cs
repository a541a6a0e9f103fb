// Stand-in for the maker's company list: table SYS_COMPANY in the system data (CompanyName, DataFolder,
// Description), read and written through the entity service.
using System;
using System.Data;
using System.IO;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;

namespace Sage.Business.ELNETIA
{
    public class CompanyManagementService
    {
        private const string Table = "SYS_COMPANY";

        public enum DataFolderPathStatus
        {
            NotInList,
            PathPartOfCompany,
            CompanyPartOfPath
        }

        private static EntityService Service()
        {
            return (EntityService)EntityServiceFactory.Create(new ELNETIASession());
        }

        public DataTable GetAllCompaniesAndFolders()
        {
            DataTable companies = Service().LoadTable(Table);
            if (companies == null)
            {
                companies = new DataTable(Table);
                companies.Columns.Add("CompanyName");
                companies.Columns.Add("DataFolder");
                companies.Columns.Add("Description");
                companies.PrimaryKey = new[] { companies.Columns["CompanyName"] };
            }
            new DataSet().Tables.Add(companies);
            return companies;
        }

        /// <summary>PathPartOfCompany when the company is listed with the folder, CompanyPartOfPath when the folder is listed under another company.</summary>
        public DataFolderPathStatus DataFolderPathPartOfCompany(string dataFolderPath, string companyName)
        {
            DataFolderPathStatus status = DataFolderPathStatus.NotInList;
            foreach (DataRow row in GetAllCompaniesAndFolders().Rows)
            {
                if (SameFolder((string)row["DataFolder"], dataFolderPath))
                {
                    if (string.Equals((string)row["CompanyName"], companyName, StringComparison.OrdinalIgnoreCase))
                        return DataFolderPathStatus.PathPartOfCompany;
                    status = DataFolderPathStatus.CompanyPartOfPath;
                }
            }
            return status;
        }

        /// <summary>Lists the company with its folder; a company already listed gets the new folder when replaceExisting is set.</summary>
        public void AddCompanyAndPath(string companyName, string dataFolderPath, string description, int reserved, bool replaceExisting)
        {
            DataTable companies = GetAllCompaniesAndFolders();
            DataRow row = companies.Rows.Find(companyName);
            if (row != null && !replaceExisting)
                return;
            if (row == null)
                row = companies.Rows.Add(companyName);
            row["DataFolder"] = dataFolderPath;
            row["Description"] = description;
            Service().UpdateEntity(companies.DataSet);
        }

        private static bool SameFolder(string folder1, string folder2)
        {
            char[] separators = { '\\', '/' };
            return string.Equals(folder1.TrimEnd(separators), folder2.TrimEnd(separators), StringComparison.OrdinalIgnoreCase);
        }
    }
}
