// Stand-in for the native CAD program (the host): its conversions between numbers and the text of
// its unit formats. Distances: 1 scientific, 2 decimal, 3 engineering, 4 architectural,
// 5 fractional (feet and inches for 3 and 4, one drawing unit being an inch). Angles, in radians:
// 0 degrees, 1 degrees/minutes/seconds, 2 grads, 3 radians, 4 surveyor's bearings. A unit of -1
// takes the current one (LUNITS, AUNITS) and a precision of -1 the current one (LUPREC, AUPREC).
// The functions return RTNORM, or RTERROR for a unit they do not know or text they cannot read.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

internal partial class Module1
{
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    /// <summary>A distance as text.</summary>
    internal static unsafe int gcdbRToS(double value, int unit, int precision, char* result, ulong size)
    {
        unit = unit == -1 ? SysVar("LUNITS") : unit;
        precision = precision == -1 ? SysVar("LUPREC") : precision;
        string text = FormatDistance(value, unit, precision);
        if (text == null)
        {
            return RTERROR;
        }
        GcEdUserInput.Copy(text, result, size);
        return RTNORM;
    }

    /// <summary>An angle as text.</summary>
    internal static unsafe int gcdbAngToS(double value, int unit, int precision, char* result, ulong size)
    {
        unit = unit == -1 ? SysVar("AUNITS") : unit;
        precision = precision == -1 ? SysVar("AUPREC") : precision;
        string text = FormatAngle(value, unit, precision);
        if (text == null)
        {
            return RTERROR;
        }
        GcEdUserInput.Copy(text, result, size);
        return RTNORM;
    }

    /// <summary>An angle as text, measured from 0 counterclockwise whatever the drawing's settings.</summary>
    internal static unsafe int gcdbRawAngToS(double value, int unit, int precision, char* result, ulong size)
    {
        // gcdbAngToS in this stub never reads ANGBASE or ANGDIR, so this raw form gives the same
        // text. In the host, gcdbAngToS measures the angle from ANGBASE in the ANGDIR direction,
        // and only the raw form ignores them.
        return gcdbAngToS(value, unit, precision, result, size);
    }

    /// <summary>The distance a text gives: in any distance format, or in the one unit given.</summary>
    internal static unsafe int gcdbDisToF(char* text, int unit, double* result)
    {
        double? value = ParseDistance(new string(text).Trim());
        if (value == null)
        {
            return RTERROR;
        }
        *result = value.Value;
        return RTNORM;
    }

    /// <summary>The angle (radians) a text gives; a bare number is in the unit given.</summary>
    internal static unsafe int gcdbAngToF(char* text, int unit, double* result)
    {
        unit = unit == -1 ? SysVar("AUNITS") : unit;
        double? value = ParseAngle(new string(text).Trim(), unit);
        if (value == null)
        {
            return RTERROR;
        }
        *result = value.Value;
        return RTNORM;
    }

    private static int SysVar(string name) => int.Parse(GcEditor.s_sysVars[name], Invariant);

    private static string FormatDistance(double value, int unit, int precision)
    {
        string sign = value < 0 ? "-" : string.Empty;
        double magnitude = Math.Abs(value);
        switch (unit)
        {
            case 1:
                return value.ToString("0." + new string('0', precision) + "E+00", Invariant).Replace(".E", "E");
            case 2:
                return value.ToString("F" + precision, Invariant);
            case 3:
            {
                double inches = Math.Round(magnitude, precision);
                double feet = Math.Floor(inches / 12);
                return sign + feet.ToString(Invariant) + "'-" + (inches - feet * 12).ToString("F" + precision, Invariant) + "\"";
            }
            case 4:
            {
                int denominator = 1 << precision;
                long sixteenths = (long)Math.Round(magnitude * denominator);
                long feet = sixteenths / (12 * denominator);
                return sign + feet + "'-" + Fraction(sixteenths - feet * 12 * denominator, denominator) + "\"";
            }
            case 5:
            {
                int denominator = 1 << precision;
                return sign + Fraction((long)Math.Round(magnitude * denominator), denominator);
            }
            default:
                return null;
        }
    }

    /// <summary>units/denominator as "whole numerator/denominator", reduced; "whole" when exact.</summary>
    private static string Fraction(long units, int denominator)
    {
        long whole = units / denominator, numerator = units % denominator;
        if (numerator == 0)
        {
            return whole.ToString(Invariant);
        }
        while (numerator % 2 == 0)
        {
            numerator /= 2;
            denominator /= 2;
        }
        return whole + " " + numerator + "/" + denominator;
    }

