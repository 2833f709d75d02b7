/*
 * Turns palette and style names, given as text, into ScottPlot palette and style objects. Names
 * are compared exactly, case included, and any name that is not listed gives a fixed default
 * instead of an error.
 */
using ScottPlot;
using ScottPlot.Styles;

namespace CyvoZo
{
    /// <summary>
    /// Holds only static lookups with no state, so calls need no setup and can come in any order.
    /// </summary>
    public static class TGetType
    {
        /// <summary>
        /// Returns the palette whose name matches exactly; null, empty or unknown names, such as
        /// "frost" in lower case, return Category20, the same as "Category20" itself.
        /// </summary>
        public static IPalette getPalette(string palette)
        {
            // Each branch compares with ==, so a name with a trailing space, such as "Nord ",
            // misses every branch.
            if (palette == "Frost")
                return Palette.Frost;
            else if (palette == "Redness")
                return Palette.Redness;
            else if (palette == "PolarNight")
                return Palette.PolarNight;
            else if (palette == "OneHalfDark")
                return Palette.OneHalfDark;
            else if (palette == "OneHalf")
                return Palette.OneHalf;
            else if (palette == "Nord")
                return Palette.Nord;
            else if (palette == "Nero")
                return Palette.Nero;
            else if (palette == "Microcharts")
                return Palette.Microcharts;
            else if (palette == "SnowStorm")
                return Palette.SnowStorm;
            else if (palette == "Tsitsulin")
                return Palette.Tsitsulin;
            else if (palette == "Dark")
                return Palette.Dark;
            else if (palette == "ColorblindFriendly")
                return Palette.ColorblindFriendly;
            else if (palette == "Category20")
                return Palette.Category20;
            else if (palette == "Category10")
                return Palette.Category10;
            else if (palette == "Aurora")
                return Palette.Aurora;
            else if (palette == "Amber")
                return Palette.Amber;
            else return Palette.Category20;
        }
        /// <summary>
        /// Returns the style whose name matches exactly; "Default" and every unmatched name, null
        /// included, both give Style.Default.
        /// </summary>
        public static IStyle getStyle(string style)
        {
            // The checks run in order and the first match wins; a new name needs its own branch
            // before the final else.
            if (style == "Black")
                return Style.Black;
            else if (style == "Blue1")
                return Style.Blue1;
            else if (style == "Blue2")
                return Style.Blue2;
            else if (style == "Blue3")
                return Style.Blue3;
            else if (style == "Burgundy")
                return Style.Burgundy;
            else if (style == "Control")
                return Style.Control;
            else if (style == "Default")
                return Style.Default;
            else if (style == "Gray1")
                return Style.Gray1;
            else if (style == "Gray2")
                return Style.Gray2;
            else if (style == "Hazel")
                return Style.Hazel;
            else if (style == "Light1")
                return Style.Light1;
            else if (style == "Light2")
                return Style.Light2;
            else if (style == "Monospace")
                return Style.Monospace;
            else if (style == "Pink")
                return Style.Pink;
            else if (style == "Seaborn")
                return Style.Seaborn;
            else return Style.Default;
        }
    }
}
