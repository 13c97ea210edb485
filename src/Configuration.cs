/*
 * Holds the MIDI output settings (device, channel, and the controller numbers for X, Y and
 * pressure) and round-trips them through an XML file. The file-path constructor zeroes the values
 * and then loads them. SaveConfiguration writes one child element per value under a
 * MidiStylusSettings root. LoadConfiguration reads the same element names back, treating any
 * absent element as 0.
 */
using System;
using System.Xml.Linq;

namespace MidiStylusLibrary
{
    public class Configuration
    {
        private int _deviceNumber;
        private int _xControlNumber;
        private int _yControlNumber;
        private int _pressureControlNumber;
        private int _channelNumber;

        public Configuration() { }

        public Configuration(string filePath)
        {
            // ChannelNumber is not set here, so it keeps its default of 0 unless the file supplies
            // MIDIChannel.
            DeviceNumber = 0;
            PressureControlNumber = 0;
            XControlNumber = 0;
            YControlNumber = 0;
            LoadConfiguration(filePath);
        }

        public int DeviceNumber { get { return _deviceNumber; } set { _deviceNumber = value; } }

        public int XControlNumber { get { return _xControlNumber; } set { _xControlNumber = value; } }

        public int YControlNumber { get { return _yControlNumber; } set { _yControlNumber = value; } }

        public int PressureControlNumber { get { return _pressureControlNumber; } set { _pressureControlNumber = value; } }

        public int ChannelNumber { get { return _channelNumber; } set { _channelNumber = value; } }

        public void SaveConfiguration(string filePath)
        {
            try
            {
                // These element names must match the ones LoadConfiguration reads; the channel is
                // stored as MIDIChannel, not ChannelNumber.
                XElement xElement = new XElement("MidiStylusSettings",
                        new XElement("MIDIChannel", ChannelNumber.ToString()),
                        new XElement("DeviceNumber", DeviceNumber.ToString()),
                        new XElement("XControlNumber", XControlNumber.ToString()),
                        new XElement("YControlNumber", YControlNumber.ToString()),
                        new XElement("PressureControlNumber", PressureControlNumber.ToString()));
                xElement.Save(filePath);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void LoadConfiguration(string filePath)
        {
            try
            {
                // A missing file or malformed XML throws here, and the catch passes it on to the
                // caller.
                XElement xElement = XElement.Load(filePath);
                // The (int?) cast gives null for a missing element, so it becomes 0. Non-numeric
                // text makes the cast throw, so the later properties are then left unchanged while
                // the earlier ones keep their new values.
                DeviceNumber = ExtensionMethods.ToInteger32((int?)xElement.Element("DeviceNumber") ?? 0);
                XControlNumber = ExtensionMethods.ToInteger32((int?)xElement.Element("XControlNumber") ?? 0);
                YControlNumber = ExtensionMethods.ToInteger32((int?)xElement.Element("YControlNumber") ?? 0);
                PressureControlNumber = ExtensionMethods.ToInteger32((int?)xElement.Element("PressureControlNumber") ?? 0);
                ChannelNumber = ExtensionMethods.ToInteger32((int?)xElement.Element("MIDIChannel") ?? 0);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
    }

}
