/*
 * Offers one-argument shortcuts for converting distances and angles to and from strings. Each
 * shortcut forwards to the matching wider overload, passing DistanceUnitFormat.Current or
 * AngularUnitFormat.Current. The to-string shortcuts also pass -1 as the final argument, so
 * results follow whatever format is current at the moment of the call.
 */
using InteropServices = System.Runtime.InteropServices;

using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Runtime
{
  sealed public partial class Converter
  {
    private Converter( )
    {
    }
    
    static public string DistanceToString(double value)
    {
      return DistanceToString(value, DistanceUnitFormat.Current, -1);
    }
    
    static public double StringToDistance(string value)
    {
      return StringToDistance(value, DistanceUnitFormat.Current);
    }
    
    static public string AngleToString(double value)
    {
      return AngleToString(value, AngularUnitFormat.Current, -1);
    }
    
    static public double StringToAngle(string value)
    {
      return StringToAngle(value, AngularUnitFormat.Current);
    }
    
    static public string RawAngleToString(double value)
    {
      return RawAngleToString(value, AngularUnitFormat.Current, -1);
    }
    
    static public double StringToRawAngle(string value)
    {
      return StringToRawAngle(value, AngularUnitFormat.Current);
    }
  }
}
