/*
 * Feeds SimpleStylus one stylus-down, one two-packet notification and a stylus-up, capturing the
 * console to check what it prints.
 */
using System;
using System.IO;
using Microsoft.StylusInput;
using Microsoft.StylusInput.PluginData;
using Xunit;

// Tests capture the console and point MIDI_OUT_LOG at files of their own: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MidiStylusLibrary.Tests
{
    public class SimpleStylusTests
    {
        [Fact]
        public void PrintsDownTheFirstPacketAndUp()
        {
            RealTimeStylus host = new RealTimeStylus();
            SimpleStylus plugin = new SimpleStylus();
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                plugin.StylusDown(host, new StylusDownData(2, new[] { 2540, 5080 }));
                // Two packets of X and Y; only the first, 2540 and 5080, appears in the output, as
                // raw HIMETRIC values with no conversion to pixels.
                plugin.Packets(host, new PacketsData(2, new[] { 2540, 5080, 7620, 10160 }));
                plugin.StylusUp(host, new StylusUpData());
            }
            finally
            {
                // Restored in finally so that a failing plugin call does not leave the console
                // redirected for later tests.
                Console.SetOut(console);
            }

            Assert.Equal(new[] { "Stylus Down", "Packet: X 2540/ Y 5080", "Stylus Up" },
                output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
