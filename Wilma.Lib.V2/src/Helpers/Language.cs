/*
 * Pairs a Languages enum value with its display text, exposing the enum name and its integer
 * value; ToString and StringProp both return the display text.
 */
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Helpers;

public class Language
{
        public string DisplayText { get; set; }
        public string CodeName { get; set; }
        public int IntProp { get; set; }
        public string StringProp => DisplayText;

        public Language(Languages lang, string display_text)
        {
            DisplayText = display_text;
            CodeName = lang.ToString();
            IntProp = (int)lang;
        }

        public override string ToString()
        {
            return DisplayText;
        }
    }
