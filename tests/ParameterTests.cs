/*
 * Drives report parameter prompting end to end. Each test writes parameter descriptions to a
 * temporary file, opens it as a report document, and generates the WinForms control for each
 * parameter. It then fills or reads the control and persists it back as the parameter's current
 * value. The checks cover which control each value type gets, preset values shown in the controls,
 * conversion of typed text, and conversion and range errors.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.ReportAppServer.ClientDoc;
using Sage.Business.Reporting;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace Tests
{
    public class ParameterTests
    {
        static Parameters Open(params string[] lines)
        {
            // The path is held as object because Open takes it by ref as object. The file is
            // deleted once the document has been opened.
            object path = Path.GetTempFileName();
            File.WriteAllLines((string)path, lines);
            var document = new ReportClientDocumentClass();
            document.Open(ref path, 0);
            File.Delete((string)path);
            // Wrapping the document in Report gives access to the Parameters collection these
            // tests work on.
            return new Report(document).Parameters;
        }

        [Fact]
        public void PromptSetsTypedValuesAsCurrentValues()
        {
            // Each line is name, value type, discrete or range, prompt, defaults and current
            // value. Customer has only a current value and Amount only a default, and each control
            // shows the one it has.
            Parameters parameters = Open("Customer|String|Discrete|Customer||Old|", "Amount|Number|Discrete|Amount|100||",
                "AsOf|Date|Discrete|As of|||", "Voided|Boolean|Discrete|Voided|||", "Period|Number|Range|Periods|||");
            var controls = new ParameterControl[5];
            var form = new Form();
            for (int i = 0; i < 5; i++)
                form.Controls.Add((controls[i] = parameters.GenerateParameterControl(i)).Control);
            form.Show();
            Assert.Equal("Old", controls[0].Control.Text);
            Assert.Equal("100", controls[1].Control.Text);
            controls[0].Control.Text = "Acme";
            controls[1].Control.Text = "250.5";
            ((DateTimePicker)controls[2].Control).Value = new DateTime(2024, 3, 15);
            ((CheckBox)controls[3].Control).Checked = true;
            var range = (RangeControl)controls[4].Control;
            range.GetStartControl().Text = "3";
            range.GetEndControl().Text = "6";
            // A control's value becomes the parameter's current value only once it is persisted,
            // so every control is persisted before the form closes.
            foreach (ParameterControl pc in controls)
                parameters.PersistParameterControl(pc);
            form.Close();

            Assert.Equal("Acme", parameters.GetParameterCurrentValue("Customer"));
            // Discrete current values come back as strings in the current culture: Amount as 250.5
            // in that culture's decimal form, and the date in long date form. The range bounds
            // come back as the doubles 3 and 6.
            Assert.Equal(250.5.ToString(), parameters.GetParameterCurrentValue("Amount"));
            Assert.Equal(new DateTime(2024, 3, 15).ToLongDateString(), parameters.GetParameterCurrentValue("AsOf"));
            Assert.Equal(true.ToString(), parameters.GetParameterCurrentValue("Voided"));
            object start, end;
            parameters.GetParameterCurrentRange("Period", out start, out end);
            Assert.Equal(new object[] { 3.0, 6.0 }, new[] { start, end });
        }

        [Fact]
        public void PresetValuesFillTheControlsAndPersistUnchanged()
        {
            Parameters parameters = Open("Flag|Boolean|Discrete|Flag|True||", "AsOf|Date|Discrete|As of||2025-01-31|",
                "At|Time|Discrete|At|08:30:00||", "Both|Boolean|Discrete|Both|True|False|", "Name|String|Discrete|Name|Acme||",
                "Until|Time|Discrete|Until||17:45:10|");
            var form = new Form();
            var controls = new ParameterControl[6];
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Controls are generated under en-US, a 12-hour culture. The previous culture is
            // restored in finally even if generation throws.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                for (int i = 0; i < 6; i++)
                    form.Controls.Add((controls[i] = parameters.GenerateParameterControl(i)).Control);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            form.Show();
            Assert.True(((CheckBox)controls[0].Control).Checked);
            Assert.Equal(new DateTime(2025, 1, 31), ((DateTimePicker)controls[1].Control).Value.Date);
            Assert.Equal("08:30:00", controls[2].Control.Text);
            // the current value, not the default; a lone default; a 12-hour culture's time in the 24-hour mask
            Assert.False(((CheckBox)controls[3].Control).Checked);
            Assert.Equal("Acme", controls[4].Control.Text);
            Assert.Equal("17:45:10", controls[5].Control.Text);
            foreach (ParameterControl pc in controls)
                parameters.PersistParameterControl(pc);
            form.Close();

            // Persisting controls nobody changed returns the preset values, the date again in long
            // date form.
            Assert.Equal("True", parameters.GetParameterCurrentValue("Flag"));
            Assert.Equal(new DateTime(2025, 1, 31).ToLongDateString(), parameters.GetParameterCurrentValue("AsOf"));
            Assert.Equal("08:30:00", parameters.GetParameterCurrentValue("At"));
        }

        [Theory]
        [InlineData("Boolean|Discrete||", typeof(CheckBox))]
        [InlineData("Currency|Discrete||", typeof(CurrencyTextBox))]
        [InlineData("Date|Discrete||", typeof(DateTimePicker))]
        [InlineData("DateTime|Discrete||", typeof(DateTimePicker))]
        [InlineData("Number|Discrete||", typeof(NumericTextBox))]
        [InlineData("Time|Discrete||", typeof(MaskedEditBox))]
        [InlineData("String|Discrete||", typeof(MaskedEditBox))]
        [InlineData("String|Discrete||A;B", typeof(ComboBox))]
        [InlineData("Date|Range||", typeof(RangeControl))]
        public void EachValueTypeGetsItsControl(string typeKindPromptDefaults, Type control)
        {
            // Appends an empty current value and the trailing field. Several semicolon-separated
            // defaults on a string give a drop-down instead of a masked box.
            Assert.IsType(control, Open("P|" + typeKindPromptDefaults + "||").GenerateParameterControl(0).Control);
        }

        [Fact]
        public void TextThatDoesNotConvertRaisesReportExceptionAndABlankRangeBoundIsOpen()
        {
            Parameters parameters = Open("Amount|Number|Discrete|Amount|||", "Period|Number|Range|Periods|||");
            ParameterControl amount = parameters.GenerateParameterControl(0);
            // Text that does not parse as a number throws ReportException and leaves the current
            // value null.
            amount.Control.Text = "ten";
            Assert.Throws<ReportException>(() => parameters.PersistParameterControl(amount));
            Assert.Null(parameters.GetParameterCurrentValue(0));
            ParameterControl period = parameters.GenerateParameterControl(1);
            var range = (RangeControl)period.Control;
            // A blank start bound is stored as null, leaving the lower end open. Blanking the end
            // bound as well throws ParameterException.
            range.GetStartControl().Text = "";
            range.GetEndControl().Text = "6";
            parameters.PersistParameterControl(period);
            object start, end;
            parameters.GetParameterCurrentRange(1, out start, out end);
            Assert.Equal(new object[] { null, 6.0 }, new[] { start, end });
            range.GetEndControl().Text = "";
            Assert.Throws<ParameterException>(() => parameters.PersistParameterControl(period));
        }
    }
}
