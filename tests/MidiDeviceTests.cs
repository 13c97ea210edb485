/*
 * Sends or withholds one control change and reads the log file to see what reached device 0;
 * device number 1 must fail with NAudio's MmException.
 */
using System;
using NAudio;
using Xunit;

namespace MidiStylusLibrary.Tests
{
    /// <summary>
    /// MidiDevice through the real NAudio and the stand-in device.
    /// </summary>
    public class MidiDeviceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so every test gets
        /// its own empty log file.
        /// </summary>
        private readonly MidiOutLog _log = new MidiOutLog();

        public void Dispose()
        {
            _log.Dispose();
        }

        [Fact]
        public void ControlChangeReachesTheDevice()
        {
            MidiDevice device = new MidiDevice(0);

            device.ControlChange(1, 7, 100);
            device.CloseMIDI();

            // Channel 1, control 7 and value 100 are logged as B0 07 64, with the value in hex.
            Assert.Equal(new[] { "B0 07 64" }, _log.Lines());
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

            // After CloseMIDI the control change is dropped without throwing.
            Assert.Empty(_log.Lines());
        }
    }
}
