// Stand-in for the maker's entity service over the accounting database. Each physical table is one
// file, TABLE.xml (DataTable.WriteXml with its schema), in the company data folder; a table that the
// company folder lacks is read from the system data folder (security, company list).
using System.Data;
using System.IO;
using Sage.Configuration;
using Sage.Data.ELNETIA;

namespace Sage.Business.AOF
{
    public partial interface IEntityService
    {
        void UpdateEntity(DataSet dataSet);
    }

    public static class EntityServiceFactory
    {
        public static IEntityService Create(ELNETIASession session)
        {
            return new EntityService(session);
        }
    }

    public partial class EntityService : IEntityService
    {
        private readonly ELNETIASession _session;

        public EntityService(ELNETIASession session)
        {
            _session = session;
        }

        public ELNETIASession Session
        {
            get { return _session; }
        }

        /// <summary>The file of a physical table: the company's own, else the system data's.</summary>
        public string TableFile(string table)
        {
            string file = null;
            if (!string.IsNullOrEmpty(_session.CompanyDataFolder))
            {
                file = Path.Combine(_session.CompanyDataFolder, table + ".xml");
                if (File.Exists(file) || Paths.Accounting.SystemFolder == null)
                    return file;
            }
            string system = Path.Combine(Paths.Accounting.SystemFolder, table + ".xml");
            return File.Exists(system) || file == null ? system : file;
        }

        /// <summary>All rows of a physical table, or null when the table has no file.</summary>
        public DataTable LoadTable(string table)
        {
            string file = TableFile(table);
            if (!File.Exists(file))
                return null;
            var data = new DataTable();
            data.ReadXml(file);
            data.AcceptChanges();
            return data;
        }

        /// <summary>Writes the added, changed and deleted rows of a table into its file, matching rows by primary key.</summary>
        public void SaveTable(DataTable changes, string table)
        {
            DataTable stored = LoadTable(table);
            if (stored == null)
            {
                stored = changes.Clone();
                stored.TableName = table;
                stored.Constraints.Clear();
                foreach (DataColumn column in stored.Columns)
                    column.Expression = null;
            }
            DataColumn[] key = changes.PrimaryKey.Length > 0 ? changes.PrimaryKey : stored.PrimaryKey;
            foreach (DataRow row in changes.Rows)
            {
                if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached)
                    continue;
                DataRowVersion version = row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original;
                DataRow target = FindRow(stored, key, row, version);
                if (row.RowState == DataRowState.Deleted)
                {
                    if (target != null)
                        stored.Rows.Remove(target);
                    continue;
                }
                bool added = target == null;
                if (added)
                    target = stored.NewRow();
                foreach (DataColumn column in changes.Columns)
                    if (stored.Columns.Contains(column.ColumnName) && stored.Columns[column.ColumnName].Expression == "")
                        target[column.ColumnName] = row[column];
                if (added)
                    stored.Rows.Add(target);
            }
            stored.AcceptChanges();
            Directory.CreateDirectory(Path.GetDirectoryName(TableFile(table)));
            stored.WriteXml(TableFile(table), XmlWriteMode.WriteSchema);
        }

        private static DataRow FindRow(DataTable stored, DataColumn[] key, DataRow row, DataRowVersion version)
        {
            if (key.Length == 0)
                return null;
            foreach (DataRow candidate in stored.Rows)
            {
                bool same = true;
                foreach (DataColumn column in key)
                    same &= Equals(candidate[column.ColumnName].ToString(), row[column.ColumnName, version].ToString());
                if (same)
                    return candidate;
            }
            return null;
        }

        public void UpdateEntity(DataSet dataSet)
        {
            BeforeUpdate(dataSet);
            foreach (DataTable table in dataSet.Tables)
            {
                if (table.GetChanges() == null)
                    continue;
                string physicalTable = table.TableName;
                PhysicalTableOf(table, ref physicalTable);
                SaveTable(table, physicalTable);
            }
            dataSet.AcceptChanges();
        }

        /// <summary>Runs the checks of a save before anything is written; one that throws stops the save.</summary>
        partial void BeforeUpdate(DataSet dataSet);

        /// <summary>Maps a DataTable of an entity to its physical table; by default the names are the same.</summary>
        partial void PhysicalTableOf(DataTable table, ref string physicalTable);
    }
}
