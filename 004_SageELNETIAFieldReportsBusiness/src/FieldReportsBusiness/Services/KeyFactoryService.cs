using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;
using Sage.FieldReports.Entities;

using Sage.ELNETIA.FieldReportsBusiness.Properties;


namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// This class simplifies the retrieval of a key from the KeyFactory
    /// </summary>
    public class KeyFactoryService
    {
        /// <summary>
        /// Retrieves the next id in sequence for the given key
        /// </summary>
        /// <param name="keyName">Name of the key sequence</param>
        /// <param name="sessionState">A working set that may contain any required sessionstate information</param>
        public double GetNextId(string keyName, WorkingSet sessionState)
        {
            double nextKey = 0.0;
            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();

            IEntityService entityService = EntityServiceFactory.Create(session);

            try
            {
                KeyFactoryDataSet dsKF = new KeyFactoryDataSet();
                Hashtable whereClauseParams = new Hashtable();

                whereClauseParams.Add("@KFNAME", keyName);

                Dictionary<string, string> entityNameOperationSetName =
                    new Dictionary<string, string>();
                entityNameOperationSetName.Add(Resources.KeyFactoryEntity,
                    Resources.KeyFactoryByNameOperationSet);
                // begin a transaction here to ensure the lock out of other clients while 
                // reading and writing to the KeyFactory
                entityService.BeginTransaction(IsolationLevel.RepeatableRead);

                // The read runs inside the RepeatableRead transaction begun above, so the row
                // stays held until commit or rollback.
                entityService.FillTypedEntitySet(dsKF,
                    entityNameOperationSetName, whereClauseParams, sessionState);


                //If the Key Id does not exist
                if (0 == dsKF.KeyFactory.Rows.Count)
                {
                    // A name with no row yet starts its sequence at 1, and UpdateEntity inserts
                    // the new row.
                    KeyFactoryDataSet.KeyFactoryRow kfRow =
                        dsKF.KeyFactory.NewKeyFactoryRow();

                    kfRow.KFNAME = keyName;
                    kfRow.KFID = 1.0;

                    dsKF.KeyFactory.AddKeyFactoryRow(kfRow);
                    nextKey = kfRow.KFID;
                }
                else
                {
                    KeyFactoryDataSet.KeyFactoryRow kfRow
                        = dsKF.KeyFactory.Rows[0] as KeyFactoryDataSet.KeyFactoryRow;
                    // For example, a stored KFID of 41 is written back as 42 and 42 is returned.
                    // Because the ids are doubles, every step adds exactly 1 only while values
                    // stay below 2^53.
                    kfRow.KFID = kfRow.KFID + 1.0;
                    nextKey = kfRow.KFID;
                }

                entityService.UpdateEntity(dsKF);
                entityService.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any failure, from the read, the update or the commit, rolls back so the
                // increment is not kept.
                entityService.RollbackTransaction();
                throw ex;
            }

            // This is reached only after a successful commit.
            return nextKey;
        }
    }
}
