/*
 * Wraps an NAudio MIDI output port opened by device index and sends control-change messages
 * through it until CloseMIDI releases it.
 */
using System;
using NAudio.Midi;

namespace MidiStylusLibrary
{
    public class MidiDevice
    {
        private MidiOut _midiOut;

        public MidiDevice(int deviceNumber)
        {
            try
            {
                // An invalid device index throws, and the catch passes that to the caller.
                _midiOut = new MidiOut(deviceNumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ControlChange(int channel, int controlNumber, int value)
        {
            try
            {
                // ChangeControl takes controller, value, channel, which is a different order from
                // this method's parameters.
                MidiMessage result = MidiMessage.ChangeControl(controlNumber, value, channel);
                _midiOut.Send(result.RawData);
            }
            catch { }
        }

        public void CloseMIDI()
        {
            // Guards against a port that was never opened.
            if (_midiOut != null)
                _midiOut.Close();
        }
    }
}
