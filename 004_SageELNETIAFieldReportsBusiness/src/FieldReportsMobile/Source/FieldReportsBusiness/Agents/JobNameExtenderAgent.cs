using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.Data.ELNETIA;
using Sage.Business.AOF;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using System.ComponentModel;
using Sage.AOF;
using Sage.Data.MetaData;
using Sage.Business.ELNETIA;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
	/// <summary>
	/// A Business Agent that is used to extend an entity's Data Table by adding extra columns containing detailed job information.
	/// One such detail is the job name, which is why this class is called the 'JobNameExtenderAgent'.
	/// </summary>
	public class JobNameExtenderAgent : EntityRulesAgent
	{
		#region Fields

		/// <summary>
		/// Key under which the job name cache is kept in the working set, so every agent activated
		/// with the same working set shares one dictionary.
		/// </summary>
		private const string jobKeyToNameCache = "JobKeyToNameCache";
		private List<DataColumn> _jobKeyColumns = new List<DataColumn>();

		// caches job names by job key so to limit database calls.
		// persisted between calls so we can take advantage of caching
		Dictionary<string, string> _jobKeyToNameCache;

		private IEntityService _entityService;

		private MetaDataLoader _loader = new MetaDataLoader();		
		private const string JobEntityName = "Jobs";
		private const string PJJobByNumber = "GetPJJobByNumber";
		private string _metaDataTableName;
		#endregion

		#region Properties
		[Category("Agent properties"),
		 Description("The table name for retrieving meta data.")]
		public string MetaDataTableName
		{
			get { return _metaDataTableName; }
			set { _metaDataTableName = value; }
		}
		#endregion

		#region Methods
		protected override void OnActivate()
		{
			SetParameters(this);
			ELNETIASession session= ELNETIASessionFactory.GetELNETIASession();			
			this._entityService = EntityServiceFactory.Create(session);

			//default the jobKeyToNameCache to reference the persistent cache contained in the working set.
			if (!workingSet.Contains(jobKeyToNameCache))
			{
				_jobKeyToNameCache = new Dictionary<string, string>();
				workingSet.AddValue(jobKeyToNameCache, _jobKeyToNameCache);
			}
			else
			{
				_jobKeyToNameCache = workingSet.GetValue(jobKeyToNameCache) as Dictionary<string, string>;
			}			
			// Existing rows are filled before the change handler is attached.
			this.AddJobNameColumns();
			dataTable.ColumnChanged += new DataColumnChangeEventHandler( _table_ColumnChanged );
		}

		void _table_ColumnChanged( object sender, DataColumnChangeEventArgs e )
		{
			// Only job key columns trigger a lookup; changes to any other column, including the
			// added NAME columns, are ignored.
			foreach( DataColumn col in _jobKeyColumns )
			{
				if( col.ColumnName == e.Column.ColumnName )
				{
					// The name column is the key column name plus "NAME", e.g. JOB gets JOBNAME.
					e.Row[ string.Format( "{0}NAME", col.ColumnName ) ] = RetrieveJobName( e.ProposedValue.ToString() );
					break;
				}
			}
		}

		private void AddJobNameColumns()
		{
			IDataField column = null;
			IMetaDataTable table = _loader.GetMetaData(_metaDataTableName, MetaDataLoader.ConnectionType.ELNETIA );
			foreach(DataColumn dataCol in dataTable.Columns)
			{
				column = table[dataCol.ColumnName];
				// Columns missing from the metadata are skipped; only those with correspondence
				// code 16 get a name column.
				if (column != null && 16 == column.CorrespondenceCode)
					_jobKeyColumns.Add(dataCol);
		}

			foreach( DataColumn col in _jobKeyColumns )
				{
				string columnName = string.Format("{0}NAME", col.ColumnName);
				dataTable.Columns.Add(columnName);
				dataTable.Columns[columnName].Caption = string.Format("{0} Name", col.Caption);
				}

			if( 0 < _jobKeyColumns.Count )
					{
				foreach( DataRow row in dataTable.Rows )
						{
					foreach( DataColumn col in _jobKeyColumns )
					{
						row[ string.Format( "{0}NAME", col.ColumnName ) ] = RetrieveJobName( row[col.ColumnName].ToString() );
					}
					// Accepting changes keeps the filled-in names from marking loaded rows as
					// Modified.
					row.AcceptChanges();
						}
					}
				}

		/// <summary>
		/// Queries for the job name by its given job key
		/// </summary>
		/// <param name="jobKey"></param>
		/// <returns></returns>
		private string RetrieveJobName(string jobKey)
		{
			FormattingService fmtSvc = new FormattingService();
			string name = String.Empty;
			// An empty key is never looked up and yields an empty name.
			if (_jobKeyToNameCache.ContainsKey(jobKey))
			{
				name = _jobKeyToNameCache[jobKey];
			}
			else if (0 < jobKey.Length)
			{
				try
				{					
					Hashtable param = new Hashtable();
					param.Add( "@JOBNUM", jobKey );					
					DataSet jobDs = _entityService.GetEntity( JobEntityName, PJJobByNumber, param, this.workingSet );
					// Assumes the query returns at least one table; zero rows means the job was
					// not found.
					if (jobDs.Tables[0].Rows.Count == 0)
					{
						name = fmtSvc.ReplaceDescriptions(Resources.JobNotFound);
					}
					else
					{
						name = jobDs.Tables[0].Rows[0]["JNAME"].ToString();
					}
					// Both found names and the not-found text are cached. A failed query is not
					// cached, so the next call tries again.
					_jobKeyToNameCache.Add(jobKey, name);
				}
				catch (Exception)
				{
					name = fmtSvc.ReplaceDescriptions(Resources.JobCouldNotBeLoaded);
				}
			}

			return name;
		}

		#endregion
	}
}
