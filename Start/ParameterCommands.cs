/*
 * Builds the report's parameter prompt as a plain form and prints the values it leaves behind. The
 * report at args[1] is opened into a client document and wrapped in Report to get its Parameters.
 * One generated ParameterControl per parameter is laid out with its prompt label. The OK button's
 * click writes every control back into Parameters, and only then does the code read each
 * parameter's current value or range back out. With NAME=VALUE arguments, the form fills itself on
 * Shown and presses OK, so the command can run unattended.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CrystalDecisions.ReportAppServer.ClientDoc;
using Sage.Business.Reporting;

namespace Start
{
    public static partial class Program
    {
        static partial void AddParameterCommands(IDictionary<string, Action<string[]>> commands)
        {
            // report-parameters REPORT [NAME=VALUE ...]: the report's parameter prompt. Values given are typed
            // into the controls (a range as START..END, a Boolean as True/False, a date as 2024-01-31) and OK is pressed.
            commands["report-parameters"] = args =>
            {
                // Open takes the path by ref as object, so the string has to be boxed into a local
                // first.
                object path = args[1];
                var document = new ReportClientDocumentClass();
                document.Open(ref path, 0);
                Parameters parameters = new Report(document).Parameters;
                var controls = new List<ParameterControl>();
                var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };
                for (int i = 0; i < parameters.GetParameterCount(); i++)
                {
                    // Controls are added in parameter order, so controls[i] belongs to parameter i
                    // in this loop.
                    controls.Add(parameters.GenerateParameterControl(i));
                    table.Controls.Add(new Label { Text = parameters.GetParameterPrompt(i), AutoSize = true });
                    table.Controls.Add(controls[i].Control);
                }
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                // Parameters change only here, before the dialog closes with OK; closing the form
                // any other way skips persisting and returns early.
                ok.Click += delegate { foreach (ParameterControl pc in controls) parameters.PersistParameterControl(pc); };
                table.Controls.Add(ok);
                var form = new Form { Text = "Report parameters", AutoSize = true, AcceptButton = ok };
                form.Controls.Add(table);
                if (args.Length > 2)
                    form.Shown += delegate { TypeValues(parameters, controls, args); ok.PerformClick(); };
                // With ThrowException, a bad value typed in the Shown handler propagates out of
                // ShowDialog, and Main reports it with exit code 1 instead of WinForms showing its
                // own error dialog.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                for (int i = 0; i < parameters.GetParameterCount(); i++)
                {
                    object start, end;
                    // A discrete parameter prints one current value; any other kind is read as a
                    // start and end pair.
                    if (parameters.GetParameterType(i) == Parameters.ParameterType.Discrete)
                    {
                        Console.WriteLine("{0} = {1}", parameters.GetParameterName(i), parameters.GetParameterCurrentValue(i));
                        continue;
                    }
                    parameters.GetParameterCurrentRange(i, out start, out end);
                    Console.WriteLine("{0} = {1}..{2}", parameters.GetParameterName(i), start, end);
                }
            };
        }

        static void TypeValues(Parameters parameters, List<ParameterControl> controls, string[] args)
        {
            for (int a = 2; a < args.Length; a++)
            {
                // A count of 2 keeps any further '=' inside the value. An argument with no '='
                // makes nameValue[1] throw IndexOutOfRangeException.
                string[] nameValue = args[a].Split(new[] { '=' }, 2);
                // An unknown name makes Find return null, and .Control then throws
                // NullReferenceException.
                Control control = controls.Find(pc => parameters.GetParameterName(pc.Index) == nameValue[0]).Control;
                // For example, "Period=2024-01-01..2024-01-31" gives range {"2024-01-01",
                // "2024-01-31"}. A range control given no ".." throws on range[1].
                string[] range = nameValue[1].Split(new[] { ".." }, StringSplitOptions.None);
                if (control is RangeControl)
                {
                    Type(((RangeControl)control).GetStartControl(), range[0]);
                    Type(((RangeControl)control).GetEndControl(), range[1]);
                }
                else
                    Type(control, nameValue[1]);
            }
        }

        static void Type(Control control, string text)
        {
            // bool.Parse accepts True/False in any case. Dates are parsed invariantly, so
            // 2024-01-31 reads the same under every culture. Any other control gets the raw text.
            if (control is CheckBox)
                ((CheckBox)control).Checked = bool.Parse(text);
            else if (control is DateTimePicker)
                ((DateTimePicker)control).Value = DateTime.Parse(text, CultureInfo.InvariantCulture);
            else
                control.Text = text;
        }
    }
}
