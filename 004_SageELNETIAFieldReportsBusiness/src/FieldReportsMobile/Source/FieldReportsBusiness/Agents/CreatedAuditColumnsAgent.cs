/*
 * Stamps newly added rows with creation audit data. Once activated, the agent listens to its data
 * table's RowChanged event. For each row whose action is Add, it writes the session's user name,
 * today's date and the current time into the three columns named by its properties.
 */
using System;
using System.Text;
using System.Data;
using System.ComponentModel;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
	/// <summary>
	/// A Business Agent that populates the Created By, Date and Time values when a row is added to a data table.
	/// </summary>
	public class CreatedAuditColumnsAgent : EntityRulesAgent
	{
		#region Fields
		/// <summary>
		/// All three names start empty and must be set to existing column names before rows are
		/// added, because DataRow's string indexer throws for an unknown column.
		/// </summary>
		private string _createdByColumnName = "";
		private string _createdDateColumnName = "";
		private string _createdTimeColumnName = "";
		#endregion

		#region Properties
		[Category("Agent properties"),
		Description("The column name for Created By field.")]
		public string CreatedByColumnName
		{
			get { return _createdByColumnName; }
			set { _createdByColumnName = value; }
		}

		[Category("Agent properties"),
		Description("The column name for Created Date field.")]
		public string CreatedDateColumnName
		{
			get { return _createdDateColumnName; }
			set { _createdDateColumnName = value; }
		}

		[Category("Agent properties"),
		Description("The column name for Created Time field")]
		public string CreatedTimeColumnName
		{
			get { return _createdTimeColumnName; }
			set { _createdTimeColumnName = value; }
		}
		#endregion

		#region Methods

		protected override void OnActivate()
		{
			SetParameters(this);
			this.dataTable.RowChanged += new DataRowChangeEventHandler(dataTable_RowChanged);
		}

		void dataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Add)
			{
				// Get the session
				ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();

				string userName = session.GetString("UserName");
				// When the session user name is null or empty, the Created By column keeps
				// whatever value the row already had.
				if (userName != null && userName.Length > 0)
				{
					e.Row[CreatedByColumnName] = userName;
				}
				e.Row[CreatedDateColumnName] = System.DateTime.Today;
				e.Row[CreatedTimeColumnName] = System.DateTime.Now;
			}
		}
		#endregion
	}
}
