/*
 * Extension methods turn optional text settings into booleans, integers, bytes and GdPicture
 * colors, falling back to a fixed or caller-given value when the text is null, empty or
 * unrecognised.
 */
using GdPicture14.Imaging;

namespace Welsavex.GdPictureWrapper.Utilities
{
    public static class StringExtensions
    {
        /// <summary>
        /// Only "false" in any letter case gives false; null, empty and any other text such as "no"
        /// or "0" give true.
        /// </summary>
        public static bool ParseBooleanDefaultTrue(this string parameter)
        {
            return !(!string.IsNullOrEmpty(parameter) && parameter.ToLower() == @"false");
        }

        /// <summary>
        /// Only "true" in any letter case gives true; every other input, including null, gives
        /// false.
        /// </summary>
        public static bool ParseBooleanDefaultFalse(this string parameter)
        {
            return !string.IsNullOrEmpty(parameter) && parameter.ToLower() == @"true";
        }

        /// <summary>
        /// A value that fails int.TryParse, such as "abc" or one beyond the int range, returns
        /// defaultValue instead of throwing.
        /// </summary>
        public static int ParseIntWithDefault(this string parameter, int defaultValue)
        {
            return !string.IsNullOrEmpty(parameter) && int.TryParse(parameter, out var result) ? result : defaultValue;
        }

        /// <summary>
        /// The byte range is 0 to 255, so "300" or "-1" fails byte.TryParse and returns
        /// defaultValue.
        /// </summary>
        public static byte ParseByteWithDefault(this string parameter, byte defaultValue)
        {
            return !string.IsNullOrEmpty(parameter) && byte.TryParse(parameter, out var result) ? result : defaultValue;
        }


        /// <summary>
        /// Names are matched case-insensitively against sixteen colors; null, empty or unlisted
        /// text, including the spelling "grey", gives Black, which is also how "black" itself
        /// resolves.
        /// </summary>
        internal static GdPictureColor ParseGdPictureColor(this string parameter)
        {
            if (string.IsNullOrEmpty(parameter))
            {
                return GdPictureColor.Black;
            }

            switch (parameter.ToLower())
            {
                case "transparent":
                    return GdPictureColor.Transparent;
                case "red":
                    return GdPictureColor.Red;
                case "white":
                    return GdPictureColor.White;
                case "yellow":
                    return GdPictureColor.Yellow;
                case "navy":
                    return GdPictureColor.Navy;
                case "gray":
                    return GdPictureColor.Gray;
                case "olive":
                    return GdPictureColor.Olive;
                case "silver":
                    return GdPictureColor.Silver;
                case "teal":
                    return GdPictureColor.Teal;
                case "lime":
                    return GdPictureColor.Lime;
                case "aqua":
                    return GdPictureColor.Aqua;
                case "blue":
                    return GdPictureColor.Blue;
                case "fuchsia":
                    return GdPictureColor.Fuchsia;
                case "green":
                    return GdPictureColor.Green;
                case "maroon":
                    return GdPictureColor.Maroon;
                case "purple":
                    return GdPictureColor.Purple;
                default:
                    return GdPictureColor.Black;
            }
        }
    }
}
