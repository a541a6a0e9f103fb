// Stand-in for the maker's formatting service, the part the journals use: word changes for journal texts.
using Sage.Formatting;

namespace Sage.Business.ELNETIA
{
    public partial class FormattingService : IFormattingService
    {
        public enum Modifier
        {
            CapitalizeFirstLetter,
            Pluralize
        }

        public static string ModifyString(string text, Modifier modifier)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            switch (modifier)
            {
                case Modifier.CapitalizeFirstLetter:
                    return char.ToUpper(text[0]) + text.Substring(1);
                default:
                    string lower = text.ToLower();
                    if (lower.Length > 1 && lower.EndsWith("y") && "aeiou".IndexOf(lower[lower.Length - 2]) < 0)
                        return text.Substring(0, text.Length - 1) + "ies";
                    if (lower.EndsWith("s") || lower.EndsWith("x") || lower.EndsWith("ch") || lower.EndsWith("sh"))
                        return text + "es";
                    return text + "s";
            }
        }
    }
}
