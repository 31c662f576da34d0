/*
 * Checks host-backed helpers: unit conversion of distances and angles, walking the host's system
 * variables, and mapping between device-independent and pixel coordinates by screen DPI. Tests
 * that change shared host state, such as the current layer and the DPI values, put it back in
 * finally blocks. Later tests depend on those defaults.
 */
using System;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Xunit;
using App = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Tests
{
    public class RestTests
    {
        [Fact]
        public void ValuesConvertToTheHostsUnitsAndBack()
        {
            Assert.Equal("12.5000", Converter.DistanceToString(12.5));
            Assert.Equal(12.5, Converter.StringToDistance("12.5000"));
            // 0.5 radians is about 28.6 degrees, so the host's current angle settings format it as
            // whole degrees, "29".
            Assert.Equal("29", Converter.AngleToString(0.5));
            Assert.Equal(29 * Math.PI / 180, Converter.StringToAngle("29"), 12);
            Assert.Equal("0.5000r", Converter.RawAngleToString(0.5, AngularUnitFormat.Radians, 4));
            Assert.Equal(0.5, Converter.StringToRawAngle("0.5r", AngularUnitFormat.Current));
            // Text that cannot be parsed throws the runtime exception carrying InvalidInput, not a
            // framework parse exception.
            var error = Assert.Throws<Runtime.Exception>(() => Converter.StringToDistance("abc"));
            Assert.Equal(ErrorStatus.InvalidInput, error.ErrorStatus);
        }

        [Fact]
        public void TheEnumeratorWalksTheHostsSystemVariables()
        {
            GcEditor.SetVar("CLAYER", "Doors");
            var seen = new Dictionary<string, string>();
            try
            {
                using (var variables = new SystemVariableEnumerator())
                {
                    // Reading Current before the first MoveNext throws.
                    Assert.Throws<InvalidOperationException>(() => variables.Current);
                    while (variables.MoveNext())
                        seen.Add(variables.Current.Key, variables.Current.Value);
                    variables.Reset();
                    Assert.True(variables.MoveNext());
                    // Reset starts the walk over, and AUNITS comes back first again.
                    Assert.Equal("AUNITS", variables.Current.Key);
                }
            }
            finally
            {
                GcEditor.SetVar("CLAYER", "0");
            }
            Assert.Equal("Doors", seen["CLAYER"]);
            Assert.Equal(GcEditor.s_sysVars.Count, seen.Count);
        }

        /// <summary>
        /// The subclass exists only to reach the Application's protected static coordinate
        /// converters.
        /// </summary>
        private sealed class Screen : App
        {
            public static App.POINT ToPixels(System.Windows.Point point) => ConvertToPixelCoords(point);
            public static System.Windows.Point FromPixels(App.POINT point) => ConvertToDeviceIndependentCoords(point);
        }

        [Fact]
        public unsafe void PixelCoordinatesFollowTheScreenResolution()
        {
            HostScreen.DpiX = 144;
            HostScreen.DpiY = 192;
            try
            {
                App.POINT pixels = Screen.ToPixels(new System.Windows.Point(10.5, 3));
                // x scales by 144/96 = 1.5, so 10.5 becomes 15.75 and is cut to 15. y scales by
                // 192/96 = 2, so 3 becomes 6.
                Assert.Equal(15, pixels.x);
                Assert.Equal(6, pixels.y);
                // Going back, 15 × 96/144 = 10, so the lost fraction does not return.
                Assert.Equal(new System.Windows.Point(10, 3), Screen.FromPixels(pixels));
            }
            finally
            {
                HostScreen.DpiX = HostScreen.DpiY = 96;
            }
            var window = new Windows.WindowOnHandle((HWND__*)0x1234);
            Assert.Equal((IntPtr)0x1234, window.Handle);
        }
    }
}
