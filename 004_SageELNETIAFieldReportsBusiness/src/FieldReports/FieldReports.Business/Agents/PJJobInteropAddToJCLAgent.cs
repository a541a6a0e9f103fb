/*
 * Adds address book contacts to a job's contact list through the job server interop object. On
 * activation, and only when PJJob exists and the working set holds PJJobID, it suppresses the
 * job's UI and loads the job by its unformatted ID. It then copies every ID from the working set's
 * ABContactIDCollection into a COM string collection and passes that to AddContactsToJCL.
 */
namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using Interop.pjJobServer;
	using Interop.tsComUtils;
	using Interop.tsDataConnection;
	using Interop.tsFactoryManager;
	using Interop.tsGoldDataConnection;
	using Interop.tsGoldSuiteManager;
	using Sage.Business.AOF;
    using Sage.Business.ELNETIA.ProjectManagement;

    public class PJJobInteropAddToJCLAgent : PJJobInteropBaseAgent
	{
		public PJJobInteropAddToJCLAgent()
		{
		}

		protected override void HandleActivate()
		{
			if (PJJob != null && workingSet.Contains("PJJobID"))
			{
				PJJob.DoNotDisplayUI();
				PJJob.Load(this.UnformatJob(workingSet.GetValue("PJJobID").ToString()));
				System.Collections.Specialized.StringCollection collection = (System.Collections.Specialized.StringCollection)workingSet.GetValue("ABContactIDCollection");
				Interop.tsComUtils.StringCollection stringCollection = new StringCollectionClass();
				foreach (String id in collection)
					((IStringCollection)stringCollection).Add(id);
				PJJob.AddContactsToJCL(stringCollection);
			}
		}
	}
}
