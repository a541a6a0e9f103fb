namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using Sage.Business.AOF;
    using Sage.Data.ELNETIA;
    using Sage.ELNETIA.FieldReportsBusiness.Properties;

    /// <summary>
    /// Utility service to convert an Employee ID into the contact name for the employee.
    /// </summary>
    public class ContactNameRetrievalService
    {
        /// <summary>
        /// Address book contact entity name.
        /// </summary>
        private const string ABContactEntityName = "ABContact";

        /// <summary>
        /// Legal operation set name.
        /// </summary>
        private const string ABOperationSetContactByIdName = "GetContactByID";

        // Cache already looked up contact names to reduce the number of requests sent to the database.
        private Dictionary<string, string> _contactGuidToNameCache;

        private IEntityService _entityService;

        /// <summary>
        /// The cache lives only as long as this instance, so separate instances look names up
        /// again.
        /// </summary>
        public ContactNameRetrievalService()
        {
            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();

            _entityService = EntityServiceFactory.Create(session);
            _contactGuidToNameCache = new Dictionary<string, string>();
        }

        /// <summary>
        /// Convert the ABContact guid into the contact name for the guid.
        /// </summary>
        /// <param name="contactGuid">AB Contact GUID</param>
        /// <returns>Human readable contact name</returns>
        /// <remarks>Caches results by contactGuid for faster presentation.</remarks>
        public string RetrieveContactName(string contactGuid)
        {
            // An empty guid returns the empty string and is neither fetched nor cached.
            string readableName = "";

            if (_contactGuidToNameCache.ContainsKey(contactGuid))
            {
                readableName = _contactGuidToNameCache[contactGuid];
            }
            else
            {
                // Only worry about non-empty guids
                if (0 < contactGuid.Length)
                {
                    // Found and not-found names are both cached, so a deleted contact is not
                    // requested again. Failures are not cached, so a later call retries.
                    try
                    {
                        Hashtable parameters = new Hashtable();
                        parameters.Add("@ID",
                                        contactGuid);

                        DataSet nameSet = _entityService.GetEntity(ABContactEntityName,
                                                                    ABOperationSetContactByIdName,
                                                                    parameters,
                                                                    new Sage.AOF.WorkingSet());

						// Check for the possibility that they deleted the contact out from under us.
						if (0 == nameSet.Tables[0].Rows.Count)
						{
							// A zero-row result means the contact no longer exists.
							readableName = Resources.ContactNotFound;
						}
						else
						{
							readableName = nameSet.Tables[0].Rows[0]["CTNAME"].ToString();
						}
						

                        // Just in case the string is empty, we do not want to stall here fetching it
                        _contactGuidToNameCache.Add(contactGuid,
                                                    readableName);
                    }
                    catch
                    {
                        readableName = Resources.ContactCouldNotBeLoaded;
                    }
                }
            }

            return readableName;
        }
    }
}
