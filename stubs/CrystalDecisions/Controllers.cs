// Stand-in for the Crystal Reports report application server's controllers: setting a parameter field's
// current value in the open report.
using CrystalDecisions.ReportAppServer.DataDefModel;

namespace CrystalDecisions.ReportAppServer.Controllers
{
    public class DataDefController
    {
        DataDefinition _dataDefinition;

        internal DataDefController(DataDefinition dataDefinition)
        {
            _dataDefinition = dataDefinition;
        }

        public ParameterFieldController ParameterFieldController { get { return new ParameterFieldController(_dataDefinition); } }
    }

    public class ParameterFieldController
    {
        DataDefinition _dataDefinition;

        internal ParameterFieldController(DataDefinition dataDefinition)
        {
            _dataDefinition = dataDefinition;
        }

        /// <summary>Makes value (a discrete value, or a ParameterFieldRangeValue) the only current value
        /// of the named parameter field of the main report (subreportName "").</summary>
        public void SetCurrentValue(string subreportName, string parameterName, object value)
        {
            Fields fields = _dataDefinition.ParameterFields;
            int index = fields.Find(parameterName, CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CeLocale.ceLocaleEnglishUS);
            if (index < 0)
                throw new System.ArgumentException("No parameter field " + parameterName, "parameterName");
            fields[index].CurrentValues.Clear();
            fields[index].CurrentValues.Add(value as ISCRValue ?? new ParameterFieldDiscreteValue { Value = value, Type = fields[index].Type });
        }
    }
}
