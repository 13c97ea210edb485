using System;
using System.IO;

namespace MidiStylusLibrary.Tests
{
    /// <summary>
    /// Points MIDI_OUT_LOG at a new file while it lives, so the stand-in device's messages can be read.
    /// </summary>
    public sealed class MidiOutLog : IDisposable
    {
        private readonly string _path = Path.GetTempFileName();

        public MidiOutLog()
        {
            Environment.SetEnvironmentVariable("MIDI_OUT_LOG", _path);
        }

        public string[] Lines()
        {
            return File.ReadAllLines(_path);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MIDI_OUT_LOG", null);
            File.Delete(_path);
        }
    }
}
