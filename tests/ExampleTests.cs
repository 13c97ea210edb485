/*
 * Runs the example's Main end to end on three input lines, one of them blank, and checks both the
 * SimpleStylus console text and the MIDI messages written to the log file.
 */
using System;
using System.IO;
using Xunit;

namespace MidiStylusLibrary.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void EachPacketIsSentAsThreeControlChanges()
        {
            string settings = Path.GetTempFileName();
            new Configuration { ChannelNumber = 1, DeviceNumber = 0, XControlNumber = 16, YControlNumber = 17, PressureControlNumber = 7 }
                .SaveConfiguration(settings);
            TextReader input = Console.In;
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Main skips the blank middle line, so only two packets reach the plugins and six
            // control changes are logged.
            Console.SetIn(new StringReader("2540 2540 200\n\n5080 3810\n"));
            Console.SetOut(output);
            // The log is created before Main runs, so the device's messages land in a file this
            // test can read.
            using (MidiOutLog log = new MidiOutLog())
            {
                try
                {
                    MidiStylusExample.Program.Main(new[] { settings });
                }
                finally
                {
                    // Restored in finally so that a throwing Main does not leave later tests
                    // reading this input or writing into this buffer.
                    Console.SetIn(input);
                    Console.SetOut(console);
                }

                // Each log line holds status, control and value in hex: B0 is control change on
                // channel 1, and 0x26 is 38, from 192 pixels scaled as 192 × 127 / 640 = 38.1.
                Assert.Equal(new[] { "Stylus Down", "Number of Packets: 2", "Properties per packet: 2", "Packet: X 5080/ Y 3810", "Stylus Up" },
                    output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));

                // At 96 DPI, 2540 HIMETRIC is 96 pixels: 19 of 127 across 640, 25 of 127 down 480;
                // the second packet has no pressure and keeps the first one's 200 (24 of 127).
                Assert.Equal(new[] { "B0 10 13", "B0 11 19", "B0 07 18", "B0 10 26", "B0 11 26", "B0 07 18" }, log.Lines());
            }
        }
    }
}
