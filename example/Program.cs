/*
 * Turns text into stylus input: each non-empty line of standard input becomes one packet, the
 * first sent to both plugins as a stylus-down and the rest as packets. After each line, the X, Y
 * and pressure that StylusData holds go out as three MIDI control changes. The settings file named
 * by the single argument gives the device, channel and control numbers.
 */
using System;
using System.Windows.Forms;
using Microsoft.StylusInput;
using Microsoft.StylusInput.PluginData;
using MidiStylusLibrary;

namespace MidiStylusExample
{
    /// <summary>
    /// Plays the RealTimeStylus host: reads stylus packets from standard input, one a line (X and Y
    /// in HIMETRIC and an optional pressure), hands them to the plugins and sends the position and
    /// pressure as MIDI control changes.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Pressure range of the example's packets.
        /// </summary>
        private const int MaxPressure = 1023;

        /// <summary>
        /// MIDI control values are seven bits, so every value sent is scaled into 0 to 127.
        /// </summary>
        private const int MaxControlValue = 127;

        public static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: MidiStylusExample SETTINGS_FILE < packets");
                Environment.Exit(2);
            }

            Configuration config = new Configuration(args[0]);
            // In the tests, device number 1 makes this constructor throw MmException before any
            // input is read.
            MidiDevice device = new MidiDevice(config.DeviceNumber);
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(640, 480);
            // The form is never shown; its 640 by 480 client size is the range that X and Y are
            // normalized over below.
            StylusData stylusData = new StylusData(form);
            SimpleStylus simpleStylus = new SimpleStylus();
            RealTimeStylus host = new RealTimeStylus();

            bool stylusDown = false;
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] fields = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Blank lines give no fields, so they neither start a stroke nor send MIDI.
                if (fields.Length == 0)
                    continue;

                // All fields of a line form one packet whose property count is the field count, so
                // "2540 2540 200" is X, Y and pressure; per the tests, a non-integer field becomes
                // 0.
                int[] packet = new int[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                    packet[i] = fields[i].ToInteger32();

                // The flag is never reset, so only the first non-empty line is a stylus-down and
                // every later line counts as packets of the same stroke.
                if (!stylusDown)
                {
                    StylusDownData data = new StylusDownData(packet.Length, packet);
                    stylusData.StylusDown(host, data);
                    simpleStylus.StylusDown(host, data);
                    stylusDown = true;
                }
                else
                {
                    PacketsData data = new PacketsData(packet.Length, packet);
                    stylusData.Packets(host, data);
                    simpleStylus.Packets(host, data);
                }

                // Sent after every line; a line without pressure resends the pressure kept from
                // earlier, so 200 of 1023 gives 24.
                device.ControlChange(config.ChannelNumber, config.XControlNumber,
                    StylusData.NormalizeValue(stylusData.XValue, form.ClientSize.Width, MaxControlValue));
                device.ControlChange(config.ChannelNumber, config.YControlNumber,
                    StylusData.NormalizeValue(stylusData.YValue, form.ClientSize.Height, MaxControlValue));
                device.ControlChange(config.ChannelNumber, config.PressureControlNumber,
                    StylusData.NormalizeValue(stylusData.Pressure, MaxPressure, MaxControlValue));
            }

            StylusUpData up = new StylusUpData();
            stylusData.StylusUp(host, up);
            simpleStylus.StylusUp(host, up);
            device.CloseMIDI();
        }
    }
}
