/*
 * Checks three things through settings files on disk: Configuration reads back what
 * SaveConfiguration writes, a missing element reads as 0, and a non-integer element throws
 * FormatException.
 */
using System;
using System.IO;
using Xunit;

namespace MidiStylusLibrary.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Writes the XML to a fresh temporary file so hand-written settings can be fed to the
        /// loading constructor.
        /// </summary>
        private static Configuration LoadText(string xml)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, xml);
            return new Configuration(path);
        }

        [Fact]
        public void SavedSettingsLoadBack()
        {
            string path = Path.GetTempFileName();
            Configuration saved = new Configuration { ChannelNumber = 2, DeviceNumber = 1, XControlNumber = 16, YControlNumber = 17, PressureControlNumber = 7 };
            saved.SaveConfiguration(path);

            Configuration loaded = new Configuration(path);

            Assert.Equal(new[] { 2, 1, 16, 17, 7 },
                new[] { loaded.ChannelNumber, loaded.DeviceNumber, loaded.XControlNumber, loaded.YControlNumber, loaded.PressureControlNumber });
        }

        [Fact]
        public void MissingElementGivesZero()
        {
            // Only MIDIChannel is present, so the absent X control number must come back as 0.
            Configuration loaded = LoadText("<MidiStylusSettings><MIDIChannel>3</MIDIChannel></MidiStylusSettings>");

            Assert.Equal(3, loaded.ChannelNumber);
            Assert.Equal(0, loaded.XControlNumber);
        }

        [Fact]
        public void NonIntegerElementThrows()
        {
            // The ToInteger32 extension gives 0 for bad text, but loading a setting lets
            // FormatException escape.
            Assert.Throws<FormatException>(() => LoadText("<MidiStylusSettings><DeviceNumber>one</DeviceNumber></MidiStylusSettings>"));
        }
    }
}
