using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.Controllers;
using Syncfusion.Windows.Forms.Tools;
using Sage.Diagnostics;

namespace Sage.Business.Reporting
{
	/// <summary>
	/// Provides access to the parameters of a report and builds controls
	/// that let an end-user view and modify them.
	/// </summary>
	public class Parameters
	{
        /// <summary>
        /// The class used for specifying the type of parameter.
        /// </summary>
        public enum ParameterType
        {
			Discrete = 0,
			Range = 1
        }                         

        /// <summary>
        /// A reduced set of the report field types. Any type not listed is treated as String by
        /// GetParameterValueType.
        /// </summary>
        public enum ValueType
        {
			Boolean = 0,
			String  = 1,
			Number  = 2,
			Date    = 3,
			DateTime= 4,
			Time    = 5,
			Currency= 6
        }


        #region Fields

		private CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument _parent;
        /// <summary>
        /// Read once in the constructor. Every index lookup and bound check goes through this
        /// collection.
        /// </summary>
        private CrystalDecisions.ReportAppServer.DataDefModel.Fields _parameterFields;

        #endregion
        #region Constructors

        internal Parameters(CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument report)
		{
			_parent = report;
            _parameterFields = _parent.DataDefinition.ParameterFields;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// GetNeedsCurrentValue returns whether or not the parameter at the specified index should have
        /// its current value set.
        /// </summary>
        /// <param name="index">The 0-based index of the parameter of interest.</param>
        /// <returns>
        /// True if the parameter at the specified index should have its current value set.
        /// </returns>
        public bool GetNeedsCurrentValue(int index)
        {
            CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField param = GetParameter(index, "Reporting-GetNeedsCurrentValue");
            CrystalDecisions.Shared.ParameterFieldUsage usage = (CrystalDecisions.Shared.ParameterFieldUsage) param.Usage;

            // Any usage other than NotInUse counts, including combined flag values.
            return usage != CrystalDecisions.Shared.ParameterFieldUsage.NotInUse;
        }

		/// <summary>
		/// Retrieves the name of the parameter with the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns></returns>
        public string GetParameterName(int index)
        {
			return GetParameter(index, "Reporting-GetParameterName").Name;
		}

        /// <summary>
        /// Retrieves the prompt text for the parameter at the specified index.
        /// </summary>
        /// <param name="index">The 0-based index of the parameter of interest.</param>
        /// <returns>
        /// The prompt text for the specified parameter.
        /// </returns>
        public string GetParameterPrompt(int index)
        {
			return GetParameter(index, "Reporting-GetParameterPrompt").Description;
        }

        public ValueType GetParameterValueType(int index)
        {
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField param = GetParameter(index, "Reporting-GetParameterValueType");
			// Unlisted field types fall back to String, matching CreateDiscreteControl, which
			// builds a combo box for them.
			switch (param.Type)
			{
				case CrFieldValueTypeEnum.crFieldValueTypeBoolean:
					return ValueType.Boolean;
				case CrFieldValueTypeEnum.crFieldValueTypeCurrency:
					return ValueType.Currency;
				case CrFieldValueTypeEnum.crFieldValueTypeDate:
					return ValueType.Date;
				case CrFieldValueTypeEnum.crFieldValueTypeDateTime:
					return ValueType.DateTime;
				case CrFieldValueTypeEnum.crFieldValueTypeNumber:
					return ValueType.Number;
				case CrFieldValueTypeEnum.crFieldValueTypeString:
					return ValueType.String;
				case CrFieldValueTypeEnum.crFieldValueTypeTime:
					return ValueType.Time;
				default:
					return ValueType.String;
			}
		}

        /// <summary>
        /// Retrieves the type of the parameter at the specified index.
        /// </summary>
        /// <param name="index">The 0-based index of the parameter of interest.</param>
        /// <returns>
        /// The type of the specified parameter.
        /// </returns>
        public ParameterType GetParameterType(int index)
		{
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField param = GetParameter(index, "Reporting-GetParameterType");
			// Only the pure range kind maps to Range. Every other kind is reported as Discrete.
			if (param.ValueRangeKind == CrystalDecisions.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum.crParameterValueRangeKindRange)
			{
				return ParameterType.Range;
			}
			else
			{
				return ParameterType.Discrete;
			}
		}

        /// <summary>
        /// Retrieves the type of the parameter with the specified name.
        /// </summary>
        /// <param name="name">The name of the parameter of interest.</param>
        /// <returns>
        /// The type of the specified parameter.
        /// </returns>
        public ParameterType GetParameterType(string name)
		{
			int index = GetParameterIndex(name);
			return GetParameterType(index);
		}

        /// <summary>
        /// Retrieves the total number of parameters for this sub-report
        /// </summary>
        /// <returns>
        /// The number of parameters.
        /// </returns>
        public int GetParameterCount()
		{
			return _parameterFields.Count;
		}

        /// <summary>
        /// Retrieves the current value of the parameter at the specified index.
        /// </summary>
        /// <param name="index">The 0-based index of the parameter of interest.</param>
        /// <returns>
        /// The current value of the specified parameter.
        /// </returns>
        public string GetParameterCurrentValue(int index)
        {
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = GetDiscreteParameter(index, "Reporting-GetParameterCurrentValue");
			// null means no current value. When several exist, only the first is returned.
			if (parameter.CurrentValues.Count < 1)
			{
				return null;
			}
			else
			{
				// Formatted with the user's locale, so the same date can read differently on
				// different machines.
				return parameter.CurrentValues[0].DisplayText(CeLocale.ceLocaleUserDefault);
			}
        }

        /// <summary>
        /// Retrieves the current value of the parameter with the specified name.
        /// </summary>
        /// <param name="name">The name of the parameter of interest.</param>
        /// <returns>
        /// The current value of the specified parameter.
        /// </returns>
        public string GetParameterCurrentValue(string name)
        {
            int index = GetParameterIndex(name);
            return GetParameterCurrentValue(index);
        }

        /// <summary>
        /// Retrieves the current range of the parameter at the specified index.
        /// </summary>
        /// <param name="index">The 0-based index of the parameter of interest.</param>
        /// <param name="start">The start range for this value.</param>
        /// <param name="end">The end range for this value.</param>
        public void GetParameterCurrentRange(int index, out object start, out object end )
		{
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = GetRangeParameter(index, "Reporting-GetParameterCurrentRange");
			GetRangeParameterValue(parameter.CurrentValues, out start, out end);
		}

        /// <summary>
        /// Retrieves the current range of the parameter with the specified name.
        /// </summary>
        /// <param name="name">The name of the parameter of interest.</param>
        /// <param name="start">The start range for this value.</param>
        /// <param name="end">The end range for this value.</param>
        public void GetParameterCurrentRange(string name, out object start, out object end)
		{
			int index = GetParameterIndex(name);
			GetParameterCurrentRange(index, out start, out end);
		}

        /// <summary>
        /// Retrieves the array of default values for the specified discrete parameter.
        /// </summary>
        /// <param name="paramIndex">The 0-base index of the parameter of interest.</param>
        /// <param name="defaultValues">
        /// The 0-based array of default values for the specified parameter.
        /// </param>
        public void GetParameterDefaultValues(int paramIndex, out Array defaultValues)
        {
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField discreteParam = GetDiscreteParameter(paramIndex, "Reporting-GetParameterDefaultValues");
            if (discreteParam.DefaultValues.Count < 1)
            {
                // No defaults gives null, not an empty array.
                defaultValues = null;
                return;
            }

            ValueType valueType = GetParameterValueType(paramIndex);
			// The array is sized to the full default count even for Boolean, where only slot 0 is
			// filled. Two Boolean defaults give [text, null].
			defaultValues = new string[discreteParam.DefaultValues.Count];
			int count = 0;
			foreach (ISCRValue value in discreteParam.DefaultValues)
			{
				defaultValues.SetValue(value.DisplayText(CeLocale.ceLocaleUserDefault), count++);
				if (valueType == ValueType.Boolean)	// A boolean parameter only needs its first value.
					break;
			}
		}

        /// <summary>
        /// Retrieves the array of default values for the specified discrete parameter.
        /// </summary>
        /// <param name="name">The name of the parameter of interest.</param>
        /// <param name="defaultValues">
        /// The 0-based array of default values for the specified parameter.
        /// </param>
        public void GetParameterDefaultValues(string name, out Array defaultValues)
        {
			int index = GetParameterIndex(name);
			GetParameterDefaultValues(index, out defaultValues);
        }

        /// <summary>
        /// Retrieves the default range values for the specified parameter.
        /// </summary>
        /// <param name="index">The 0-based index of the parameter of interest.</param>
        /// <param name="start">The start range for this value.</param>
        /// <param name="end">The end range for this value.</param>
        public void GetParameterDefaultRange(int index, out object start, out object end )
		{
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = GetRangeParameter(index, "Reporting-GetParameterDefaultRange");
			GetRangeParameterValue(parameter.DefaultValues, out start, out end);
		}

        /// <summary>
        /// Retrieves the default range for the specified parameter.
        /// </summary>
        /// <param name="name">The name of the parameter of interest.</param>
        /// <param name="start">The start range for this value.</param>
        /// <param name="end">The end range for this value.</param>
        public void GetParameterDefaultRange(string name, out object start, out object end )
		{
			int index = GetParameterIndex(name);
            GetParameterDefaultRange(index, out start, out end);
		}
        #endregion
        #region Private Support Methods

		private void GetRangeParameterValue(CrystalDecisions.ReportAppServer.DataDefModel.Values values, out object start, out object end)
		{
            if (values == null || values.Count < 1)
            {
                start = null;
                end = null;
                return;
            }

			// Only the first entry is read. Any further ranges of a multi-value parameter are
			// ignored.
			CrystalDecisions.ReportAppServer.DataDefModel.ParameterFieldRangeValue pfrv = values[0] as CrystalDecisions.ReportAppServer.DataDefModel.ParameterFieldRangeValue;
			start = pfrv.BeginValue;
			end = pfrv.EndValue;
		}

		private int GetParameterIndex(string name)
		{
			// Names are matched using the US English locale, whatever the user's locale is.
			int index = _parameterFields.Find(name, CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CeLocale.ceLocaleEnglishUS);
			if(index < 0)
			{
				// Check for a few special words seen at the end of a range parameter.
				// That is, a range parameter might be called PayrollTickets Start instead of just PayrollTickets.
				string base_name = name;
				// For example, PayrollTickets Start retries as PayrollTickets. Start and End names
				// therefore resolve to the same range parameter. Only one suffix is removed, and
				// the match is case-sensitive.
				if(name.EndsWith(" Start"))
				{
					int end_index = name.LastIndexOf(" Start");
					base_name = name.Remove(end_index);
				}
				else if(name.EndsWith(" End"))
				{
					int end_index = name.LastIndexOf(" End");
					base_name = name.Remove(end_index);
				}

				index = _parameterFields.Find(base_name, CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CeLocale.ceLocaleEnglishUS);
				if( index < 0 )
					throw new ParameterException( name, "Parameter " + name + " does not exist." );
			}
			return index;
		}

		private CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField GetDiscreteParameter(int paramIndex, string callingFunctionName)
		{
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = GetParameter(paramIndex, callingFunctionName);
			if (parameter.ValueRangeKind != CrystalDecisions.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum.crParameterValueRangeKindDiscrete)
			{
				throw new ParameterException(parameter.Name, "This parameter is a range parameter, use the corresponding \"Range\"function instead.");
			}

			return parameter;
		}

		private CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField GetRangeParameter(int paramIndex, string callingFunctionName)
		{
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = GetParameter(paramIndex, callingFunctionName);
			if (parameter.ValueRangeKind == CrystalDecisions.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum.crParameterValueRangeKindDiscrete)
			{
				throw new ParameterException(parameter.Name, "This parameter is a discrete parameter, use the corresponding non-Range function instead.");
			}

			return parameter;
		}

		private CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField GetParameter(int paramIndex, string callingFunctionName)
		{
			// Every index-based accessor goes through this check. callingFunctionName labels the
			// error.
			ArgumentValidator.ValidateIntegerRange(paramIndex, "index", callingFunctionName, 0, _parameterFields.Count);
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = _parameterFields[paramIndex] as CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField;

			return parameter;
		}

        #endregion

        public bool GetAllowCustomValue(int index)
        {
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = GetParameter(index, "Reporting-GetAllowCustomValue");
			return parameter.AllowCustomCurrentValues;
		}

        public bool GetAllowNullValue(int index)
        {
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = GetParameter(index, "Reporting-GetAllowNullValue");
			return parameter.AllowNullValue;
		}

        public bool GetAllowMultiValue(int index)
        {
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = GetParameter(index, "Reporting-GetAllowMultiValue");
			return parameter.AllowMultiValue;
		}

		public int GetLength(int index)
		{
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter = GetParameter(index, "Reporting-GetLength");
			return parameter.Length;
		}

		public object GetMinimumValue(int index)
        {
             // The cast requires the minimum to be a discrete value object.
             return ((CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterFieldDiscreteValue)GetParameter(index, "Reporting-GetMinimumValue").MinimumValue).Value;
        }


        public object GetMaximumValue(int index)
        {
            return ((CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterFieldDiscreteValue)GetParameter(index, "Reporting-GetMaximumValue").MaximumValue).Value;
        }

        #region Setting Current Values

        /// <summary>
        /// Sets the value of the discrete parameter with the specified name.
        /// </summary>
        /// <param name="name">The name of the parameter of interest.</param>
        /// <param name="value">The new value for the parameter.</param>
        /// <remarks>
        /// You may also choose to use the (index, value) form of this function because it is a bit faster.
        /// </remarks>
        public void SetParameterValue(string name, object value)
		{
			int paramIndex = this.GetParameterIndex(name);
			SetParameterValue(paramIndex, value);
		}

        /// <summary>
        /// Sets the value of the discrete parameter at the specified index.
        /// </summary>
        /// <param name="index">The 0-based index of the parameter of interest.</param>
        /// <param name="value">The new value for the parameter.</param>
        public void SetParameterValue(int index, object value )
        {
            CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField discreteParam = GetDiscreteParameter(index, "Reporting-SetParameterValue");
            // An empty report name addresses the main report rather than a subreport.
            _parent.DataDefController.ParameterFieldController.SetCurrentValue("", discreteParam.Name, value);
        }

        /// <summary>
        /// Sets the range for the specified parameter.
        /// </summary>
        /// <param name="name">The name of the parameter of interest.</param>
        /// <param name="start">The start range for this value.</param>
        /// <param name="end">The end range for this value.</param>
        /// <remarks>
        /// You may also choose to use the (index, start, end) form of this function because it is a bit faster.
        /// </remarks>
        public void SetParameterRange(string name, object start, object end )
		{
			int paramIndex = GetParameterIndex(name);
			SetParameterRange(paramIndex, start, end);
		}

        /// <summary>
        /// Sets the range for the specified parameter.
        /// </summary>
        /// <param name="index">The 0-based index of the parameter of interest.</param>
        /// <param name="start">The start range for this value.</param>
        /// <param name="end">The end range for this value.</param>
        public void SetParameterRange(int index, object start, object end )
        {
            CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField rangeParam = GetRangeParameter(index, "Reporting-SetParameterRange");   

            // Create the Range Implementation
			CrystalDecisions.ReportAppServer.DataDefModel.ParameterFieldRangeValue pfrv = new CrystalDecisions.ReportAppServer.DataDefModel.ParameterFieldRangeValueClass();
			pfrv.BeginValue = start;
			pfrv.EndValue   = end;

            // A null start gives an open lower bound and a null end an open upper bound. Both null
            // is rejected. Bounds that are given are inclusive, so start 1 with end null means 1
            // or more.
            if (start == null)
                pfrv.LowerBoundType = CrystalDecisions.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum.crRangeValueBoundNoValue;
            else
                pfrv.LowerBoundType = CrystalDecisions.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum.crRangeValueBoundInclusive;

            if (end == null)
            {
                if (start == null)
                    throw new ParameterException(rangeParam.Name, "Both start and end values set for the parameter range are null.");
                pfrv.UpperBoundType = CrystalDecisions.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum.crRangeValueBoundNoValue;
            }
            else
            {
                pfrv.UpperBoundType = CrystalDecisions.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum.crRangeValueBoundInclusive;
            }

			// Add the Range to the Parameter Field
            try
            {
                _parent.DataDefController.ParameterFieldController.SetCurrentValue("", rangeParam.Name, pfrv);
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception is not attached.
                throw new ParameterException(rangeParam.Name, ex.Message);
            }
		}

		#endregion

		#region Presentation Control Generation

		public ParameterControl GenerateParameterControl( int index )
		{
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField param = GetParameter(index, "Reporting-GenerateParameterControl");

			// The control keeps its index so PersistParameterControl can map it back to the
			// parameter.
			ParameterControl pc = new ParameterControl(index);

			CrystalDecisions.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum type = param.ValueRangeKind;
			if (type == CrystalDecisions.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum.crParameterValueRangeKindRange)
			{
				pc.SetControl(CreateRangeControl(index));
			}
			else
			{
				// Discrete controls are prefilled. Range start and end controls are not, so they
				// open at the control defaults.
				pc.SetControl(CreateDiscreteControl(index, true));
			}

			return pc;
		}

		public void PersistParameterControl( ParameterControl control)
		{
			int index = control.Index;

			// The index comes from the control rather than the caller, so it is checked again
			// here.
			ArgumentValidator.ValidateIntegerRange(index, "index", "Reporting-PersistParameterControl", 0, _parameterFields.Count);

			ParameterType type = GetParameterType(index);
			if (type == ParameterType.Discrete)
			{
                // A CheckBox state goes through its text, True or False, so that Boolean.Parse can
                // read it. A null result leaves the parameter unchanged.
                object value = ConvertTextToValue(control.Control is CheckBox ? ((CheckBox) control.Control).Checked.ToString() : control.Control.Text, GetParameterValueType(index));
                if (null != value )
                {
                    SetParameterValue(index, value);
                }
            }
			else
			{
				RangeControl range = control.Control as RangeControl;
				// A blank start or end is an open bound
				object start = range.GetStartControl().Text.Length == 0 ? null : ConvertTextToValue(range.GetStartControl().Text, GetParameterValueType(index));
				object end = range.GetEndControl().Text.Length == 0 ? null : ConvertTextToValue(range.GetEndControl().Text, GetParameterValueType(index));
				SetParameterRange(index, start, end);
			}
		}

		private Control CreateRangeControl(int index)
		{
			RangeControl rc = new RangeControl();
            var startControl = CreateDiscreteControl(index, false);
            var endControl = CreateDiscreteControl( index, false );

            rc.AddStartControl(startControl);
            rc.AddEndControl(endControl);

            return rc;
		}

        private Control CreateDiscreteControl( int index, bool prefill )
        {
			// Indexes directly without GetParameter's range check, so callers must pass an index
			// that has already been validated.
			CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField param = _parameterFields[index] as CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField;

			switch(param.Type)
			{
				case CrFieldValueTypeEnum.crFieldValueTypeBoolean:
					return CreateCheckbox(param, prefill);
				case CrFieldValueTypeEnum.crFieldValueTypeCurrency:
					return CreateCurrencyControl(param, prefill);
				case CrFieldValueTypeEnum.crFieldValueTypeDate:
					// Date and DateTime share the same picker control.
					return CreateDateTimeControl(param, prefill);
				case CrFieldValueTypeEnum.crFieldValueTypeDateTime:
					return CreateDateTimeControl(param, prefill);
				case CrFieldValueTypeEnum.crFieldValueTypeNumber:
					return CreateNumberControl(param, prefill);
				case CrFieldValueTypeEnum.crFieldValueTypeString:
					return CreateComboBox(param, prefill);
				case CrFieldValueTypeEnum.crFieldValueTypeTime:
					return CreateTimeControl(param, prefill);
				default:
					return CreateComboBox(param, prefill);
			}
		}

		private Control CreateCheckbox( CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter, bool prefill )
        {
			CheckBox result = new CheckBox();
			if( prefill )
			{
				// A current value takes priority over a default value.
				if( parameter.CurrentValues.Count > 0)
				{
					CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.CurrentValues[0];
					result.Checked = Boolean.Parse(value.ComputeText());
				}
				else if ( parameter.DefaultValues.Count > 0 )
				{
					CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.Values[0];
					result.Checked = Boolean.Parse( value.ComputeText() );
				}
			}

			return result;
		}

		private Control CreateDateTimeControl(CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter, bool prefill)
		{
			DateTimePicker control = new DateTimePicker();

			if( prefill )
			{
                if (parameter.CurrentValues.Count > 0)
                {
                    CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.CurrentValues[0];
                    string date = value.DisplayText(CeLocale.ceLocaleUserDefault);
                    control.Text = date;
                }
                else if (parameter.DefaultValues.Count > 0)
                {
                    CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.Values[0];
                    control.Text = value.ComputeText();
                }
			}

			return control;
		}

		private Control CreateCurrencyControl(CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter, bool prefill)
		{
            CurrencyTextBox control = new CurrencyTextBox();
			// Formatting is fixed to dollars with a period decimal, regardless of locale.
			// ConvertTextToValue strips only the $ sign, so $1,234.50 is parsed as 1,234.50 under
			// the current culture.
			control.Text = "$0.00";
            control.ClipMode = CurrencyClipModes.ExcludeFormatting;
            control.CurrencyDecimalDigits = 2;
            control.CurrencyDecimalSeparator = ".";
            control.CurrencyGroupSeparator = ",";
            control.CurrencyNegativePattern = 1;
            control.CurrencyNumberDigits = 27;
            control.CurrencyPositivePattern = 0;
            control.CurrencySymbol = "$";
            control.ForeColor = System.Drawing.Color.Black;
            control.NegativeColor = System.Drawing.Color.Red;
            control.NegativeSign = "-";
            control.PositiveColor = System.Drawing.Color.Black;
            if( prefill )
            {
                if (parameter.CurrentValues.Count > 0)
                {
                    CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.CurrentValues[0];
                    control.Text = value.ComputeText();
                }
                else if (parameter.DefaultValues.Count > 0)
                {
                    CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.Values[0];
                    control.Text = value.ComputeText();
                }
            }

			return control;
		}

		/// <summary>
		/// Creates a NumberCtrl with the specified parameter field.
		/// </summary>
		/// <param name="parameter">The parameter field to create the NumberCtrl from.</param>
		/// <returns>Returns a NumberCtrl object.</returns>
		private Control CreateNumberControl(CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter, bool prefill)
		{
            Syncfusion.Windows.Forms.Tools.NumericTextBox control = new NumericTextBox();
            // Two decimal places. An empty NullString lets the box be left blank.
            control.NumberDecimalDigits = 2;
            control.NullString = "";
			if( prefill )
			{
                if (parameter.CurrentValues.Count > 0)
                {
                    CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.CurrentValues[0];
                    control.Text = value.ComputeText();
                }
                else if (parameter.DefaultValues.Count > 0)
                {
                    CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.Values[0];
                    control.Text = value.ComputeText();
                }
			}

            return control;
		}

		private Control CreateTimeControl(CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter, bool prefill)
		{
            Syncfusion.Windows.Forms.Tools.MaskedEditBox control = new Syncfusion.Windows.Forms.Tools.MaskedEditBox();
            control.TimeSeparator = ':';
            // Literals are kept, so Text reads like 13:05:00, which is what ConvertTextToValue
            // passes to DateTime.Parse.
            control.Mask = "##:##:##";
            control.ClipMode = ClipModes.IncludeLiterals;
			if( prefill )
			{
                if (parameter.CurrentValues.Count > 0)
                {
                    CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.CurrentValues[0];
                    string time = value.DisplayText(CeLocale.ceLocaleUserDefault);
                    DateTime dt = DateTime.Parse(time);
                    // Reformatted to 24-hour time to fit the mask. For example, 1:05:00 PM becomes
                    // 13:05:00.
                    control.Text = dt.ToString("HH:mm:ss");
                }
                else if (parameter.DefaultValues.Count > 0)
                {
                    CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.Values[0];
                    control.Text = value.ComputeText();
                }
			}

			return control;
		}

        /// <summary>
        /// Creates a ComboBoxCtrl (or other control) with the specified parameter field.
        /// </summary>
        /// <param name="parameter">The parameter field to create the ComboBoxCtrl from.</param>
        /// <returns>Returns a ComboBoxCtrl or other control.</returns>
		private Control CreateComboBox( CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField parameter, bool prefill )
        {
            // Check for cascading parameter
            CrystalDecisions.ReportAppServer.DataDefModel.ISCRDBField dbField = parameter.BrowseField as CrystalDecisions.ReportAppServer.DataDefModel.ISCRDBField;

            Syncfusion.Windows.Forms.Tools.MaskedEditBox maskedEditControl = new Syncfusion.Windows.Forms.Tools.MaskedEditBox();

            if (parameter.EditMask != null)
            {
                maskedEditControl.Mask = parameter.EditMask;
            }

            maskedEditControl.ValidationError += new ValidationErrorEventHandler(maskedEditControl_ValidationError);

            // Don't want to make cascading parameter into a combobox, so we need
            // to check for this specific case.  Cascading is a one to one relationship
            // between parameter and fields.
            if (parameter.DefaultValues.Count <= 1 && dbField == null)
            {
                if (prefill)
                {
                    if (parameter.CurrentValues.Count > 0)
                    {
                        CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.CurrentValues[0];
                        maskedEditControl.Text = value.DisplayText(CeLocale.ceLocaleUserDefault);
                    }
                    else if (parameter.DefaultValues.Count > 0)
                    {
                        CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.Values[0];
                        maskedEditControl.Text = value.DisplayText(CeLocale.ceLocaleUserDefault);
                    }
                }
                return maskedEditControl;
            }
            else
            {
                ComboBox cmbResult = new ComboBox();
                // Free typing is allowed only when custom values are permitted. Otherwise the user
                // must pick from the list.
                if (parameter.AllowCustomCurrentValues == true)
                    cmbResult.DropDownStyle = ComboBoxStyle.DropDown;
                else
                    cmbResult.DropDownStyle = ComboBoxStyle.DropDownList;

                cmbResult.BeginUpdate();
                // A browse-field parameter with one default or none reaches this point and gets an
                // empty list.
                if (parameter.DefaultValues.Count > 1)
                {
                    foreach (Value value in parameter.DefaultValues)
                        cmbResult.Items.Add(value.DisplayText(CeLocale.ceLocaleUserDefault));
                }

                cmbResult.EndUpdate();

                // The combo box is prefilled only from the current value, never from defaults.
                if (prefill && parameter.CurrentValues.Count > 0)
                {
                    CrystalDecisions.ReportAppServer.DataDefModel.ISCRValue value = parameter.CurrentValues[0];
                    cmbResult.Text = value.DisplayText(CeLocale.ceLocaleUserDefault);
                }
                return cmbResult;
            }
        }

        /// <summary>
        /// Parse failures become a ReportException naming the text and the type. Parsing uses the
        /// current culture. An unlisted type returns null, which PersistParameterControl treats as
        /// leaving the value unchanged.
        /// </summary>
        private object ConvertTextToValue(string text, ValueType valueType)
        {
            object value;
            try
            {
                switch (valueType)
                {
                    case ValueType.Boolean:
                        value = Boolean.Parse(text);
                        break;
                    case ValueType.Currency:
                        // Only the symbol is removed. Group separators are left for double.Parse.
                        text = text.Replace("$", "");
                        value = double.Parse(text);
                        break;
                    case ValueType.Date:
                        value = DateTime.Parse(text);
                        break;
                    case ValueType.DateTime:
                        value = DateTime.Parse(text);
                        break;
                    case ValueType.Number:
                        value = double.Parse(text);
                        break;
                    case ValueType.String:
                        value = text;
                        break;
                    case ValueType.Time:
                        // Time text parses to a full DateTime carrying today's date.
                        value = DateTime.Parse(text);
                        break;
                    default:
                        value = null;
                        break;
                }
            }
            catch (Exception)
            {
                throw new ReportException(string.Format("Value {0} is not valid for value type {1}.", text, Enum.Format(typeof(ValueType), valueType, "F")));
            }
            return value;
        }

        /// <summary>
        /// Shared by every masked edit box and shows only a fixed message.
        /// </summary>
        void maskedEditControl_ValidationError(object sender, ValidationErrorArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Invalid input"); 
        }

		#endregion
	}
}
