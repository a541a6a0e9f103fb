// Stand-in for Syncfusion Essential Studio's Windows Forms tools (Syncfusion.Windows.Forms.Tools): the
// currency, number and masked edit boxes, built on the Windows Forms text boxes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum CurrencyClipModes
    {
        ExcludeFormatting,
        IncludeFormatting
    }

    public enum ClipModes
    {
        ExcludeLiterals,
        IncludeLiterals
    }

    public delegate void ValidationErrorEventHandler(object sender, ValidationErrorArgs e);

    public class ValidationErrorArgs : EventArgs
    {
        public ValidationErrorArgs(string invalidText)
        {
            InvalidText = invalidText;
        }

        public string InvalidText { get; private set; }
    }

    /// <summary>A text box that shows its amount in a currency format when it is left.</summary>
    public class CurrencyTextBox : TextBox
    {
        /// <summary>Whether copying to the clipboard keeps the currency formatting.</summary>
        public CurrencyClipModes ClipMode { get; set; }
        public int CurrencyDecimalDigits { get; set; }
        public string CurrencyDecimalSeparator { get; set; }
        public string CurrencyGroupSeparator { get; set; }
        public int CurrencyNegativePattern { get; set; }
        public int CurrencyNumberDigits { get; set; }
        public int CurrencyPositivePattern { get; set; }
        public string CurrencySymbol { get; set; }
        public Color NegativeColor { get; set; }
        public string NegativeSign { get; set; }
        public Color PositiveColor { get; set; }

        protected override void OnValidated(EventArgs e)
        {
            var format = new NumberFormatInfo { CurrencyDecimalDigits = CurrencyDecimalDigits, CurrencyDecimalSeparator = CurrencyDecimalSeparator, CurrencyGroupSeparator = CurrencyGroupSeparator, CurrencyNegativePattern = CurrencyNegativePattern, CurrencyPositivePattern = CurrencyPositivePattern, CurrencySymbol = CurrencySymbol, NegativeSign = NegativeSign };
            decimal amount;
            if (decimal.TryParse(Text, NumberStyles.Currency, format, out amount))
            {
                Text = amount.ToString("C", format);
                ForeColor = amount < 0 ? NegativeColor : PositiveColor;
            }
            base.OnValidated(e);
        }
    }

    /// <summary>A text box that shows its number with NumberDecimalDigits decimals when it is left.</summary>
    public class NumericTextBox : TextBox
    {
        public int NumberDecimalDigits { get; set; }
        /// <summary>The text shown when there is no number.</summary>
        public string NullString { get; set; }

        protected override void OnValidated(EventArgs e)
        {
            double number;
            if (Text.Trim().Length == 0)
                Text = NullString;
            else if (double.TryParse(Text, out number))
                Text = number.ToString("N" + NumberDecimalDigits);
            base.OnValidated(e);
        }
    }

    /// <summary>A text box that takes only text fitting its mask; ':' in the mask stands for TimeSeparator.</summary>
    public class MaskedEditBox : MaskedTextBox
    {
        char _timeSeparator = ':';

        public char TimeSeparator { get { return _timeSeparator; } set { _timeSeparator = value; } }
        public new string Mask { get { return base.Mask; } set { base.Mask = value.Replace(":", "\\" + _timeSeparator); } }
        /// <summary>Whether Text keeps the mask's literals.</summary>
        public ClipModes ClipMode
        {
            get { return TextMaskFormat == MaskFormat.IncludeLiterals ? ClipModes.IncludeLiterals : ClipModes.ExcludeLiterals; }
            set { TextMaskFormat = value == ClipModes.IncludeLiterals ? MaskFormat.IncludeLiterals : MaskFormat.ExcludePromptAndLiterals; }
        }

        public event ValidationErrorEventHandler ValidationError;

        protected override void OnValidating(CancelEventArgs e)
        {
            if (!MaskCompleted && ValidationError != null)
                ValidationError(this, new ValidationErrorArgs(Text));
            base.OnValidating(e);
        }
    }
}
