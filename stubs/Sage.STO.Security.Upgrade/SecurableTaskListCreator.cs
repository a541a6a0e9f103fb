// Stand-in for the maker's task security upgrade: lists the tasks of the system data's task list
// (SEC_TASK) that have no activity yet (an activity whose alternate id is the task id).
using System.Collections.Generic;
using System.Data;
using Sage.Business.AOF;
using Sage.Business.Security;

namespace Sage.STO.Security.Upgrade
{
    public class SecurableTaskListCreator
    {
        public SecurableTaskList CreateSecurableTaskList()
        {
            IEntityService entityService = EntityServiceFactory.Create(SessionFactoryLoader.GetSession());
            DataTable activities = ActivityClass.GetActivities(entityService);
            var list = new List<SecurableTask>();
            foreach (DataRow task in ((EntityService)entityService).LoadTable("SEC_TASK").Rows)
            {
                string taskId = (string)task["TaskID"];
                if (activities.Select(ActivityClass.AlternateActivityIdentifier + "='" + taskId.Replace("'", "''") + "'").Length == 0)
                    list.Add(new SecurableTask(taskId, (string)task["Application"], (string)task["TaskName"]));
            }
            return new SecurableTaskList(list);
        }
    }
}