    private static string FormatAngle(double radians, int unit, int precision)
    {
        double turn = 2 * Math.PI;
        radians = ((radians % turn) + turn) % turn;
        double degrees = radians * 180 / Math.PI;
        switch (unit)
        {
            case 0:
                return degrees.ToString("F" + precision, Invariant);
            case 1:
                return DegreesMinutesSeconds(degrees, precision);
            case 2:
                return (radians * 200 / Math.PI).ToString("F" + precision, Invariant) + "g";
            case 3:
                return radians.ToString("F" + precision, Invariant) + "r";
            case 4:
                string northSouth = degrees <= 180 ? "N" : "S";
                string eastWest = degrees <= 90 || degrees > 270 ? "E" : "W";
                double bearing = degrees <= 90 ? 90 - degrees : degrees <= 180 ? degrees - 90 : degrees <= 270 ? 270 - degrees : degrees - 270;
                return northSouth + " " + DegreesMinutesSeconds(bearing, precision) + " " + eastWest;
            default:
                return null;
        }
    }

    /// <summary>Precision 0 shows degrees, 1-2 minutes too, 3-4 seconds too, more decimals of seconds.</summary>
    private static string DegreesMinutesSeconds(double degrees, int precision)
    {
        int decimals = Math.Max(0, precision - 4);
        double seconds = Math.Round(degrees * 3600, decimals);
        if (precision == 0)
        {
            return Math.Round(degrees).ToString(Invariant) + "d";
        }
        if (precision <= 2)
        {
            double minutes = Math.Round(degrees * 60);
            return Math.Floor(minutes / 60).ToString(Invariant) + "d" + (minutes % 60).ToString(Invariant) + "'";
        }
        double wholeDegrees = Math.Floor(seconds / 3600);
        double wholeMinutes = Math.Floor((seconds - wholeDegrees * 3600) / 60);
        double rest = seconds - wholeDegrees * 3600 - wholeMinutes * 60;
        return wholeDegrees.ToString(Invariant) + "d" + wholeMinutes.ToString(Invariant) + "'" + rest.ToString("F" + decimals, Invariant) + "\"";
    }

    private static readonly Regex FeetInches = new Regex("^(-)?(\\d+(?:\\.\\d+)?)'(?:-?(\\d+(?:\\.\\d+)?)(?: (\\d+)/(\\d+))?\")?$");
    private static readonly Regex Fractional = new Regex("^(-)?(?:(\\d+) )?(\\d+)/(\\d+)$");
    private static readonly Regex Dms = new Regex("^(\\d+(?:\\.\\d+)?)d(?:(\\d+(?:\\.\\d+)?)')?(?:(\\d+(?:\\.\\d+)?)\")?$");
    private static readonly Regex Bearing = new Regex("^([NS]) (.+) ([EW])$");

    private static double? ParseDistance(string text)
    {
        if (double.TryParse(text, NumberStyles.Float, Invariant, out double number))
        {
            return number;
        }
        Match match = FeetInches.Match(text);
        if (match.Success)
        {
            double inches = Number(match.Groups[2]) * 12 + Number(match.Groups[3]);
            if (match.Groups[5].Success && Number(match.Groups[5]) != 0)
            {
                inches += Number(match.Groups[4]) / Number(match.Groups[5]);
            }
            return match.Groups[1].Success ? -inches : inches;
        }
        match = Fractional.Match(text);
        if (match.Success && Number(match.Groups[4]) != 0)
        {
            double value = Number(match.Groups[2]) + Number(match.Groups[3]) / Number(match.Groups[4]);
            return match.Groups[1].Success ? -value : value;
        }
        return null;
    }

    private static double? ParseAngle(string text, int unit)
    {
        double radiansPerDegree = Math.PI / 180;
        if (text.EndsWith("r") && double.TryParse(text.TrimEnd('r'), NumberStyles.Float, Invariant, out double radians))
        {
            return radians;
        }
        if (text.EndsWith("g") && double.TryParse(text.TrimEnd('g'), NumberStyles.Float, Invariant, out double grads))
        {
            return grads * Math.PI / 200;
        }
        Match bearing = Bearing.Match(text);
        Match match = Dms.Match(bearing.Success ? bearing.Groups[2].Value : text);
        if (match.Success)
        {
            double degrees = Number(match.Groups[1]) + Number(match.Groups[2]) / 60 + Number(match.Groups[3]) / 3600;
            if (bearing.Success)
            {
                // A bearing turns from north or south toward east or west: N-E and S-W turn clockwise.
                bool north = bearing.Groups[1].Value == "N";
                degrees = (north ? 90 : 270) + (north == (bearing.Groups[3].Value == "E") ? -degrees : degrees);
            }
            return degrees * radiansPerDegree;
        }
        if (double.TryParse(text, NumberStyles.Float, Invariant, out double number))
        {
            return unit == 3 ? number : unit == 2 ? number * Math.PI / 200 : number * radiansPerDegree;
        }
        return null;
    }

    private static double Number(Group group) => group.Success ? double.Parse(group.Value, Invariant) : 0;
}
