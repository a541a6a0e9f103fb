// Stand-in for the maker's formatting service, its unformatting: a field's text as shown to its stored form.
// A field with a mask (table DATA_DICTIONARY, column FORMAT: '#' stands for a character of the value, any
// other character is a separator shown at that place) is stored without its separators; every value is
// stored without surrounding spaces.
using System.Data;
using System.Text;

namespace Sage.Business.ELNETIA
{
    public partial class FormattingService
    {
        public string UnformatText(string table, string column, string text)
        {
            text = text.Trim();
            DataTable dictionary = _data.LoadTable("DATA_DICTIONARY");
            if (dictionary == null || !dictionary.Columns.Contains("FORMAT"))
                return text;
            DataRow[] fields = dictionary.Select("TABLENAME = '" + table.Replace("'", "''") + "' AND COLUMNNAME = '" + column.Replace("'", "''") + "'");
            string mask = fields.Length == 0 ? "" : fields[0]["FORMAT"].ToString();
            var stored = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
                if (i >= mask.Length || mask[i] == '#' || text[i] != mask[i])
                    stored.Append(text[i]);
            return stored.ToString();
        }
    }
}
