/*
 * Reads Job Cost data through the entity service and caches it, so repeated look-ups of a job,
 * cost code or percent complete do not query again. Each instance builds its own session and
 * service in the constructor and keeps its own dictionaries, keyed by strings joined with "|".
 * Whether Job Cost is installed and the company's Extras/Categories settings are held in static
 * fields shared by all instances. Each public method checks a cache, calls a private loader on a
 * miss, then reads the cache again. A value is cached only when the query returns exactly one row
 * (and, for job status and certification, a positive value). When Job Cost is not installed the
 * loaders do nothing and callers return their defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

using Sage.STO.ApplicationAccessor;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.AOF;
using Sage.Data.ELNETIA;
using Sage.Diagnostics;

using Constants = Sage.ELNETIA.FieldReportsBusiness.Constants;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// Holds the flags for one company, read once from the JcSettings entity and shared through the
    /// static cache below. Both stay false when Job Cost is not installed.
    /// </summary>
    internal class JCSettings
    {
        internal bool UseExtras;
        internal bool UseCategories;
    }

    /// <summary>
    /// JobCostData encapsulates the specific details of Job Cost within the AOF
    /// </summary>
    public class JobCostData
    {
        /// <summary>
        /// Set after the installed check first runs and never reset, so that first answer holds for
        /// the rest of the process.
        /// </summary>
        private static bool _staticDataInitialized = false;

        private static bool _jobCostInstalled = false;

        /// <summary>
        /// Shared by every instance and keyed by the session's CompanyDataFolder. Each company's
        /// settings are queried once per process and never refreshed.
        /// </summary>
        private static Dictionary<string, JCSettings> _jobCostSettingsCache =
            new Dictionary<string, JCSettings>();

        /// <summary>
        /// Created once in the constructor and used by every loader. Its CompanyDataFolder also
        /// selects the settings entry.
        /// </summary>
        private ELNETIASession _session;
        private IEntityService _service;
        /// <summary>
        /// Stores only jobs whose returned status was greater than zero. A job with status zero, or
        /// with no row, is queried again on every call.
        /// </summary>
        private Dictionary<string, short> cachedJobStatus = new Dictionary<string, short>();
        /// <summary>
        /// Follows the same rule for the daily entry value: only values above zero are stored.
        /// </summary>
        private Dictionary<string, short> cachedJobCertified = new Dictionary<string, short>();
        //Key for these maps is fully qualified Job.  ie: Job + Extra + CostCode + Category
        private Dictionary<string, double> cachedPC = new Dictionary<string, double>();

        //Key for these maps is fully qualified cost code. ie: Job + Extra + CostCode
        private Dictionary<string, string> cachedCCDesc = new Dictionary<string, string>();
        /// <summary>
        /// Filled together with cachedCCDesc and cachedPUIPUOM by one query, so the three
        /// dictionaries always share the same keys.
        /// </summary>
        private Dictionary<string, double> cachedPUIP = new Dictionary<string, double>();
        private Dictionary<string, string> cachedPUIPUOM = new Dictionary<string, string>();

        /// <summary>
        /// Creates the session and entity service used to query Job Cost
        /// </summary>
        public JobCostData()
        {
            _session = ELNETIASessionFactory.GetELNETIASession();
            _service = EntityServiceFactory.Create(_session);
        }

        /// <summary>
        /// Refreshes (clears) all cached Job Cost data.  The next query using any of the 
        /// parameterized methods will results in a new query of the Job Cost data.
        /// </summary>
        public void RefreshAllData()
        {
            // Clears only the percent complete and cost code caches. Job status, job certification
            // and the static settings stay as loaded.
            this.cachedPC.Clear();
            this.cachedCCDesc.Clear();
            this.cachedPUIP.Clear();
            this.cachedPUIPUOM.Clear();
        }

        /// <summary>
        /// Indicates whether there is a matching Job in Job Cost
        /// </summary>
        /// <param name="strJob"> The Job to be queried</param>
        /// <returns> True if present</returns>
        public bool IsJobFound(string strJob)
        {
            bool retVal = false;
            if (cachedJobStatus.ContainsKey(strJob))
            {
                retVal = true;
            }
            else
            {
                // The loader may add the job, so the second cache check decides the result. A job
                // with no row, or with a status of zero or less, gives false.
                _GetJobStatus(strJob);
                if (cachedJobStatus.ContainsKey(strJob))
                {
                    retVal = true;
                }
            }
            return retVal;

        }

        /// <summary>
        /// Indicates whether the given Job is closed in Job Cost.  This will
        /// return TRUE no matter why this job would not be available in Job Cost
        /// to ask about.  Also, if Job Cost is uninstalled, always return TRUE
        /// </summary>
        /// <param name="strJob">The Job being queried</param>
        /// <returns>TRUE if closed</returns>
        public bool IsJobClosed(string strJob)
        {
            bool retVal = true;
            if (cachedJobStatus.ContainsKey(strJob))
            {
                // Status 3 is the only value read as closed: for example, status 3 gives true and
                // status 1 gives false. A job still missing after the lookup keeps the default
                // true.
                retVal = ((cachedJobStatus[strJob] == 3));
            }
            else
            {
                _GetJobStatus(strJob);
                if (cachedJobStatus.ContainsKey(strJob))
                {
                    retVal = (cachedJobStatus[strJob] == 3);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Indicates whether the given Job is certified in Job Cost.  This will
        /// return TRUE no matter why this job would not be available in Job Cost
        /// to ask about.  Also, if Job Cost is uninstalled, always return TRUE
        /// </summary>
        /// <param name="strJob">The Job being queried</param>
        /// <returns>TRUE if certified</returns>
        public bool IsJobCertified(string strJob)
        {
            bool retVal = true;
            if (cachedJobCertified.ContainsKey(strJob))
            {
                // Only a daily entry of exactly 1 counts as certified; for example, 2 is cached
                // but returns false. Values of zero or less are never cached, so they fall through
                // to the default true.
                retVal = cachedJobCertified[strJob] == 1;
            }
            else
            {
                _GetJobCertified(strJob);
                if (cachedJobCertified.ContainsKey(strJob))
                {
                    retVal = cachedJobCertified[strJob] == 1;
                }
            }
            return retVal;
        }

        /// <summary>
        /// This property indicates whether the company is configured to use Extras
        /// </summary>
        public bool UsingExtras
        {
            get
            {
                // Goes through the JCSettings property, which queries the settings the first time
                // this company's data folder is seen.
                return this.JCSettings.UseExtras;
            }
        }

        /// <summary>
        /// This property indicates whether the company is configured to use Categories
        /// </summary>
        public bool UsingCategories
        {
            get
            {
                return this.JCSettings.UseCategories;
            }
        }

        /// <summary>
        /// This property indicates whether Job Cost is installed
        /// </summary>
        public static bool JobCostIsInstalled
        {
            get
            {
                // The installed check runs only on the first read. Later reads return the stored
                // answer even if the installation changes.
                if (!_staticDataInitialized)
                {
                    _jobCostInstalled =
                        ApplicationAccessor.IsApplicationInstalled("JC");

                    _staticDataInitialized = true;
                }

                return _jobCostInstalled;
            }
        }

        /// <summary>
        /// Returns Percent Complete for the Job
        /// </summary>
        public double GetPercentCompleteByJob(string strJob)
        {
            // With empty extra, cost code and category, GetPercentComplete chooses the job-level
            // entity.
            return GetPercentComplete(strJob, string.Empty,
                                             string.Empty,
                                             string.Empty);
        }

        /// <summary>
        /// Returns Percent Complete for a given extra in a Job
        /// </summary>
        public double GetPercentCompleteByExtra(string strJob, string strExtra)
        {
            return GetPercentComplete(strJob, strExtra,
                                              string.Empty,
                                              string.Empty);
        }

        /// <summary>
        /// Returns Percent Complete for a given cost code within the given extra and a Job
        /// </summary>
        public double GetPercentCompleteByCostCode(string strJob, string strExtra, string strCostCode)
        {
            // With an empty category this resolves to the cost code entity. If the extra is empty,
            // the query is sent with an empty @EXTRA.
            return GetPercentComplete(strJob, strExtra, strCostCode,
                                                        string.Empty);
        }

        /// <summary>
        /// Returns Percent Complete for a given category within a given costcode within a given extra within a given Job
        /// </summary>
        public double GetPercentCompleteByCategory(string strJob, string strExtra, string strCostCode, string strCategory)
        {
            // The category is used only when a cost code is also given. With an empty cost code,
            // GetPercentComplete falls back to the extra or job level.
            return GetPercentComplete(strJob, strExtra, strCostCode,
                                                        strCategory);
        }

        /// <summary>
        /// Returns the description of the provided cost code
        /// </summary>
        public string GetCostCodeDescription(string strJob, string strExtra, string strCostCode)
        {
            string strRet = "";
            // When Job Cost is not installed, the arguments are not validated and an empty string
            // is returned.
            if (JobCostIsInstalled)
            {
                ArgumentValidator.ValidateNonEmptyString(strJob, "Job", typeof(JobCostData).Name);
                ArgumentValidator.ValidateNonEmptyString(strCostCode, "CostCode", typeof(JobCostData).Name);

                // The extra may be empty: for example, job "J1", no extra and cost code "100" give
                // the key "J1||100".
                string qualifiedCostCode = strJob + "|" + strExtra + "|" + strCostCode;

                if (cachedCCDesc.ContainsKey(qualifiedCostCode))
                {
                    strRet = cachedCCDesc[qualifiedCostCode];
                }
                else
                {
                    // On a miss, the shared loader fills the description, units-in-place and
                    // unit-of-measure caches at once. If it found no single row, the empty default
                    // stays.
                    _GetCostCodeProductionUnitsData(strJob, strExtra, strCostCode);
                    if (cachedCCDesc.ContainsKey(qualifiedCostCode))
                    {
                        strRet = cachedCCDesc[qualifiedCostCode];
                    }
                }
            }//End if installed

            return strRet;
        }

        /// <summary>
        /// Returns the production units in place for the provided cost code
        /// </summary>
        public double GetProductionUnitsInPlace(string strJob, string strExtra, string strCostCode)
        {
            double dblRet = 0.0;
            if (JobCostIsInstalled)
            {
                ArgumentValidator.ValidateNonEmptyString(strJob, "Job", typeof(JobCostData).Name);
                ArgumentValidator.ValidateNonEmptyString(strCostCode, "CostCode", typeof(JobCostData).Name);

                string qualifiedCostCode = strJob + "|" + strExtra + "|" + strCostCode;

                if (cachedPUIP.ContainsKey(qualifiedCostCode))
                {
                    dblRet = cachedPUIP[qualifiedCostCode];
                }
                else
                {
                    // If the cost code has no single matching row, 0.0 is returned and nothing is
                    // cached, so the next call queries again.
                    _GetCostCodeProductionUnitsData(strJob, strExtra, strCostCode);
                    if (cachedPUIP.ContainsKey(qualifiedCostCode))
                    {
                        dblRet = cachedPUIP[qualifiedCostCode];
                    }
                }
            }//End if installed
            return dblRet;
        }

        /// <summary>
        /// Returns the UOM of the provided cost code
        /// </summary>
        public string GetProductionUnitsUOM(string strJob, string strExtra, string strCostCode)
        {
            string retVal = string.Empty;

            if (JobCostIsInstalled)
            {
                ArgumentValidator.ValidateNonEmptyString(strJob, "Job", typeof(JobCostData).Name);
                ArgumentValidator.ValidateNonEmptyString(strCostCode, "CostCode", typeof(JobCostData).Name);

                string qualifiedCostCode = strJob + "|" + strExtra + "|" + strCostCode;

                if (cachedPUIPUOM.ContainsKey(qualifiedCostCode))
                {
                    retVal = cachedPUIPUOM[qualifiedCostCode];
                }
                else
                {
                    // Shares its loader with the two methods above, so an earlier description
                    // look-up has already cached the unit of measure for the same key.
                    _GetCostCodeProductionUnitsData(strJob, strExtra, strCostCode);
                    if (cachedPUIPUOM.ContainsKey(qualifiedCostCode))
                    {
                        retVal = cachedPUIPUOM[qualifiedCostCode];
                    }
                }
            }//End if installed

            return retVal;
        }

        /// <summary>
        /// Builds the where clause for the chosen entity level and runs the query. The percent
        /// complete is cached only when exactly one row comes back; otherwise 0.0 is returned
        /// uncached. It is reached only from GetPercentComplete after that method's cache check,
        /// which keeps cachedPC.Add from meeting a duplicate key.
        /// </summary>
        private double _RefreshPercentComplete(string entityName, string operationSetName,
                                             string strJob, string strExtra, string strCostCode, string strCategory)
        {
            double pcVal = 0.00;
            if (JobCostIsInstalled)
            {
                string pcCol = string.Empty;
                Hashtable whereClause = new Hashtable();
                // Each level also sends the parameters of the levels above it; for example, the
                // cost code level sends @JOB, @EXTRA and @COSTCODE.
                if (entityName == Constants.Entities.JCJob.EntityName)
                {
                    whereClause.Clear();
                    whereClause.Add("@JOB", strJob);

                    pcCol = Sage.ELNETIA.FieldReportsBusiness.Constants.JCJob.PercentComplete;
                }
                else if (entityName == Constants.Entities.JCExtra.EntityName)
                {
                    whereClause.Clear();
                    whereClause.Add("@JOB", strJob);
                    whereClause.Add("@EXTRA", strExtra);
                    pcCol = Sage.ELNETIA.FieldReportsBusiness.Constants.JCExtra.PercentComplete;
                }
                else if (entityName == Constants.Entities.JCCostCode.EntityName)
                {
                    whereClause.Clear();
                    whereClause.Add("@JOB", strJob);
                    whereClause.Add("@EXTRA", strExtra);
                    whereClause.Add("@COSTCODE", strCostCode);
                    pcCol = Sage.ELNETIA.FieldReportsBusiness.Constants.JCCostCode.PercentComplete;
                }
                else if (entityName == Constants.Entities.JCCategory.EntityName)
                {
                    whereClause.Clear();
                    whereClause.Add("@JOB", strJob);
                    whereClause.Add("@EXTRA", strExtra);
                    whereClause.Add("@COSTCODE", strCostCode);
                    whereClause.Add("@CATEGORY", strCategory);
                    pcCol = Sage.ELNETIA.FieldReportsBusiness.Constants.JCCategory.PercentComplete;
                }
                else
                {
                    //Something fishy because we didnt' get the expected values in and did not specify
                    //and operationSetName
                    string ErrMsg = "Invalid entity name passed in GetPercentComplete: " + entityName;
                    // Thrown for any entity name other than the four levels. GetPercentComplete
                    // passes only those four.
                    ApplicationException ex = new ApplicationException(ErrMsg);
                    throw ex;
                }

                // The result table is looked up by the entity name, so the operation set must
                // return a table with that name for dt to be usable.
                DataSet ds = _service.GetEntity(entityName, operationSetName, whereClause, true, false);
                DataTable dt = ds.Tables[entityName];
                if (dt.Rows.Count == 1)
                {
                    DataRow dr = dt.Rows[0];
                    // The unboxing cast needs the column to hold a double. DBNull or any other
                    // type throws InvalidCastException.
                    pcVal = (double)dr[pcCol];

                    // The key keeps all four parts even when some are empty, matching what
                    // GetPercentComplete checks; for example, "J1|E2||".
                    string mapKey = strJob + "|" + strExtra + "|" + strCostCode + "|" + strCategory;
                    cachedPC.Add(mapKey, pcVal);
                }
            }//End if installed

            return pcVal;
        }

        private JCSettings JCSettings
        {
            get
            {
                // Adds the entry on the first access for this company data folder and reuses it
                // afterwards.
                if (!_jobCostSettingsCache.ContainsKey(_session.CompanyDataFolder))
                {
                    _jobCostSettingsCache.Add(_session.CompanyDataFolder, _CreateJCSettingsForCurrentSession());
                }

                return _jobCostSettingsCache[_session.CompanyDataFolder];
            }
        }

        private JCSettings _CreateJCSettingsForCurrentSession()
        {
            JCSettings jcsetting = new JCSettings();

            if (JobCostIsInstalled)
            {
                string entityName = "JcSettings";
                string operationSetName = "GetJcSettings";

                // Reads the first row of the JcSettings table, so an empty result throws on
                // Rows[0].
                DataSet ds = _service.GetEntity(entityName, operationSetName, true);
                DataTable dt = ds.Tables["JcSettings"];
                DataRow dr = dt.Rows[0];

                // Extras are on only when PTRACKX is "2", and categories only when CCATUSG is "1".
                // Any other value leaves the flag false.
                jcsetting.UseExtras = ((dr["PTRACKX"].ToString()) == "2");
                jcsetting.UseCategories = ((dr["CCATUSG"].ToString()) == "1");
            }

            return jcsetting;
        }

        private void _GetCostCodeProductionUnitsData(string strJob, string strExtra, string strCostCode)
        {
            if (JobCostIsInstalled)
            {
                string ccDesc = "";
                double puIP = 0.0;
                string puUOM = string.Empty;

                ArgumentValidator.ValidateNonEmptyString(strJob, "Job", typeof(JobCostData).Name);
                ArgumentValidator.ValidateNonEmptyString(strCostCode, "CostCode", typeof(JobCostData).Name);
                Hashtable parms = new Hashtable();
                string qualifiedCostCode = strJob + "|" + strExtra + "|" + strCostCode;
                // Only the description cache decides whether to query. The three caches are added
                // together, so a key found here is also in the other two.
                if (!cachedCCDesc.ContainsKey(qualifiedCostCode))
                {
                    parms.Clear();
                    parms.Add("@JOB", strJob);
                    parms.Add("@EXTRA", strExtra);
                    parms.Add("@COSTCODE", strCostCode);
                    DataSet dsCostCodes =
                       _service.GetEntity(Constants.Entities.JCCostCode.EntityName,
                       Constants.Entities.JCCostCode.ProductionUnitsInPlace,
                       parms, true, false);
                    DataTable dtCostCodes = dsCostCodes.Tables[Constants.Entities.JCCostCode.EntityName];
                    // Zero rows or several rows leave all three caches without this key.
                    if (dtCostCodes.Rows.Count == 1)
                    {
                        DataRow dr = dtCostCodes.Rows[0];
                        ccDesc = dr[Constants.JCCostCode.Description].ToString();
                        // The cast requires the units-in-place column to hold a double.
                        puIP = (double)dr[Constants.JCCostCode.ProductionUnitsInPlace];
                        puUOM = dr[Constants.JCCostCode.ProductionUnitsUOM].ToString();
                        cachedCCDesc.Add(qualifiedCostCode, ccDesc);
                        cachedPUIP.Add(qualifiedCostCode, puIP);
                        cachedPUIPUOM.Add(qualifiedCostCode, puUOM);
                    }
                }
            }//End if installed
        }

        private void _GetJobStatus(string strJob)
        {
            if (JobCostIsInstalled)
            {
                Hashtable parms = new Hashtable();
                parms.Add("@JOB", strJob);
                DataSet dsJob =
                   _service.GetEntity(Constants.Entities.JCJob.EntityName,
                   Constants.Entities.JCJob.GetJCJobStatusByJobNumber,
                   parms, true, false);
                DataTable dtJob = dsJob.Tables[Constants.Entities.JCJob.EntityName];
                if (dtJob.Rows.Count == 1)
                {
                    DataRow dr = dtJob.Rows[0];
                    string jobForStatus = dr[Constants.JCJob.Job].ToString();
                    // The returned job must equal the requested one exactly (ordinal comparison)
                    // before its status is stored.
                    if (jobForStatus.Equals(strJob))
                    {
                        short status = (short)dr[Constants.JCJob.Status];
                        // Status values of zero or less are not cached, so IsJobFound reports such
                        // a job as not found.
                        if (status > 0)
                        {
                            cachedJobStatus.Add(strJob, status);
                        }
                    }
                }
            }
        }

        private void _GetJobCertified(string strJob)
        {
            if (JobCostIsInstalled)
            {
                Hashtable parms = new Hashtable();
                parms.Add("@JOB", strJob);
                DataSet dsJob =
                   _service.GetEntity(Constants.Entities.JCJob.EntityName,
                   Constants.Entities.JCJob.GetJCJobDailyEntryByJobNumber,
                   parms, true, false);
                DataTable dtJob = dsJob.Tables[Constants.Entities.JCJob.EntityName];
                if (dtJob.Rows.Count == 1)
                {
                    DataRow dr = dtJob.Rows[0];
                    // The cast requires the daily entry column to hold a short, otherwise
                    // InvalidCastException is thrown.
                    short dailyEntry = (short)dr[Constants.JCJob.DailyEntry];
                    if (dailyEntry > 0)
                    {
                        cachedJobCertified.Add(strJob, dailyEntry);
                    }
                }
            }
        }

        /// <summary>
        /// The following method/functions encapsulate some low level functionality
        /// within a higher level wrapper.  
        /// </summary>
        public double GetPercentComplete(string strJob, string strExtra, string strCostCode, string strCategory)
        {
            if (JobCostIsInstalled)
            {
                ArgumentValidator.ValidateNonEmptyString(strJob, "Job",
                    typeof(JobCostData).Name);

                // For example, job "J1", extra "E2", cost code "100" and an empty category give
                // the key "J1|E2|100|".
                string qualifiedCostCode = strJob + "|" + strExtra + "|" + strCostCode + "|" + strCategory;

                // A cache hit returns at once. Only the job has been validated at this point.
                if (cachedPC.ContainsKey(qualifiedCostCode))
                {
                    return cachedPC[qualifiedCostCode];
                }

                string entityName = string.Empty;
                string operationSetName = string.Empty;

                // Picks the deepest level the given parts allow. An extra with both a cost code
                // and a category chooses the category entity. An extra with a cost code chooses
                // the cost code entity, and an extra alone chooses the extra entity. With no
                // extra, a cost code chooses the category or cost code entity, and only a job
                // chooses the job entity. A category without a cost code does not affect the
                // choice but still forms part of the cache key.
                if (strExtra != string.Empty)
                {
                    if (strCostCode != string.Empty)
                    {
                        if (strCategory != string.Empty)
                        {
                            entityName = Constants.Entities.JCCategory.EntityName;
                            operationSetName = Constants.Entities.JCCategory.PercentComplete;
                        }
                        else
                        {
                            entityName = Constants.Entities.JCCostCode.EntityName;
                            operationSetName = Constants.Entities.JCCostCode.PercentComplete;
                        }
                    }
                    else
                    {
                        entityName = Constants.Entities.JCExtra.EntityName;
                        operationSetName = Constants.Entities.JCExtra.PercentComplete;
                    }
                }
                else if (strCostCode != string.Empty)
                {
                    if (strCategory != string.Empty)
                    {
                        entityName = Constants.Entities.JCCategory.EntityName;
                        operationSetName = Constants.Entities.JCCategory.PercentComplete;
                    }
                    else
                    {
                        entityName = Constants.Entities.JCCostCode.EntityName;
                        operationSetName = Constants.Entities.JCCostCode.PercentComplete;
                    }
                }
                else
                {
                    entityName = Constants.Entities.JCJob.EntityName;
                    operationSetName = Constants.Entities.JCJob.PercentComplete;
                }

                return _RefreshPercentComplete(entityName, operationSetName, strJob,
                                                strExtra, strCostCode, strCategory);
            }//End if installed
            // since no Job Cost is installed, just return 0
            return 0.0;
        }

    }
}
