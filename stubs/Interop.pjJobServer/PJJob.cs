// Stand-in for the Project Management job server (pjJobServer, a native COM server that cannot be had here):
// a PJ job and its job contact list, kept in table PJM_JOB_CONTACT (JID: the job's index in PJM_MASTER_JOB,
// CTID: the contact).
using System;
using System.Data;
using Interop.tsComUtils;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;

namespace Interop.pjJobServer
{
    public interface PJJob
    {
        void DoNotDisplayUI();
        void Load(string jobNumber);
        void AddContactsToJCL(StringCollection contactIds);
    }

    public class PJJobClass : PJJob
    {
        private readonly EntityService _data = new EntityService(ELNETIASessionFactory.GetELNETIASession());
        private object _jobIndex;

        /// <summary>Nothing is shown here: the server has no windows.</summary>
        public void DoNotDisplayUI()
        {
        }

        public void Load(string jobNumber)
        {
            DataTable jobs = _data.LoadTable("PJM_MASTER_JOB");
            DataRow[] rows = jobs == null ? new DataRow[0] : jobs.Select("JNUM = '" + jobNumber.Replace("'", "''") + "'");
            if (rows.Length == 0)
                throw new ArgumentException("No job " + jobNumber, "jobNumber");
            _jobIndex = rows[0]["JID"];
        }

        /// <summary>Adds the contacts that the loaded job's contact list does not hold yet.</summary>
        public void AddContactsToJCL(StringCollection contactIds)
        {
            if (_jobIndex == null)
                throw new InvalidOperationException("No job is loaded.");
            DataTable list = _data.LoadTable("PJM_JOB_CONTACT");
            if (list == null)
            {
                list = new DataTable("PJM_JOB_CONTACT");
                list.Columns.Add("JID", typeof(double));
                list.Columns.Add("CTID", typeof(string));
                list.PrimaryKey = new[] { list.Columns["JID"], list.Columns["CTID"] };
            }
            foreach (string id in ((StringCollectionClass)contactIds).Items)
                if (list.Rows.Find(new[] { _jobIndex, id }) == null)
                    list.Rows.Add(_jobIndex, id);
            _data.SaveTable(list, "PJM_JOB_CONTACT");
        }
    }
}
