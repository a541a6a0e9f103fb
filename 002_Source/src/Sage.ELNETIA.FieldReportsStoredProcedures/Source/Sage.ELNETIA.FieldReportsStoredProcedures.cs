using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
	public partial class StoredProcedures {

		/// <summary>
		/// Returns field reports whose job, report type and report date all equal the arguments.
		/// The alias, column and query attributes repeat the same fourteen column names as the
		/// StringCollection below, so a column added or removed in one place must be changed in all
		/// of them. The query attribute shows the equivalent SQL, which ANDs the three equality
		/// tests.
		/// </summary>
		[StoredProcedureAliasInformation( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" } )]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportByJobReportTypeReportDate [!String:Job:Default:@Job], [!String:ReportType:Default:@ReportType], [!DateTime:ReportDate:Default:@ReportDate], [!String:WhereClause:Default:@WhereClause]" )]
		[StoredProcedureColumns( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" } )]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByJobReportTypeReportDate (@Job String, @ReportType String, @ReportDate System.DateTime, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRJOB = @Job AND FRTYPE = @ReportType AND FRDATE = @ReportDate")]
		[StoredProcedureTableName( "PJF_FIELDREPORTS_FIELD_REPORT" )]
		public static DataSet spPJFieldReportByJobReportTypeReportDate (string __paramJob, string __paramReportType, object __paramReportDate, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			// Fails fast before any objects are built, so a caller passing no bridge gets a
			// StoredProcedureException with the message "Bad Connection".
			if(dbconnection == null) throw new StoredProcedureException("Bad Connection");

			DataSet dataSet = new DataSet();
			// The order of these Add calls matches the SELECT list in the query attribute, for
			// example FRID first and FRTSTMP fourteenth.
			StringCollection columns = new StringCollection();
			columns.Add("FRID");
			columns.Add("FRJOB");
			columns.Add("FRFIN");
			columns.Add("FRDESC");
			columns.Add("FRDATE");
			columns.Add("FRTYPE");
			columns.Add("FRNUM");
			columns.Add("FRLOG");
			columns.Add("FRCRBY");
			columns.Add("FRCRDTE");
			columns.Add("FRCRTME");
			columns.Add("FRSTMP");
			columns.Add("FRDSTMP");
			columns.Add("FRTSTMP");
			// Keys are the parameter names as literal strings and are spelled the same as the
			// tokens inside the filter text passed to ExecuteScan. Renaming a key without its
			// token breaks that match. Hashtable.Add throws on a duplicate key, so each name may
			// appear only once.
			Hashtable whereParams = new Hashtable();
			whereParams.Add("__paramJob", __paramJob);
			whereParams.Add("__paramReportType", __paramReportType);
			whereParams.Add("__paramReportDate", __paramReportDate);
			whereParams.Add("__paramWhereClause", __paramWhereClause);
			// Both tables stay empty because the query reads one table with no joins and no column
			// renaming.
			Hashtable databaseMappings = new Hashtable();
			Hashtable joins = new Hashtable();
			// An out parameter must be assigned on every path, and zero is the value left when no
			// table comes back from the scan.
			recordsaffected=0;
			// Scans only the listed columns of the field report table, using a filter of three
			// equality tests joined by AND. Each spaced token such as __paramJob has a matching
			// key in whereParams. LockAction.None passes no lock request for the rows read.
			DataTable scanResult = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_FIELD_REPORT",
				" FRJOB = __paramJob " +
				"  AND  " +
				" FRTYPE = __paramReportType " +
				"  AND  " +
				" FRDATE = __paramReportDate ",
				whereParams, databaseMappings, columns, joins,
				LockAction.None, "");

			// The scan result becomes the only table in a fresh DataSet, so callers can read it as
			// Tables[0].
			dataSet.Tables.Add(scanResult);
			if (scanResult != null)
			{
				// An empty sort string clears any sort order on the default view, so rows stay in
				// the order the scan returned them.
				dataSet.Tables[0].DefaultView.Sort = "";
				// The count is of rows returned, not rows changed; a scan that matches three
				// reports sets recordsaffected to 3.
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}

		/// <summary>
		/// Same as the job, type and date lookup, with a fourth equality test on FRNUM, so it
		/// narrows the result to a single report number. The call string declares ReportNumber as a
		/// String, and the C# parameter is a string to match.
		/// </summary>
		[StoredProcedureAliasInformation( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" } )]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportByJobReportTypeReportDateReportNumber [!String:Job:Default:@Job], [!String:ReportType:Default:@ReportType], [!DateTime:ReportDate:Default:@ReportDate], [!String:ReportNumber:Default:@ReportNumber], [!String:WhereClause:Default:@WhereClause]" )]
		[StoredProcedureColumns( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" } )]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByJobReportTypeReportDateReportNumber (@Job String, @ReportType String, @ReportDate System.DateTime, @ReportNumber String, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRJOB = @Job AND FRTYPE = @ReportType AND FRDATE = @ReportDate AND FRNUM = @ReportNumber")]
		[StoredProcedureTableName( "PJF_FIELDREPORTS_FIELD_REPORT" )]
		public static DataSet spPJFieldReportByJobReportTypeReportDateReportNumber (string __paramJob, string __paramReportType, object __paramReportDate, string __paramReportNumber, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection == null) throw new StoredProcedureException("Bad Connection");

			DataSet dataSet = new DataSet();
			StringCollection columns = new StringCollection();
			columns.Add("FRID");
			columns.Add("FRJOB");
			columns.Add("FRFIN");
			columns.Add("FRDESC");
			columns.Add("FRDATE");
			columns.Add("FRTYPE");
			columns.Add("FRNUM");
			columns.Add("FRLOG");
			columns.Add("FRCRBY");
			columns.Add("FRCRDTE");
			columns.Add("FRCRTME");
			columns.Add("FRSTMP");
			columns.Add("FRDSTMP");
			columns.Add("FRTSTMP");
			Hashtable whereParams = new Hashtable();
			whereParams.Add("__paramJob", __paramJob);
			whereParams.Add("__paramReportType", __paramReportType);
			whereParams.Add("__paramReportDate", __paramReportDate);
			// The report number gets its own key, so the set of keys grows to five here, compared
			// with four in the three-field lookup.
			whereParams.Add("__paramReportNumber", __paramReportNumber);
			whereParams.Add("__paramWhereClause", __paramWhereClause);
			Hashtable databaseMappings = new Hashtable();
			Hashtable joins = new Hashtable();
			recordsaffected=0;
			// The filter has four tests joined by AND, and a row must match all of them; a
			// matching job, type and date with a different FRNUM is excluded.
			DataTable scanResult = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_FIELD_REPORT",
				" FRJOB = __paramJob " +
				"  AND  " +
				" FRTYPE = __paramReportType " +
				"  AND  " +
				" FRDATE = __paramReportDate " +
				"  AND  " +
				" FRNUM = __paramReportNumber ",
				whereParams, databaseMappings, columns, joins,
				LockAction.None, "");

			dataSet.Tables.Add(scanResult);
			if (scanResult != null)
			{
				dataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}

		/// <summary>
		/// Returns every field report dated on the given report date, with no other condition. The
		/// date parameter is typed object, not DateTime, and is stored in whereParams exactly as
		/// given, without conversion.
		/// </summary>
		[StoredProcedureAliasInformation( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" } )]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportByReportDate [!DateTime:ReportDate:Default:@ReportDate], [!String:WhereClause:Default:@WhereClause]" )]
		[StoredProcedureColumns( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" } )]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByReportDate (@ReportDate System.DateTime, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRDATE = @ReportDate")]
		[StoredProcedureTableName( "PJF_FIELDREPORTS_FIELD_REPORT" )]
		public static DataSet spPJFieldReportByReportDate (object __paramReportDate, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection == null) throw new StoredProcedureException("Bad Connection");

			DataSet dataSet = new DataSet();
			StringCollection columns = new StringCollection();
			columns.Add("FRID");
			columns.Add("FRJOB");
			columns.Add("FRFIN");
			columns.Add("FRDESC");
			columns.Add("FRDATE");
			columns.Add("FRTYPE");
			columns.Add("FRNUM");
			columns.Add("FRLOG");
			columns.Add("FRCRBY");
			columns.Add("FRCRDTE");
			columns.Add("FRCRTME");
			columns.Add("FRSTMP");
			columns.Add("FRDSTMP");
			columns.Add("FRTSTMP");
			Hashtable whereParams = new Hashtable();
			whereParams.Add("__paramReportDate", __paramReportDate);
			whereParams.Add("__paramWhereClause", __paramWhereClause);
			Hashtable databaseMappings = new Hashtable();
			Hashtable joins = new Hashtable();
			recordsaffected=0;
			// A single equality test, so the result can span any number of jobs and report types.
			DataTable scanResult = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_FIELD_REPORT",
				" FRDATE = __paramReportDate ",
				whereParams, databaseMappings, columns, joins,
				LockAction.None, "");

			dataSet.Tables.Add(scanResult);
			if (scanResult != null)
			{
				dataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}

		/// <summary>
		/// Returns every field report whose FRNUM equals the given report number, across all jobs,
		/// types and dates. The same number used under different jobs therefore yields several
		/// rows.
		/// </summary>
		[StoredProcedureAliasInformation( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" } )]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportByReportNumber [!String:ReportNumber:Default:@ReportNumber], [!String:WhereClause:Default:@WhereClause]" )]
		[StoredProcedureColumns( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" } )]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByReportNumber (@ReportNumber String, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRNUM = @ReportNumber")]
		[StoredProcedureTableName( "PJF_FIELDREPORTS_FIELD_REPORT" )]
		public static DataSet spPJFieldReportByReportNumber (string __paramReportNumber, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection == null) throw new StoredProcedureException("Bad Connection");

			DataSet dataSet = new DataSet();
			StringCollection columns = new StringCollection();
			columns.Add("FRID");
			columns.Add("FRJOB");
			columns.Add("FRFIN");
			columns.Add("FRDESC");
			columns.Add("FRDATE");
			columns.Add("FRTYPE");
			columns.Add("FRNUM");
			columns.Add("FRLOG");
			columns.Add("FRCRBY");
			columns.Add("FRCRDTE");
			columns.Add("FRCRTME");
			columns.Add("FRSTMP");
			columns.Add("FRDSTMP");
			columns.Add("FRTSTMP");
			Hashtable whereParams = new Hashtable();
			whereParams.Add("__paramReportNumber", __paramReportNumber);
			whereParams.Add("__paramWhereClause", __paramWhereClause);
			Hashtable databaseMappings = new Hashtable();
			Hashtable joins = new Hashtable();
			recordsaffected=0;
			// Only FRNUM is tested, so recordsaffected counts matches across the whole table.
			DataTable scanResult = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_FIELD_REPORT",
				" FRNUM = __paramReportNumber ",
				whereParams, databaseMappings, columns, joins,
				LockAction.None, "");

			dataSet.Tables.Add(scanResult);
			if (scanResult != null)
			{
				dataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}

		/// <summary>
		/// Returns every field report of the given report type, with no job or date limit. The
		/// steps match the other single-filter routines, and only the key and the filter token
		/// differ.
		/// </summary>
		[StoredProcedureAliasInformation( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" } )]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportByReportType [!String:ReportType:Default:@ReportType], [!String:WhereClause:Default:@WhereClause]" )]
		[StoredProcedureColumns( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" } )]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByReportType (@ReportType String, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRTYPE = @ReportType")]
		[StoredProcedureTableName( "PJF_FIELDREPORTS_FIELD_REPORT" )]
		public static DataSet spPJFieldReportByReportType (string __paramReportType, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection == null) throw new StoredProcedureException("Bad Connection");

			DataSet dataSet = new DataSet();
			StringCollection columns = new StringCollection();
			columns.Add("FRID");
			columns.Add("FRJOB");
			columns.Add("FRFIN");
			columns.Add("FRDESC");
			columns.Add("FRDATE");
			columns.Add("FRTYPE");
			columns.Add("FRNUM");
			columns.Add("FRLOG");
			columns.Add("FRCRBY");
			columns.Add("FRCRDTE");
			columns.Add("FRCRTME");
			columns.Add("FRSTMP");
			columns.Add("FRDSTMP");
			columns.Add("FRTSTMP");
			Hashtable whereParams = new Hashtable();
			whereParams.Add("__paramReportType", __paramReportType);
			whereParams.Add("__paramWhereClause", __paramWhereClause);
			Hashtable databaseMappings = new Hashtable();
			Hashtable joins = new Hashtable();
			recordsaffected=0;
			DataTable scanResult = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_FIELD_REPORT",
				" FRTYPE = __paramReportType ",
				whereParams, databaseMappings, columns, joins,
				LockAction.None, "");

			dataSet.Tables.Add(scanResult);
			if (scanResult != null)
			{
				dataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}

		/// <summary>
		/// Matches job, report type and report date as the first routine does, plus FRID against a
		/// numeric id. The call string declares FieldReportId as Double, and the C# parameter is a
		/// double. This routine alone filters on a non-string, non-date argument.
		/// </summary>
		[StoredProcedureAliasInformation( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" }, new string[] { "PJF_FIELDREPORTS_FIELD_REPORT" } )]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportByJobReportTypeReportDateFieldReportId [!String:Job:Default:@Job], [!String:ReportType:Default:@ReportType], [!DateTime:ReportDate:Default:@ReportDate], [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]" )]
		[StoredProcedureColumns( new string[] { "FRID", "FRJOB", "FRFIN", "FRDESC", "FRDATE", "FRTYPE", "FRNUM", "FRLOG", "FRCRBY", "FRCRDTE", "FRCRTME", "FRSTMP", "FRDSTMP", "FRTSTMP" } )]
		[StoredProcedureOriginalQueryAttribute("CREATE PROCEDURE spPJFieldReportByJobReportTypeReportDateFieldReportId (@Job String, @ReportType String, @ReportDate System.DateTime, @FieldReportId Double, @WhereClause String) AS SELECT FRID,FRJOB,FRFIN,FRDESC,FRDATE,FRTYPE,FRNUM,FRLOG,FRCRBY,FRCRDTE,FRCRTME,FRSTMP,FRDSTMP,FRTSTMP FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRJOB = @Job AND FRTYPE = @ReportType AND FRDATE = @ReportDate AND FRID = @FieldReportId")]
		[StoredProcedureTableName( "PJF_FIELDREPORTS_FIELD_REPORT" )]
		public static DataSet spPJFieldReportByJobReportTypeReportDateFieldReportId (string __paramJob, string __paramReportType, object __paramReportDate, double __paramFieldReportId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection == null) throw new StoredProcedureException("Bad Connection");

			DataSet dataSet = new DataSet();
			StringCollection columns = new StringCollection();
			columns.Add("FRID");
			columns.Add("FRJOB");
			columns.Add("FRFIN");
			columns.Add("FRDESC");
			columns.Add("FRDATE");
			columns.Add("FRTYPE");
			columns.Add("FRNUM");
			columns.Add("FRLOG");
			columns.Add("FRCRBY");
			columns.Add("FRCRDTE");
			columns.Add("FRCRTME");
			columns.Add("FRSTMP");
			columns.Add("FRDSTMP");
			columns.Add("FRTSTMP");
			Hashtable whereParams = new Hashtable();
			whereParams.Add("__paramJob", __paramJob);
			whereParams.Add("__paramReportType", __paramReportType);
			whereParams.Add("__paramReportDate", __paramReportDate);
			// The double is boxed when stored in the Hashtable, so the scan receives an object
			// holding a double, not a string.
			whereParams.Add("__paramFieldReportId", __paramFieldReportId);
			whereParams.Add("__paramWhereClause", __paramWhereClause);
			Hashtable databaseMappings = new Hashtable();
			Hashtable joins = new Hashtable();
			recordsaffected=0;
			// The filter ANDs four equality tests, ending with FRID against __paramFieldReportId,
			// so a row must match the id as well as job, type and date.
			DataTable scanResult = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_FIELD_REPORT",
				" FRJOB = __paramJob " +
				"  AND  " +
				" FRTYPE = __paramReportType " +
				"  AND  " +
				" FRDATE = __paramReportDate " +
				"  AND  " +
				" FRID = __paramFieldReportId ",
				whereParams, databaseMappings, columns, joins,
				LockAction.None, "");

			dataSet.Tables.Add(scanResult);
			if (scanResult != null)
			{
				// As in the other routines, clearing the view sort keeps the scan order, and the
				// following count covers every row the scan returned.
				dataSet.Tables[0].DefaultView.Sort = "";
				recordsaffected = dataSet.Tables[0].Rows.Count;
			}
			return dataSet;
		}

	}
}
