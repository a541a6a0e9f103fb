using System;
using System.Data;
using Sage.Data.ELNETIA;
using Sage.Business.Security;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.ActivitySecurity.STO;

namespace Sage.Business.STO.ServerMigrator
{
    /// <summary>
    /// Maps each company data folder path to the security role that limits the company activity to
    /// it, and rewrites that role's path when a folder moves.
    /// </summary>
    public class CompanyEditor
    {
        /// <summary>
        /// Positions in each _companyTable row. They must follow the order of the Columns.Add calls
        /// in LoadCompanyTable: path first, role id second.
        /// </summary>
        private const int CompanyPathColumn = 0;
        private const int CompanyIdColumn = 1;

        private ELNETIASession _session;
        /// <summary>
        /// Created on first use and then shared. The result is cast with as, so a session of
        /// another type leaves the field null and the next access asks the factory again.
        /// </summary>
        private ELNETIASession _Session
        {
            get
            {
                if (null == _session)
                {
                    ELNETIASessionFactory fac = new ELNETIASessionFactory();
                    _session = fac.GetSession() as ELNETIASession;
                }
                return _session;
            }
        }

        private DataTable GetCompanyRoles()
        {
            DataTable dtCompanyRoles = null;
            ActivityRoleRelationClass roleActivityRelationClass = new ActivityRoleRelationClass();
            if (roleActivityRelationClass != null)
            {
                roleActivityRelationClass.SetEntityService(EntityServiceFactory.Create(_Session));
                string sCompanyActivity = ActivityClass.GetIdFromName(roleActivityRelationClass.EntityService(), SecurityConstants.CompanyActivity);
                dtCompanyRoles = roleActivityRelationClass.GetAssociations(sCompanyActivity);
            }
            return dtCompanyRoles;
        }

        /// <summary>
        /// Returns the name of the company path column
        /// </summary> 
        private string _companyPathColumn;
        /// <summary>
        /// An empty cached name counts as not cached and is fetched again on each access.
        /// </summary>
        private string _CompanyPathColumn
        {
            get
            {
                if (string.IsNullOrEmpty(_companyPathColumn))
                {
                    ActivityRoleRelationClass roleActivityRelationClass = new ActivityRoleRelationClass();
                    _companyPathColumn = roleActivityRelationClass.LimitationValue2ColumnName();
                }
                return _companyPathColumn;
            }
        }

        private string _securityRoleIdColumn;
        private string _SecurityRoleIdColumn
        {
            get
            {
                if (string.IsNullOrEmpty(_securityRoleIdColumn))
                {
                    ActivityRoleRelationClass roleActivityRelationClass = new ActivityRoleRelationClass();
                    _securityRoleIdColumn = roleActivityRelationClass.ChildColumnName();
                }
                return _securityRoleIdColumn;
            }
        }


        // The rows of this table contain two cells: the company path 
        // and the id of the associated security role.
        /// <summary>
        /// Controls table in company list on path update form
        /// </summary>
        private DataTable _companyTable;


        /// <summary>
        /// Populates the company data folder list control on the UpdatePaths() form.
        /// </summary>
        public void LoadCompanyTable()
        {
            DataTable dtCompanyRoles = GetCompanyRoles();
            DataView dvCompanyRoles = new DataView(dtCompanyRoles);

            // Every load replaces the table, so UpdatePaths only sees roles as of the latest load.
            _companyTable = new DataTable();
            _companyTable.Columns.Add(Constants.CompanyEditorCompanyPathColumnName);
            _companyTable.Columns.Add(Constants.CompanyEditorCompanyIdColumnName);

            CompanyManagementService cms = new CompanyManagementService();
            foreach (DataRow row in dvCompanyRoles.Table.Rows)
            {
                object[] objItemArray = new object[2];
                objItemArray[CompanyPathColumn] = row[_CompanyPathColumn];
                objItemArray[CompanyIdColumn] = row[_SecurityRoleIdColumn];

                _companyTable.Rows.Add(objItemArray);
            }
        }

        /// <summary>
        /// The constructor populates the company data folder list control.
        /// </summary>
        public CompanyEditor()
        {
            // Security is enforced before any company or role data is read.
            SecurityServices.EnforceSecurityRestrictionsDirect();
            CompanyManagementService cms = new CompanyManagementService();

            // Clear and repopulate the script's knowledge of companies and folders.
            cms.GetAllCompaniesAndFolders();

            LoadCompanyTable();
        }

        public void UpdatePaths(string sOldDataFolderPath, string sNewDataFolderPath)
        {
            RoleServices roleServices = new RoleServices();
            roleServices.EntityService = EntityServiceFactory.Create(_Session);

            // The id of the associated security role
            string sRoleId = string.Empty;
            // The first row whose path equals the old path exactly wins. The comparison is ordinal
            // and case-sensitive, so "D:\Data\Co1" and "D:\Data\Co1\" do not match. With no match
            // sRoleId stays empty and nothing changes.
            foreach (DataRow row in _companyTable.Rows)
            {
                if (row[CompanyPathColumn].ToString() == sOldDataFolderPath)
                {
                    sRoleId = row[CompanyIdColumn].ToString();
                    break;
                }
            }

            if (sRoleId != string.Empty)
            {
                // The calls below edit and save the role this loads into CachedRole.
                roleServices.GetRoleById(sRoleId);

                string sCompanyActivity = ActivityClass.GetIdFromName(roleServices.EntityService, SecurityConstants.CompanyActivity);

                // Make sure the new data folder path ends with a wack. 
                string sAppendedNewDataFolderPath = NormalizeThePath(sNewDataFolderPath);
                roleServices.SetLimitation2(sCompanyActivity, sAppendedNewDataFolderPath);

                // Set the role name while we still have control.
                roleServices.CachedRole.RoleName = CompanySecurityRole.CompanyToRoleName(roleServices.GetLimitation1(sCompanyActivity), sAppendedNewDataFolderPath);

                // The role is saved before the reload, so the new table holds the new path and a
                // later call can find the role by it.
                roleServices.SaveRole();

                // Reload the control with fresh data.
                LoadCompanyTable();
            }
        }


        // Normalize string so it ends with a single wack.
        private static string NormalizeThePath(string dataFolderPath)
        {
            // Example: "  D:\Data\Co1\\ " becomes "D:\Data\Co1\". All trailing separators are
            // removed before exactly one is appended. A blank input yields a lone separator, and a
            // trailing '/' is left in place.
            dataFolderPath = dataFolderPath.Trim();
            dataFolderPath = dataFolderPath.TrimEnd(System.IO.Path.DirectorySeparatorChar);

            return String.Format("{0}" + System.IO.Path.DirectorySeparatorChar, dataFolderPath);
        }

    }
}
