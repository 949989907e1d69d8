/*
 * The number rule of the settings dialog (frmMain.IsValidNumber): digits, optionally followed by
 * a point and more digits, as the values are stored for the CAD host ("2.5", "10", "0.25"). No
 * sign, comma, exponent or spaces. A null value throws, which IsValidNumber reports like a
 * rejected one. The limit of six decimals is the caller's own check.
 */
using System.Text.RegularExpressions;

namespace VVSDirectUI
{
    public static class Extensions
    {
        public static bool IsNumeric(this string value)
        {
            return Regex.IsMatch(value, @"^[0-9]\d*(\.\d+)?$");
        }
    }
}
