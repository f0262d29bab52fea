/*
 * The radio's data as the programming screens edit it: value types that Glob copies, changes and
 * hands back for the caller to keep.
 */
namespace HCP.Dal
{
    public struct SRadio
    {
        public SContact[] ContactList;
        public SZoneList ZoneList;
        public SPttDTMFCode[] PttDTMF;
        public SAlarmSys[] AlarmSys;
    }

    public struct SZoneList
    {
        public SZone[] Zones;
    }

    public struct SZone
    {
        public int ZoneNo;
        public Channel[] Channels;
    }

    public struct SContact
    {
        public int CttIndex;
        public byte CttType;
    }

    public struct SPttDTMFCode
    {
        public const int MaxCodeLength = 16;
        public byte CodeLen;
        public byte[] Code;

        /// <summary>
        /// A template of codeLen digits with room for the longest code; new SPttDTMFCode() has none.
        /// </summary>
        public SPttDTMFCode(int codeLen)
        {
            CodeLen = (byte)codeLen;
            Code = new byte[MaxCodeLength];
        }
    }

    public enum EmAlarmAndID
    {
        UrgentAca = 0,
    }

    public struct SAlarmSys
    {
        /// <summary>
        /// One byte for each EmAlarmAndID item; an alarm without them reads 0.
        /// </summary>
        public byte[] AlarmAndID;

        public byte GetAlarmAndID(EmAlarmAndID item)
        {
            return null == AlarmAndID ? (byte)0 : AlarmAndID[(int)item];
        }
    }
}
