// Stand-in for the maker's formatting service over the company's data: custom lists (table CUSTOM_LIST:
// FIELDCODE, Id, Description, Default; the row marked Default is the system record naming the default
// item) and the field descriptions that replace "[CODE]" tokens in messages (table FIELD_DESCRIPTION:
// FIELDCODE, DESCRIPTION; "[CODEI]" gives the description with a capital initial).
using System;
using System.Data;
using System.Text.RegularExpressions;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;

namespace Sage.Business.ELNETIA
{
    public partial class FormattingService
    {
        private readonly EntityService _data = new EntityService(ELNETIASessionFactory.GetELNETIASession());

        public string ReplaceDescriptions(string text)
        {
            DataTable descriptions = _data.LoadTable("FIELD_DESCRIPTION");
            return Regex.Replace(text, @"\[(?<code>\d+)(?<initial>I?)\]", token =>
            {
                DataRow[] rows = descriptions == null ? new DataRow[0] : descriptions.Select("FIELDCODE = " + token.Groups["code"].Value);
                if (rows.Length == 0)
                    return token.Value;
                string description = rows[0]["DESCRIPTION"].ToString();
                return token.Groups["initial"].Value.Length == 0 || description.Length == 0 ? description : char.ToUpper(description[0]) + description.Substring(1);
            });
        }

        /// <summary>The list's items and its system record, with columns Default, Description and Id (uint).</summary>
        public DataTable GetCustomListForFieldCode(int fieldCode)
        {
            var list = new DataTable("CustomList");
            list.Columns.Add("Default", typeof(bool));
            list.Columns.Add("Description", typeof(string));
            list.Columns.Add("Id", typeof(uint));
            DataTable items = _data.LoadTable("CUSTOM_LIST");
            if (items != null)
                foreach (DataRow item in items.Select("FIELDCODE = " + fieldCode, "Id"))
                    list.Rows.Add(Convert.ToBoolean(item["Default"]), item["Description"].ToString(), Convert.ToUInt32(item["Id"]));
            return list;
        }

        /// <summary>The list's items (not the system record), their descriptions without spaces.</summary>
        public DataTable GetSanitizedCustomListForFieldCode(int fieldCode)
        {
            DataTable list = GetCustomListForFieldCode(fieldCode);
            foreach (DataRow row in list.Select("Default = true"))
                list.Rows.Remove(row);
            foreach (DataRow row in list.Rows)
                row["Description"] = row["Description"].ToString().Replace(" ", "");
            list.AcceptChanges();
            return list;
        }
    }
}
