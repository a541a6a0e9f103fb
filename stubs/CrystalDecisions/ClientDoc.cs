// Stand-in for the Crystal Reports report application server's client document. The report engine is not
// rebuilt: Open reads a plain report description file in place of a .rpt file, one parameter field a line:
//   NAME|TYPE|RANGE KIND|PROMPT|DEFAULT VALUES|CURRENT VALUES|FLAGS
// TYPE is Boolean, Currency, Date, DateTime, Number, String or Time; RANGE KIND is Discrete or Range.
// Values are separated by ';' and written invariantly (1234.5, 2024-01-31, 13:05:00, True); a range value is
// START..END (an empty side has no bound). FLAGS (may be left out) lists any of AllowCustomCurrentValues,
// AllowNullValue, AllowMultiValue separated by ','. Empty lines and lines starting with '#' are skipped.
using System;
using System.Globalization;
using System.IO;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    public interface ISCDReportClientDocument
    {
        DataDefinition DataDefinition { get; }
        DataDefController DataDefController { get; }
        void Open(ref object documentPath, int options);
    }

    public class ReportClientDocumentClass : ISCDReportClientDocument
    {
        DataDefinition _dataDefinition = new DataDefinition();

        public DataDefinition DataDefinition { get { return _dataDefinition; } }
        public DataDefController DataDefController { get { return new DataDefController(_dataDefinition); } }

        public void Open(ref object documentPath, int options)
        {
            _dataDefinition.ParameterFields.Clear();
            foreach (string line in File.ReadAllLines((string)documentPath))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                    continue;
                string[] f = (line + "||||||").Split('|');
                var field = new ISCRParameterField
                {
                    Name = f[0].Trim(),
                    Type = (CrFieldValueTypeEnum)Enum.Parse(typeof(CrFieldValueTypeEnum), "crFieldValueType" + f[1].Trim()),
                    ValueRangeKind = (CrParameterValueRangeKindEnum)Enum.Parse(typeof(CrParameterValueRangeKindEnum), "crParameterValueRangeKind" + f[2].Trim()),
                    Description = f[3].Trim(),
                    AllowCustomCurrentValues = f[6].Contains("AllowCustomCurrentValues"),
                    AllowNullValue = f[6].Contains("AllowNullValue"),
                    AllowMultiValue = f[6].Contains("AllowMultiValue")
                };
                ReadValues(field, f[4], field.DefaultValues);
                ReadValues(field, f[5], field.CurrentValues);
                _dataDefinition.ParameterFields.Add(field);
            }
        }

        static void ReadValues(ISCRParameterField field, string text, Values values)
        {
            foreach (string v in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int dots = v.IndexOf("..");
                if (dots < 0)
                {
                    values.Add(new ParameterFieldDiscreteValue { Value = ReadValue(field.Type, v), Type = field.Type });
                    continue;
                }
                var range = new ParameterFieldRangeValueClass { BeginValue = ReadValue(field.Type, v.Substring(0, dots)), EndValue = ReadValue(field.Type, v.Substring(dots + 2)) };
                range.LowerBoundType = range.BeginValue == null ? CrRangeValueBoundTypeEnum.crRangeValueBoundNoValue : CrRangeValueBoundTypeEnum.crRangeValueBoundInclusive;
                range.UpperBoundType = range.EndValue == null ? CrRangeValueBoundTypeEnum.crRangeValueBoundNoValue : CrRangeValueBoundTypeEnum.crRangeValueBoundInclusive;
                values.Add(range);
            }
        }

        static object ReadValue(CrFieldValueTypeEnum type, string text)
        {
            text = text.Trim();
            if (text.Length == 0 && type != CrFieldValueTypeEnum.crFieldValueTypeString)
                return null;
            switch (type)
            {
                case CrFieldValueTypeEnum.crFieldValueTypeBoolean:
                    return bool.Parse(text);
                case CrFieldValueTypeEnum.crFieldValueTypeCurrency:
                case CrFieldValueTypeEnum.crFieldValueTypeNumber:
                    return double.Parse(text, CultureInfo.InvariantCulture);
                case CrFieldValueTypeEnum.crFieldValueTypeString:
                    return text;
                default:
                    return DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
        }
    }
}
