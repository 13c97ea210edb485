using System;
using System.IO;
using NAudio;
using Xunit;

namespace MidiStylusLibrary.Tests
{
    /// <summary>
    /// MidiDevice through the real NAudio and the stand-in device, which logs to MIDI_OUT_LOG.
    /// </summary>
    public class MidiDeviceTests : IDisposable
    {
        private readonly string _log = Path.GetTempFileName();

        public MidiDeviceTests()
        {
            Environment.SetEnvironmentVariable("MIDI_OUT_LOG", _log);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MIDI_OUT_LOG", null);
            File.Delete(_log);
        }

        [Fact]
        public void ControlChangeReachesTheDevice()
        {
            MidiDevice device = new MidiDevice(0);

            device.ControlChange(1, 7, 100);
            device.CloseMIDI();

            Assert.Equal(new[] { "B0 07 64" }, File.ReadAllLines(_log));
        }

        [Fact]
        public void OtherDeviceNumberThrows()
        {
            Assert.Throws<MmException>(() => new MidiDevice(1));
        }

        [Fact]
        public void ControlChangeAfterCloseSendsNothing()
        {
            MidiDevice device = new MidiDevice(0);
            device.CloseMIDI();

            device.ControlChange(1, 7, 100);

            Assert.Empty(File.ReadAllLines(_log));
        }
    }
}
