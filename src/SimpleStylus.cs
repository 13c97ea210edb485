using System;
using Microsoft.StylusInput;
using Microsoft.StylusInput.PluginData;

namespace MidiStylusLibrary
{
	/// <summary>
    /// A Simple plugin that records the X and Y location packet data.
	/// </summary>
    public class SimpleStylus : IStylusSyncPlugin
	{
		#region IStylusSyncPlugin Members
		/// <summary>
		/// DataInterestMask for what events you want/don't want data for. 
		/// </summary>
		public DataInterestMask DataInterest
		{
            // Only down, packet and up notifications are requested, matching the three methods
            // that write to the console.
            get { return (DataInterestMask.StylusDown | DataInterestMask.Packets | DataInterestMask.StylusUp); }
		}

		/// <summary>
		/// Packet of data from RealTimeStylus about the user.
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="data">Data</param>
		public void Packets(RealTimeStylus sender, PacketsData data)
		{
			// Prints only the first packet's X and Y in HIMETRIC units; any further packets in the
			// same batch are not shown.
			Console.WriteLine("Packet: X " + data[0].ToString() + "/ Y " + data[1].ToString() );
		}

		/// <summary>
        /// User touched the stylus to the tablet.
		/// </summary>
		/// <param name="s">Sender</param>
		/// <param name="data">Data</param>
        public void StylusDown(RealTimeStylus s, StylusDownData data)
		{
			Console.WriteLine("Stylus Down");
		}

		/// <summary>
        /// User removed the stylus from the tablet.
		/// </summary>
		/// <param name="s">Sender</param>
        /// <param name="data">Data</param>
		public void StylusUp(RealTimeStylus s, StylusUpData data)
		{
			Console.WriteLine("Stylus Up");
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
