// Stand-in for the Tablet PC RealTimeStylus API (Microsoft.StylusInput), which is Windows-only and
// served by no package registry. It holds only the types that the library's plugins name and plays
// no host: whoever plays the host builds the data and calls the plugin.
using System;
using Microsoft.StylusInput.PluginData;

namespace Microsoft.StylusInput
{
    /// <summary>
    /// The notifications a plugin asks the host for.
    /// </summary>
    [Flags]
    public enum DataInterestMask
    {
        StylusDown = 1,
        Packets = 2,
        StylusUp = 4
    }

    /// <summary>
    /// The host that sends the notifications; only its type is used here.
    /// </summary>
    public class RealTimeStylus
    {
    }

    /// <summary>
    /// A plugin that the host calls on its own thread.
    /// </summary>
    public interface IStylusSyncPlugin
    {
        DataInterestMask DataInterest { get; }

        void Packets(RealTimeStylus sender, PacketsData data);

        void StylusDown(RealTimeStylus sender, StylusDownData data);

        void StylusUp(RealTimeStylus sender, StylusUpData data);

        void TabletRemoved(RealTimeStylus sender, TabletRemovedData data);

        void CustomStylusDataAdded(RealTimeStylus sender, CustomStylusData data);

        void RealTimeStylusDisabled(RealTimeStylus sender, RealTimeStylusDisabledData data);

        void StylusOutOfRange(RealTimeStylus sender, StylusOutOfRangeData data);

        void StylusButtonUp(RealTimeStylus sender, StylusButtonUpData data);

        void StylusInRange(RealTimeStylus sender, StylusInRangeData data);

        void RealTimeStylusEnabled(RealTimeStylus sender, RealTimeStylusEnabledData data);

        void SystemGesture(RealTimeStylus sender, SystemGestureData data);

        void TabletAdded(RealTimeStylus sender, TabletAddedData data);

        void Error(RealTimeStylus sender, ErrorData data);

        void InAirPackets(RealTimeStylus sender, InAirPacketsData data);

        void StylusButtonDown(RealTimeStylus sender, StylusButtonDownData data);
    }
}

namespace Microsoft.StylusInput.PluginData
{
    /// <summary>
    /// Packet values laid out flat, PacketPropertyCount values a packet.
    /// </summary>
    public abstract class StylusDataBase
    {
        private readonly int[] _packetData;
        private readonly int _packetPropertyCount;

        protected StylusDataBase(int packetPropertyCount, int[] packetData)
        {
            _packetPropertyCount = packetPropertyCount;
            _packetData = packetData;
        }

        /// <summary>
        /// Number of values in the packet data.
        /// </summary>
        public int Count { get { return _packetData.Length; } }

        public int PacketPropertyCount { get { return _packetPropertyCount; } }

        public int this[int index] { get { return _packetData[index]; } }
    }

    public class PacketsData : StylusDataBase
    {
        public PacketsData(int packetPropertyCount, int[] packetData) : base(packetPropertyCount, packetData) { }
    }

    public class StylusDownData : StylusDataBase
    {
        public StylusDownData(int packetPropertyCount, int[] packetData) : base(packetPropertyCount, packetData) { }
    }

    public class StylusUpData { }

    public class TabletRemovedData { }

    public class CustomStylusData { }

    public class RealTimeStylusDisabledData { }

    public class StylusOutOfRangeData { }

    public class StylusButtonUpData { }

    public class StylusInRangeData { }

    public class RealTimeStylusEnabledData { }

    public class SystemGestureData { }

    public class TabletAddedData { }

    public class ErrorData { }

    public class InAirPacketsData { }

    public class StylusButtonDownData { }
}
