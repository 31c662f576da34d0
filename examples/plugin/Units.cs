// The sample plug-in's unit and system-variable commands.
using System;
using Solvania.Renvevel.Runtime;

namespace SamplePlugin
{
    public static class UnitCommands
    {
        [Command("UNITS")]
        public static void Units()
        {
            string distance = Converter.DistanceToString(12.5);
            string angle = Converter.AngleToString(0.5);
            Console.WriteLine("12.5 as a distance: " + distance + ", read back: " + Converter.StringToDistance(distance).ToString(System.Globalization.CultureInfo.InvariantCulture));
            Console.WriteLine("0.5 radians as an angle: " + angle + ", read back: " + Converter.StringToAngle(angle).ToString(System.Globalization.CultureInfo.InvariantCulture));
            Console.WriteLine("0.5 radians in radians: " + Converter.AngleToString(0.5, AngularUnitFormat.Radians, 2));
            try
            {
                Converter.StringToDistance("abc");
            }
            catch (Solvania.Renvevel.Runtime.Exception e)
            {
                Console.WriteLine("abc as a distance: " + e.ErrorStatus);
            }
        }

        [Command("SYSVARS")]
        public static void SysVars()
        {
            using (var variables = new SystemVariableEnumerator())
            {
                while (variables.MoveNext())
                {
                    Console.WriteLine(variables.Current.Key + " = " + variables.Current.Value);
                }
            }
        }
    }
}
