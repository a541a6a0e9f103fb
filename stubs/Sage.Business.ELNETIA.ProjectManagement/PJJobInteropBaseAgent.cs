// Stand-in for the maker's base of the agents that work on a Project Management job through the PJ job server:
// on activation it creates the job object and lets the agent act on it.
using Interop.pjJobServer;
using Sage.Business.AOF;

namespace Sage.Business.ELNETIA.ProjectManagement
{
    public abstract class PJJobInteropBaseAgent : EntityRulesAgent
    {
        protected PJJob PJJob { get; private set; }

        protected override void OnActivate()
        {
            PJJob = new PJJobClass();
            HandleActivate();
        }

        protected abstract void HandleActivate();

        /// <summary>A job number as the job server takes it: the number as stored, without the blanks of its display.</summary>
        protected string UnformatJob(string job)
        {
            return job.Trim();
        }
    }
}
