// Stand-in for the Crystal Reports report application server's data definition model: a report's parameter
// fields with their types, flags and default and current values (discrete values or ranges).
using System;
using System.Collections.Generic;
using System.Globalization;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    public enum CrFieldValueTypeEnum
    {
        /// <summary>
        /// The library's enum has further value types (such as integer kinds) that this stub leaves
        /// out.
        /// </summary>
        crFieldValueTypeNumber = 7,
        crFieldValueTypeCurrency = 8,
        crFieldValueTypeBoolean = 9,
        crFieldValueTypeDate = 10,
        crFieldValueTypeTime = 11,
        crFieldValueTypeString = 12,
        crFieldValueTypeDateTime = 15
    }

    public enum CrParameterValueRangeKindEnum
    {
        crParameterValueRangeKindDiscrete = 0,
        crParameterValueRangeKindRange = 1
    }

    public enum CrRangeValueBoundTypeEnum
    {
        crRangeValueBoundNoValue = 0,
        crRangeValueBoundInclusive = 2
    }

    public enum CrFieldDisplayNameTypeEnum
    {
        crFieldDisplayNameName = 1
    }

    /// <summary>A locale identifier.</summary>
    public enum CeLocale
    {
        ceLocaleUserDefault = 1024,
        ceLocaleEnglishUS = 1033
    }

    public class DataDefinition
    {
        Fields _parameterFields = new Fields();

        public Fields ParameterFields { get { return _parameterFields; } }
    }

    public class Fields : List<ISCRParameterField>
    {
        public int Find(string name, CrFieldDisplayNameTypeEnum nameType, CeLocale locale)
        {
            // The nameType and locale arguments are ignored here; the match is by exact,
            // case-sensitive Name only, and a miss returns -1.
            return FindIndex(f => f.Name == name);
        }
    }

    /// <summary>A parameter field (an interface in the report engine).</summary>
    public class ISCRParameterField
    {
        Values _currentValues = new Values();
        Values _defaultValues = new Values();

        public string Name { get; set; }
        public string Description { get; set; }
        public CrFieldValueTypeEnum Type { get; set; }
        public CrParameterValueRangeKindEnum ValueRangeKind { get; set; }
        /// <summary>A described report lists only the parameters it uses.</summary>
        public ParameterFieldUsage Usage { get { return ParameterFieldUsage.InUse; } }
        public Values CurrentValues { get { return _currentValues; } }
        public Values DefaultValues { get { return _defaultValues; } }
        /// <summary>The field's list of values: its default values.</summary>
        public Values Values { get { return _defaultValues; } }
        public bool AllowCustomCurrentValues { get; set; }
        public bool AllowNullValue { get; set; }
        public bool AllowMultiValue { get; set; }
        public int Length { get; set; }
        public object MinimumValue { get; set; }
        public object MaximumValue { get; set; }
        public string EditMask { get; set; }
        public object BrowseField { get; set; }
    }

    public interface ISCRDBField
    {
    }

    public class Values : List<ISCRValue>
    {
    }

    public interface ISCRValue
    {
        string DisplayText(CeLocale locale);
        string ComputeText();
    }

    public interface ISCRParameterFieldDiscreteValue
    {
        object Value { get; set; }
    }

    public abstract class Value : ISCRValue
    {
        public string DisplayText(CeLocale locale)
        {
            return Text(locale == CeLocale.ceLocaleUserDefault ? CultureInfo.CurrentCulture : new CultureInfo((int)locale));
        }

        public string ComputeText()
        {
            return Text(CultureInfo.InvariantCulture);
        }

        protected abstract string Text(IFormatProvider format);
    }

    public class ParameterFieldDiscreteValue : Value, ISCRParameterFieldDiscreteValue
    {
        public object Value { get; set; }
        /// <summary>The value type of the field that holds the value.</summary>
        internal CrFieldValueTypeEnum Type { get; set; }

        /// <summary>A date is the long date that the date picker shows, a time its time of day.</summary>
        protected override string Text(IFormatProvider format)
        {
            switch (Type)
            {
                case CrFieldValueTypeEnum.crFieldValueTypeDate:
                case CrFieldValueTypeEnum.crFieldValueTypeDateTime:
                    return string.Format(CultureInfo.CurrentCulture, "{0:D}", Value);
                case CrFieldValueTypeEnum.crFieldValueTypeTime:
                    return string.Format(format, "{0:HH:mm:ss}", Value);
                default:
                    return Convert.ToString(Value, format);
            }
        }
    }

    public class ParameterFieldRangeValue : Value
    {
        public object BeginValue { get; set; }
        public object EndValue { get; set; }
        public CrRangeValueBoundTypeEnum LowerBoundType { get; set; }
        public CrRangeValueBoundTypeEnum UpperBoundType { get; set; }

        protected override string Text(IFormatProvider format)
        {
            return Convert.ToString(BeginValue, format) + ".." + Convert.ToString(EndValue, format);
        }
    }

    public class ParameterFieldRangeValueClass : ParameterFieldRangeValue
    {
    }
}
