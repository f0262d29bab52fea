/*
 * A channel as the radio stores it: raw bytes in a Channel slot, decoded by BytesConverter into the
 * analog or the digital layout. Both layouts start with the channel number and the type byte, so
 * ChanDatas[0] is the number and ChanDatas[1] tells the two apart.
 */
using System.Runtime.InteropServices;

namespace HCP.Dal
{
    public enum ChannelType : byte
    {
        Analog = 0,
        Digital = 1,
    }

    public struct Channel
    {
        private byte[] m_ChanDatas;

        public Channel(byte[] chanDatas)
        {
            m_ChanDatas = chanDatas;
        }

        /// <summary>
        /// An empty slot reads as zero-filled channel bytes.
        /// </summary>
        public byte[] ChanDatas
        {
            get { return m_ChanDatas ?? new byte[Marshal.SizeOf(typeof(SAnalogChannel))]; }
            set { m_ChanDatas = value; }
        }

        public ChannelType GetChannelType()
        {
            return ChanDatas[1] == (byte)ChannelType.Digital ? ChannelType.Digital : ChannelType.Analog;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct SAnalogChannel
    {
        public byte ChannelNo;
        public ChannelType Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string ChannelAlias;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct SDigitalChannel
    {
        public byte ChannelNo;
        public ChannelType Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string ChannelAlias;
    }
}
