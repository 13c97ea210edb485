using System;
using System.Drawing;
using Microsoft.StylusInput;
using Microsoft.StylusInput.PluginData;
using System.Windows.Forms;


namespace MidiStylusLibrary
{
    /// <summary>
    /// A Simple plugin that records the X and Y location packet data. 
    /// </summary>
    public class StylusData : IStylusSyncPlugin
    {
        #region Member variables

        /// <summary>
        /// Control whose DPI is used to convert tablet coordinates to pixels.
        /// </summary>
        private Control attachedControl = null;

        private int _pressure;
        private int _x;
        private int _y;

        #endregion Member variables

        #region Properties

        /// <summary>
        /// Pressure of stylus on tablet input area.
        /// </summary>
        public int Pressure
        {
            get { return _pressure; }
            set { _pressure = value; }
        }

        /// <summary>
        /// X coordinate of styulus on tablet input area.
        /// </summary>
        public int XValue
        {
            get { return _x; }
            set { _x = value; }
        }

        /// <summary>
        /// Y coordinate of styulus on tablet input area.
        /// </summary>
        public int YValue
        {
            get { return _y; }
            set { _y = value; }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public StylusData(Control control)
        {
            attachedControl = control;
        }

        #endregion Constructor

        #region Utility methods

        /// <summary>
        /// Normalize a value.
        /// </summary>
        /// <param name="input">Input value</param>
        /// <param name="maxInputValue">Maximum value for input</param>
        /// <param name="maxOutputValue">Maximum value for output</param>
        /// <returns></returns>
        public static int NormalizeValue(int input, int maxInputValue, int maxOutputValue)
        {
            // Returns 0 when maxInputValue is zero or negative instead of dividing by zero.
            int output = 0;
            if (maxInputValue > 0)
                output = (input * maxOutputValue) / maxInputValue;
            return output;
        }
        #endregion Utility methods

        #region IStylusSyncPlugin Members

        /// <summary>
        /// DataInterestMask for what events you want/don't want data for.
        /// </summary>
        public DataInterestMask DataInterest
        {
            get
            {
                // Only these three notifications reach this plugin; the other interface methods
                // are still required but get no calls for the unmasked events.
                return (DataInterestMask.StylusDown | DataInterestMask.Packets | DataInterestMask.StylusUp);
            }
        }

        /// <summary>
        /// Packet of data from RealTimeStylus about the user.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void Packets(RealTimeStylus sender, PacketsData data)
        {
            Console.WriteLine("Number of Packets: " + data.Count.ToString());
            Console.WriteLine("Properties per packet: " + data.PacketPropertyCount.ToString());

            // Graphics is created only to read the control's DPI for the HIMETRIC-to-pixel
            // conversion, so the control must be non-null and have a handle.
            using (Graphics g = attachedControl.CreateGraphics())

                // Packets arrive flattened, PacketPropertyCount values per packet, so i steps by
                // that count; the bound stops a trailing partial packet from being read, and after
                // the loop only the last packet's values remain in the properties.
                for (int i = 0; i <= data.Count - data.PacketPropertyCount; i = i + data.PacketPropertyCount)
                {
                    // Packet coordinates are in HIMETRIC (0.01 mm), so dividing by 2540
                    // (hundredths of a millimetre per inch) and multiplying by DPI gives pixels;
                    // at 96 DPI a raw X of 2540 becomes 96.
                    XValue = (int)(g.DpiX * data[i] / 2540.0f);
                    YValue = (int)(g.DpiY * data[i + 1] / 2540.0f);

                    // Two props means x & y only
                    if (data.PacketPropertyCount > 2)
                    {
                        // Pressure is only updated when the packet carries a third property;
                        // otherwise the previous pressure value is kept.
                        Pressure = data[i + 2];
                    }
                }
        }

        /// <summary>
        /// User touched the stylus to the tablet.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void StylusDown(RealTimeStylus sender, StylusDownData data)
        {
            // Same conversion as in Packets, so a touch sets position and pressure before any
            // movement packets arrive.
            using (Graphics g = attachedControl.CreateGraphics())

                // Same flattened-packet layout and stride as in Packets.
                for (int i = 0; i <= data.Count - data.PacketPropertyCount; i = i + data.PacketPropertyCount)
                {
                    XValue = (int)(g.DpiX * data[i] / 2540.0f);
                    YValue = (int)(g.DpiY * data[i + 1] / 2540.0f);

                    // Two props means x & y only
                    if (data.PacketPropertyCount > 2)
                    {
                        Pressure = data[i + 2];
                    }
                }
        }

        /// <summary>
        /// User removed the stylus from the tablet.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void StylusUp(RealTimeStylus sender, StylusUpData data)
        {

        }

        /// <summary>
        /// RealTimeStylus received plugin data about a device that was removed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void TabletRemoved(RealTimeStylus sender, TabletRemovedData data)
        {

        }

        /// <summary>
        /// Custom stylus data added from another plugin
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void CustomStylusDataAdded(RealTimeStylus sender, CustomStylusData data)
        {

        }

        /// <summary>
        /// RealTimeStylus disabled notification.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void RealTimeStylusDisabled(RealTimeStylus sender, RealTimeStylusDisabledData data)
        {

        }

        /// <summary>
        /// The stylus left the physical detection range for a device but remained within both the tablet’s hardware context and the software context
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void StylusOutOfRange(RealTimeStylus sender, StylusOutOfRangeData data)
        {

        }

        /// <summary>
        /// User released a button on the stylus.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void StylusButtonUp(RealTimeStylus sender, StylusButtonUpData data)
        {

        }

        /// <summary>
        /// A tablet device supports in-air tracking by default. This method notifies the plug-in that the stylus has entered the detection range. In other words, signal strength started increasing to detect the device stylus.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void StylusInRange(RealTimeStylus sender, StylusInRangeData data)
        {

        }

        /// <summary>
        /// RealTimeStylus received plugin data about a device that was enabled.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void RealTimeStylusEnabled(RealTimeStylus sender, RealTimeStylusEnabledData data)
        {

        }

        /// <summary>
        /// RealTimeStylus received a gesture instead.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void SystemGesture(RealTimeStylus sender, SystemGestureData data)
        {

        }

        /// <summary>
        /// RealTimeStylus received plugin data about a device that was added.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void TabletAdded(RealTimeStylus sender, TabletAddedData data)
        {

        }

        /// <summary>
        /// Receive asynchronous error plugin data
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void Error(RealTimeStylus sender, ErrorData data)
        {

        }

        /// <summary>
        /// In air data from stylus.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void InAirPackets(RealTimeStylus sender, InAirPacketsData data)
        {
            
        }

        /// <summary>
        /// RealTimeStylus touched a button on the tablet.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="data">Data</param>
        public void StylusButtonDown(RealTimeStylus sender, StylusButtonDownData data)
        {

        }

        #endregion IStylusSyncPlugin Members
    }
}
