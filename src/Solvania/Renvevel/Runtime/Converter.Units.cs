using System;

namespace Solvania.Renvevel.Runtime
{
  /// <summary>Formats of distances, numbered as the host's; Current is the drawing's own (LUNITS).</summary>
  public enum DistanceUnitFormat
  {
    Current = -1,
    Scientific = 1,
    Decimal = 2,
    Engineering = 3,
    Architectural = 4,
    Fractional = 5,
  }

  /// <summary>Formats of angles, numbered as the host's; Current is the drawing's own (AUNITS).</summary>
  public enum AngularUnitFormat
  {
    Current = -1,
    Degrees = 0,
    DegreesMinutesSeconds = 1,
    Gradians = 2,
    Radians = 3,
    SurveyorUnits = 4,
  }

  /// <summary>
  /// Conversions through the host's unit formatting: a precision of -1 takes the drawing's own
  /// (LUPREC, AUPREC). Text the host cannot read, or a format it does not know, is an
  /// InvalidInput error.
  /// </summary>
  public sealed partial class Converter
  {
    public static unsafe string DistanceToString(double value, DistanceUnitFormat format, int precision)
    {
      var text = new TextBuffer();
      Check(Module1.FormatRealToString(value, (int)format, precision, &text));
      return new string((char*)&text);
    }

    public static unsafe double StringToDistance(string value, DistanceUnitFormat format)
    {
      double result;
      fixed (char* text = value)
      {
        Check(Module1.gcdbDisToF(text, (int)format, &result));
      }
      return result;
    }

    public static unsafe string AngleToString(double value, AngularUnitFormat format, int precision)
    {
      var text = new TextBuffer();
      Check(Module1.FormatAngleToString(value, (int)format, precision, &text));
      return new string((char*)&text);
    }

    public static unsafe double StringToAngle(string value, AngularUnitFormat format)
    {
      double result;
      fixed (char* text = value)
      {
        Check(Module1.gcdbAngToF(text, (int)format, &result));
      }
      return result;
    }

    /// <summary>An angle measured from 0 counterclockwise, whatever the drawing's angle settings.</summary>
    public static unsafe string RawAngleToString(double value, AngularUnitFormat format, int precision)
    {
      var text = new TextBuffer();
      Check(Module1.FormatRawAngleToString(value, (int)format, precision, &text));
      return new string((char*)&text);
    }

    public static double StringToRawAngle(string value, AngularUnitFormat format)
    {
      return StringToAngle(value, format);
    }

    private static void Check(int status)
    {
      if (status != Module1.RTNORM)
      {
        throw new Exception(ErrorStatus.InvalidInput);
      }
    }
  }
}
