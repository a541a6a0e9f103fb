using System.Collections;
using System.Runtime.InteropServices;
using System.Data;

using Sage.STO.ApplicationAccessor;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.AOF;
using Sage.Data.ELNETIA;



namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// Gives outside applications the ability to call some Field Report functionality
    /// </summary>
    [ComVisible(true),
    ProgId("FieldReportsServices"),
    ClassInterface(ClassInterfaceType.None),
    GuidAttribute("AF69956B-A597-4602-B254-3A17B8883230")
    ]
    public class FieldReportsServices : IFieldReportsServices
    {
        /// <summary>
        /// Indicates whether the given job number is referenced by one or more field reports
        /// This function is used by outside applications, and is exposed as a standard <code>dispatch</code>
        /// interface through com interop
        /// </summary>
        /// <param name="JobNumber">The job to check for usage</param>
        /// <returns>True if in use</returns>
        public bool IsJobUsedOnFieldReport(string JobNumber)
        {

            bool retVal = false;

            ELNETIASession session =
                ELNETIASessionFactory.GetELNETIASession();

            IEntityService service =
                EntityServiceFactory.Create(session);

            // Both parameters are always supplied to the HeadersForJob query, with the where
            // clause left empty here.
            Hashtable parms = new Hashtable();
            parms.Add("@Job", JobNumber);
            parms.Add("@WhereClause", "");

            DataSet ds = service.GetEntity(
                Constants.Entities.Header.EntityName,
                Constants.Entities.Header.HeadersForJob,
                parms);

            // Any row in the first returned table counts as usage; the row count is not otherwise
            // examined, so one header and many headers give the same true.
            if (ds.Tables[0].Rows.Count != 0)
            {
                retVal = true;
            }


            return retVal;
        }
    }
}
