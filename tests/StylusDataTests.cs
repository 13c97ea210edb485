/*
 * Checks that StylusData turns HIMETRIC positions into pixels at the control's DPI and keeps the
 * pressure of the last whole packet, and that NormalizeValue scales into a range. The expected
 * pixel counts come from the same control's Graphics, so the tests hold at any screen DPI.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.StylusInput;
using Microsoft.StylusInput.PluginData;
using Xunit;

namespace MidiStylusLibrary.Tests
{
    public class StylusDataTests
    {
        private static readonly RealTimeStylus Host = new RealTimeStylus();

        [Fact]
        public void DownAndPacketsGivePixelsAndPressureOfTheLastWholePacket()
        {
            using (Control control = new Control())
            using (Graphics graphics = control.CreateGraphics())
            {
                StylusData stylus = new StylusData(control);

                // 2540 HIMETRIC is one inch, giving DpiX pixels, and 5080 is two inches of DpiY;
                // the third value is kept as pressure unchanged.
                stylus.StylusDown(Host, new StylusDownData(3, new[] { 2540, 5080, 300 }));
                Assert.Equal((int)graphics.DpiX, stylus.XValue);
                Assert.Equal((int)(graphics.DpiY * 2), stylus.YValue);
                Assert.Equal(300, stylus.Pressure);

                // Two whole packets and one value of a third, which is not read.
                stylus.Packets(Host, new PacketsData(3, new[] { 1270, 1270, 400, 7620, 2540, 500, 9999 }));
                // The last whole packet wins: 7620 is three inches, 2540 is one inch, and its
                // pressure of 500 replaces 300.
                Assert.Equal((int)(graphics.DpiX * 3), stylus.XValue);
                Assert.Equal((int)graphics.DpiY, stylus.YValue);
                Assert.Equal(500, stylus.Pressure);
            }
        }

        [Fact]
        public void PacketsOfTwoValuesKeepTheEarlierPressure()
        {
            using (Control control = new Control())
            using (Graphics graphics = control.CreateGraphics())
            {
                StylusData stylus = new StylusData(control);
                stylus.StylusDown(Host, new StylusDownData(3, new[] { 0, 0, 300 }));

                // A packet with two properties carries no pressure, so X moves to one inch while
                // the pressure stays at the 300 from stylus-down.
                stylus.Packets(Host, new PacketsData(2, new[] { 2540, 2540 }));

                Assert.Equal((int)graphics.DpiX, stylus.XValue);
                Assert.Equal(300, stylus.Pressure);
            }
        }

        [Fact]
        public void NormalizeValueScalesIntoTheRange()
        {
            // 320 × 127 / 640 = 63.5 is truncated to 63, and a zero range gives 0 rather than
            // dividing by zero.
            Assert.Equal(63, StylusData.NormalizeValue(320, 640, 127));
            Assert.Equal(0, StylusData.NormalizeValue(320, 0, 127));
        }
    }
}
