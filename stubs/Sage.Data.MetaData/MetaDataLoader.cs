// Stand-in for the maker's metadata (data dictionary) loader: the fields of a physical table and their
// correspondence codes (16 = job), read from table DATA_DICTIONARY (TABLENAME, COLUMNNAME, CORRCODE).
using System;
using System.Collections.Generic;
using System.Data;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;

namespace Sage.Data.MetaData
{
    public interface IDataField
    {
        int CorrespondenceCode { get; }
    }

    public interface IMetaDataTable
    {
        /// <summary>The field of that column, or null when the table has no such field.</summary>
        IDataField this[string column] { get; }
    }

    public class MetaDataLoader
    {
        public enum ConnectionType
        {
            ELNETIA
        }

        public IMetaDataTable GetMetaData(string tableName, ConnectionType type)
        {
            var table = new MetaDataTable();
            DataTable dictionary = new EntityService(ELNETIASessionFactory.GetELNETIASession()).LoadTable("DATA_DICTIONARY");
            if (dictionary != null)
                foreach (DataRow row in dictionary.Select("TABLENAME = '" + tableName.Replace("'", "''") + "'"))
                    table.Fields[row["COLUMNNAME"].ToString()] = new DataField { CorrespondenceCode = Convert.ToInt32(row["CORRCODE"]) };
            return table;
        }

        private class MetaDataTable : IMetaDataTable
        {
            public readonly Dictionary<string, IDataField> Fields = new Dictionary<string, IDataField>();

            public IDataField this[string column]
            {
                get
                {
                    IDataField field;
                    return Fields.TryGetValue(column, out field) ? field : null;
                }
            }
        }

        private class DataField : IDataField
        {
            public int CorrespondenceCode { get; set; }
        }
    }
}
