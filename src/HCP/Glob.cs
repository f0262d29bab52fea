/*
 * Gathers static helpers for the radio programming screens around some shared state: the current
 * frequency range, the combo-box source, the UI culture, and optional message, URL and status
 * callbacks that the host hooks in. The static constructor creates one named ViewMng per data area
 * and loads the default zh-CN combo file. A change on m_LangMnt resets the culture that GetString
 * uses. Frequencies go through the FreqFormatter singleton, which clamps a MHz value into the
 * current range and snaps it onto a 5 kHz or 6.25 kHz step. Zone, channel, contact, alarm and
 * PTT-template edits decode channel bytes into structs, change the matching entry and return the
 * radio for the caller to keep.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AppConfigure;
using System.Windows.Forms.Components;
using System.IO;
using log4net;
using HCP.Dal;
using HCP.Api;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Management;
namespace HCP
{
    internal static class Glob
    {
        private const int FREQ_TIME1 = 5000;
        private const int FREQ_TIME2 = 6250;
        public const float FREQ_MAX = 470.0f;//frequency maximal value.
        public const float FREQ_MIN = 400.0f;//frequency minimum value.
        /// <summary>
        /// Host callbacks stay null until the Hook methods set them. While they are null,
        /// Print(object), PrintMsg and ShowHelp do nothing.
        /// </summary>
        static System.Core.Commons.TaskParamHander s_MsgHandler;
        static DelMsgHandle s_MsgHandler2 = null;
        static DelUrlVisitHandle s_UrlHandler = null;
        public static readonly string ADMIN_PWD = "61235";
        static Form s_App;
        /// <summary>
        /// The one-argument AdjustFreqValue and HandleFrequency use this range. SetFreqType
        /// replaces it, and keeps the old value when the name does not parse.
        /// </summary>
        static FreqRangeType s_FreqType = FreqRangeType.F400T470;
        static ILog _log = LogManager.GetLogger(typeof(Glob));





        /// <summary>
        /// Combo-box source built from Comb_&lt;culture&gt;.xml in the startup folder. If the first
        /// load fails it stays null, and ReloadResource replaces it with another culture's file.
        /// </summary>
        static ComboxUtil s_Cmb;
        public static ComboxUtil Comb => s_Cmb;
        static Glob()
        {
            s_ResMgr = new ResourceManager("HCP.Strings", typeof(Glob).Assembly);
            m_AnaCallMnt = new JCommon.ViewMng("AnaCall");
            m_DigCallMnt = new JCommon.ViewMng("DigCall");
            m_AlamSysMnt = new JCommon.ViewMng("AlarmSys");
            m_AnalChaMnt = new JCommon.ViewMng("AnaCh");
            m_DiglChaMnt = new JCommon.ViewMng("DigCh");
            m_DTMFCodeMnt = new JCommon.ViewMng("DtmfCode");
            m_GrpListMnt = new JCommon.ViewMng("GroupList");
            m_ScanMnt = new JCommon.ViewMng("ScanList");
            m_PttTempMnt = new JCommon.ViewMng("PttTempMnt");
            m_ZoneMnt = new JCommon.ViewMng("ZoneMnt");
            m_MsgMnt = new JCommon.ViewMng("MsgMnt");
            m_LangMnt = new JCommon.ViewMng("LangMnt");
            m_FreqRangeMnt = new JCommon.ViewMng("FreqRangeChanged");
            try
            {
                // Any exception from a missing or unreadable default file is swallowed here, which
                // leaves Comb null.
                s_Cmb = new ComboxUtil(Application.StartupPath + "\\Comb_zh-CN.xml");
            }
            catch (Exception)
            { }
            // Each language change builds the culture from the element's string, such as the names
            // GetSetupLangs returns. Until the first change, s_Cultrue is null.
            m_LangMnt.ViewElementChanged += (o, e) =>
            {
                s_Cultrue = new CultureInfo(e.Element.ToString());
            };
        }
        
        internal static void SetAppInstance(object sender)
        {
            s_App = sender as Form;
        }
        private static ResourceManager s_ResMgr;
        /// <summary>
        /// On failure the error is logged and the previous ComboxUtil stays in place, so a bad
        /// culture name leaves the old lists in use.
        /// </summary>
        public static void ReloadResource(string resType)
        {
            try
            {
                s_Cmb = new ComboxUtil(Application.StartupPath + "\\Comb_" + resType + ".xml");
            }
            catch (Exception e)
            {
                _log.Error(e.Message, e);
            }
        }

        /// <summary>
        /// GetString reads this culture and also copies it into the calling thread's culture
        /// settings.
        /// </summary>
        static CultureInfo s_Cultrue;
        /// <summary>
        /// Named change managers, each created once in the static constructor. A change on
        /// m_LangMnt sets the culture, and SetFreqType raises a change on m_FreqRangeMnt.
        /// </summary>
        public static JCommon.ViewMng m_AnaCallMnt;
        public static JCommon.ViewMng m_DigCallMnt;
        public static JCommon.ViewMng m_AlamSysMnt;
        public static JCommon.ViewMng m_AnalChaMnt;
        public static JCommon.ViewMng m_DiglChaMnt;
        public static JCommon.ViewMng m_DTMFCodeMnt;
        public static JCommon.ViewMng m_GrpListMnt;
        public static JCommon.ViewMng m_ScanMnt;
        public static JCommon.ViewMng m_PttTempMnt;
        public static JCommon.ViewMng m_ZoneMnt;
        public static JCommon.ViewMng m_MsgMnt;
        public static JCommon.ViewMng m_LangMnt;
        public static JCommon.ViewMng m_FreqRangeMnt;
        /// <summary>
        /// Fits inputArray into exactly formatLen bytes: longer input is cut and shorter input is
        /// zero-padded. Example: {1,2,3,4,5} with formatLen 3 gives {1,2,3}, and {7,8} with
        /// formatLen 4 gives {7,8,0,0}.
        /// </summary>
        public static byte[] ConvertBytesArray(byte[] inputArray, int formatLen)
        {
            byte[] tmpArr = new byte[formatLen];
            if (inputArray.Length > tmpArr.Length)
            {
                Array.Copy(inputArray, 0, tmpArr, 0, formatLen);
            }
            else
            {
                Array.Copy(inputArray, 0, tmpArr, 0, inputArray.Length);
            }
            return tmpArr;
        }

        /// <summary>
        /// Out-of-range values fall back to Minimum instead of throwing. For example, 200 on a
        /// 0–100 control sets 0. SetNumericCtrlValue differs: it leaves the control unchanged.
        /// </summary>
        public static void AssignNumericValue(NumericUpDown nupd, decimal value)
        {
            nupd.Value = (value >= nupd.Minimum && value <= nupd.Maximum) ? value : nupd.Minimum;
        }
        #region I18n
        public static string GetResString(string key)
        {
            return s_ResMgr.GetString(key, s_Cultrue);
        }
        #endregion

        /// <summary>
        /// type must be an enum member name, or numeric text that Enum.Parse accepts. A bad name is
        /// only written to the console, and the previous range stays.
        /// </summary>
        public static void SetFreqType(string type)
        {
            try
            {
                s_FreqType = (FreqRangeType)Enum.Parse(s_FreqType.GetType(), type);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            // Listeners get the raw string even when parsing failed above.
            m_FreqRangeMnt.DoChange(type);
        }

        public static void HookMsgHandler(System.Core.Commons.TaskParamHander msgHandler)
        {
            s_MsgHandler = msgHandler;
        }
        public static void HookMsgHandler2(DelMsgHandle handler)
        {
            s_MsgHandler2 = handler;
        }
        public static void HookUrlHandler(DelUrlVisitHandle handler)
        {
            s_UrlHandler = handler;
        }
        /// <summary>
        /// Forwards the text to the hooked handler; with none hooked, the message is dropped.
        /// </summary>
        public static void Print(object obj)
        {
            if (null != s_MsgHandler)
            {
                s_MsgHandler(obj.ToString());
            }
        }
        /// <summary>
        /// Unlike Print(object), this ignores the hooked handler and blocks on a modal InfoDailog.
        /// A true result shows black text and false shows red.
        /// </summary>
        public static void Print(object obj, bool result)
        {
            InfoDailog dlg = new InfoDailog();
            dlg.SetMsg(obj.ToString());
            dlg.SetMsgColor(result);
            InfoDailog.Show(dlg);
        }

        /// <summary>
        /// Scans every .dat file in the current working directory, which may differ from
        /// Application.StartupPath. Returns a culture name for the first file that contains a
        /// marker.
        /// </summary>
        internal static string GetSetupLangs()
        {
            // Both markers are stored as Base64, decoded on each call and compared as ASCII text.
            byte[] zh = Convert.FromBase64String("Y2hpbmVzZQ==");//check language : chinese
            byte[] en = Convert.FromBase64String("ZW5nbGlzaA==");//check language : english
            string[] datFiles = Directory.GetFiles(Environment.CurrentDirectory, "*.dat", SearchOption.TopDirectoryOnly);
            foreach (string datFile in datFiles)
            {
                using (Stream iStream = File.OpenRead(datFile))
                {
                    // Each .dat file is read whole into memory before it is searched.
                    byte[] buffer = new byte[iStream.Length];
                    iStream.Read(buffer, 0, buffer.Length);
                    // Within one file the English marker, searched in the ASCII text, is checked
                    // before the Chinese one, searched in the GB2312 text. If no file matches, the
                    // result falls back to en-US.
                    if (-1 != Encoding.ASCII.GetString(buffer).IndexOf(Encoding.ASCII.GetString(en))) return "en-US";
                    if (-1 != Encoding.GetEncoding("GB2312").GetString(buffer).IndexOf(Encoding.ASCII.GetString(zh))) return "zh-CN";
                }
            }
            return "en-US";
        }

        /// <summary>
        /// Passes the message and result flag to the second hooked handler, if any.
        /// </summary>
        public static void PrintMsg(string msg, bool result)
        {
            if (null != s_MsgHandler2)
            {
                s_MsgHandler2(msg, result);
            }
        }

        #region Frequency Formatter Class
        public class ChannelFreqRange
        {
            public float Min { get; set; }
            public float Max { get; set; }
        }
        /// <summary>
        /// Lazily created singleton that maps each range enum to its MHz bounds. AdjustFreqValue
        /// uses it to snap values onto 5 kHz or 6.25 kHz steps.
        /// </summary>
        public sealed class FreqFormatter : System.Collections.Generic.Dictionary<FreqRangeType, ChannelFreqRange>
        {
            private static FreqFormatter s_fmt;
            private const int FREQ_TIME1 = 5000;
            private const int FREQ_TIME2 = 6250;

            /// <summary>
            /// hidden constructor
            /// </summary>
            private FreqFormatter()
            {
                Initialize();
            }

            /// <summary>
            /// factory method.
            /// </summary>
            /// <returns></returns>
            public static FreqFormatter Create()
            {
                // The first call builds the table; later calls return that same instance.
                if (null == s_fmt)
                {
                    s_fmt = new FreqFormatter();
                }
                return s_fmt;
            }

            private void Initialize()
            {
                // The bounds come from the enum name itself. "F400T470" matches the pattern, loses
                // its leading F and splits on T into "400" and "470", giving Min 400 and Max 470.
                Regex reFreq = new Regex(@"F\d{3}T\d{3}", RegexOptions.IgnoreCase);

                // Start and end are both F400T470, so exactly one entry is added.
                for (FreqRangeType i = FreqRangeType.F400T470; i <= FreqRangeType.F400T470; i++)
                {
                    if (reFreq.IsMatch(i.ToString()))
                    {
                        string[] range = i.ToString().Remove(0, 1).ToUpper().Split('T');
                        this.Add(i, new ChannelFreqRange { Min = float.Parse(range[0]), Max = float.Parse(range[1]) });
                    }
                }
            }

            /// <summary>
            /// Uses the range last set by SetFreqType.
            /// </summary>
            public double AdjustFreqValue(double freq)
            {
                return AdjustFreqValue(s_FreqType, freq);
            }

            public double AdjustFreqValue(FreqRangeType freqType, double freq)
            {
                // A range missing from the table returns freq unchanged.
                if (!ContainsKey(freqType)) return freq;

                ChannelFreqRange range = base[freqType];
                // All step arithmetic runs in Hz, so the 5000 and 6250 Hz steps are whole numbers.
                freq *= 1000 * 1000;//Mhz->Hz
                double max = range.Max * (1000 * 1000);
                double min = range.Min * (1000 * 1000);
                // Fallback result, returned only if the try block throws. It equals min plus 5
                // kHz, which is 400.005 MHz for F400T470.
                double val = min / FREQ_TIME1 * FREQ_TIME1 + FREQ_TIME1;
                try
                {
                    // Out-of-range input is clamped first. Below min goes to the first 5 kHz step
                    // above min, and at or above max goes to max minus 5 kHz. Example: 399 MHz
                    // becomes 400.005 MHz and 470 MHz becomes 469.995 MHz.
                    if (freq < min)
                        freq = ((int)(min / FREQ_TIME1) + 1) * FREQ_TIME1;
                    else if (freq >= max)
                        freq = max - FREQ_TIME1;

                    // d0 and d1 are the distances past the last 5 kHz and 6.25 kHz steps. An exact
                    // multiple of either step is kept as is; for example, 435.00625 MHz has d1 =
                    // 0.
                    double d0 = freq % FREQ_TIME1;
                    double d1 = freq % FREQ_TIME2;
                    if (0 == d0)
                    {
                        val = freq;
                    }
                    else if (0 == d1)
                    {
                        val = freq;
                    }
                    else if (d0 <= d1)
                    {
                        // The grid with the smaller remainder wins, and ties go to 5 kHz; the
                        // value then rounds to the nearest step, with halves going up. Example:
                        // 435.003 MHz gives d0 = d1 = 3000, which is not below 2500, so it rounds
                        // up to 435.005 MHz.
                        if (d0 < FREQ_TIME1 / 2)
                            val = (int)(freq / FREQ_TIME1) * FREQ_TIME1;
                        else
                            val = ((int)(freq / FREQ_TIME1) + 1) * FREQ_TIME1;
                    }
                    else
                    {
                        // Example: 435.013 MHz gives d0 = 3000 and d1 = 500, so the 6.25 kHz grid
                        // is used, and since 500 < 3125 it rounds down to 435.0125 MHz.
                        if (d1 < FREQ_TIME2 / 2)
                            val = (int)(freq / FREQ_TIME2) * FREQ_TIME2;
                        else
                            val = ((int)(freq / FREQ_TIME2) + 1) * FREQ_TIME2;
                    }
                }
                catch (Exception)
                {
                }
                return val / (1000 * 1000);
            }
        }
        /// <summary>
        /// Member names must follow F&lt;min&gt;T&lt;max&gt; in MHz, because Initialize parses the
        /// bounds from the name.
        /// </summary>
        public enum FreqRangeType
        {
            /// <summary>
            /// 400-470MHz(Default)
            /// </summary>
            F400T470 = 0,
        }
        #endregion


        /// <summary>
        /// Values outside Minimum..Maximum are ignored and the control keeps its current value.
        /// This avoids the ArgumentOutOfRangeException that setting NumericUpDown.Value out of
        /// range throws.
        /// </summary>
        public static void SetNumericCtrlValue(NumericUpDown ctrl, decimal value)
        {
            if ((value >= ctrl.Minimum) && (value <= ctrl.Maximum)) ctrl.Value = value;
        }
        /// <summary>
        /// 处理射频值在每频道的最大-最小范围内，并且符合最终10进制值的倍数.
        /// </summary>
        /// <param name="freq">射频值（MHz）.</param>
        /// <returns></returns>
        [Obsolete("This method is obsolete, please use FreqFormatter static method instead of.", false)]
        public static double HandleFrequency(double freq)
        {
            // Delegates to the shared formatter with the current range type.
            return FreqFormatter.Create().AdjustFreqValue(freq);
        }
        /// <summary>
        /// Parse origonal bytes to analogChannel instance. 
        /// </summary>
        /// <param name="buffer">TServiceParams-Data field array.</param>
        /// <returns>analogChannel instance</returns>
        public static SAnalogChannel ConvertToAnaChannel(byte[] buffer)
        {
            // Decodes the buffer into an SAnalogChannel through BytesConverter.
            // ConvertToDigChannel does the same for the digital layout.
            return (SAnalogChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(buffer, typeof(SAnalogChannel));
        }
        public static SDigitalChannel ConvertToDigChannel(byte[] buffer)
        {
            return (SDigitalChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(buffer, typeof(SDigitalChannel));
        }
        /// <summary>
        /// Finds the zone whose ZoneNo is zoneNum, decodes each channel as analog or digital by its
        /// GetChannelType, and returns the first channel whose ChannelNo equals chanNum.
        /// </summary>
        public static Channel GetChannel(SZoneList zoneList, int zoneNum, int chanNum)
        {
            for (int i = 0; i < zoneList.Zones.Length; i++)
            {
                if (zoneList.Zones[i].ZoneNo == zoneNum)
                {
                    // A matching zone with no channel array ends the whole search, not just this
                    // zone.
                    if (null == zoneList.Zones[i].Channels)
                    {
                        break;
                    }
                    foreach (var channel in zoneList.Zones[i].Channels)
                    {
                        if (channel.GetChannelType() == ChannelType.Analog)
                        {
                            SAnalogChannel o = (SAnalogChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(channel.ChanDatas, typeof(SAnalogChannel));
                            if (o.ChannelNo == chanNum) return channel;
                        }
                        else
                        {
                            SDigitalChannel o = (SDigitalChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(channel.ChanDatas, typeof(SDigitalChannel));
                            if (o.ChannelNo == chanNum) return channel;
                        }
                    }
                }
            }
            // No match yields a default-constructed Channel rather than null.
            return new Channel();
        }

        /// <summary>
        /// Same search as GetChannel, but returns the decoded ChannelAlias, or an empty string when
        /// nothing matches.
        /// </summary>
        public static string GetChannelName(SZoneList zoneList, int zoneNum, int chanNum)
        {
            for (int i = 0; i < zoneList.Zones.Length; i++)
            {
                if (zoneList.Zones[i].ZoneNo == zoneNum)
                {
                    if (null == zoneList.Zones[i].Channels)
                    {
                        break;
                    }
                    foreach (var channel in zoneList.Zones[i].Channels)
                    {
                        if (channel.GetChannelType() == ChannelType.Analog)
                        {
                            SAnalogChannel o = (SAnalogChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(channel.ChanDatas, typeof(SAnalogChannel));
                            if (o.ChannelNo == chanNum) return o.ChannelAlias;
                        }
                        else
                        {
                            SDigitalChannel o = (SDigitalChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(channel.ChanDatas, typeof(SDigitalChannel));
                            if (o.ChannelNo == chanNum) return o.ChannelAlias;
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Counts the leading channels whose ChannelNo is 1 to 16 and stops at the first one
        /// outside that range. Example: numbers 1, 2, 0, 5 give 2, because the 0 ends the count.
        /// zone.Channels must not be null.
        /// </summary>
        public static int GetChannelCount(SZone zone)
        {
            int channelCount = 0;
            for (int j = 0; j < zone.Channels.Length; j++)
            {
                if (zone.Channels[j].GetChannelType() == HCP.Dal.ChannelType.Analog)
                {
                    SAnalogChannel ac = (SAnalogChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(zone.Channels[j].ChanDatas, typeof(SAnalogChannel));
                    if (ac.ChannelNo > 0 && ac.ChannelNo <= 16)
                        channelCount++;
                    else
                        break;
                }
                else
                {
                    SDigitalChannel ac = (SDigitalChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(zone.Channels[j].ChanDatas, typeof(SDigitalChannel));
                    if (ac.ChannelNo > 0 && ac.ChannelNo <= 16)
                        channelCount++;
                    else
                        break;
                }
            }
            return channelCount;
        }

        /// <summary>
        /// Replaces the first contact with the same CttIndex. If none matches, the radio is
        /// returned unchanged and the contact is not added.
        /// </summary>
        public static SRadio StoreContact(SRadio radio, SContact contact)
        {
            for (int i = 0; i < radio.ContactList.Length; i++)
            {
                if (contact.CttIndex == radio.ContactList[i].CttIndex)
                {
                    radio.ContactList[i] = contact;
                    break;
                }
            }
            return radio;
        }
        /// <summary>
        /// Writes channel into the radio's zone whose ZoneNo equals zn.ZoneNo, replacing the slot
        /// whose stored ChannelNo matches. Zones numbered 0 are skipped.
        /// </summary>
        public static SRadio StoreChannel(SRadio radio, ref SZone zn, SAnalogChannel channel)
        {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (0 == radio.ZoneList.Zones[i].ZoneNo)
                {
                    continue;
                }
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                {
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        // Every slot in the zone is decoded with the analog layout to read its
                        // ChannelNo.
                        SAnalogChannel c = (SAnalogChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SAnalogChannel));
                        if (c.ChannelNo == channel.ChannelNo)
                        {
                            // One serialised array is stored both in the radio and at the same
                            // index j in zn, so zn.Channels must be at least as long as the
                            // radio's zone array. Because zn is passed by ref, the caller's copy
                            // sees the change.
                            zn.Channels[j].ChanDatas = radio.ZoneList.Zones[i].Channels[j].ChanDatas = HCP.Pol.Internal.BytesConverter.StructToBytes(channel);
                            break;
                        }
                    }
                }
            }
            return radio;
        }
        /// <summary>
        /// Digital counterpart of the analog overload. Unlike that overload, it does not skip zones
        /// numbered 0.
        /// </summary>
        public static SRadio StoreChannel(SRadio radio, ref SZone zn, SDigitalChannel channel)
        {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                {
                    // A zone without channels gets 16 empty slots before the search.
                    if (null == radio.ZoneList.Zones[i].Channels)
                        radio.ZoneList.Zones[i].Channels = new Channel[16];
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        SDigitalChannel c = (SDigitalChannel)HCP.Pol.Internal.BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SDigitalChannel));
                        if (c.ChannelNo == channel.ChannelNo)
                        {
                            zn.Channels[j].ChanDatas = radio.ZoneList.Zones[i].Channels[j].ChanDatas = HCP.Pol.Internal.BytesConverter.StructToBytes(channel);
                            break;
                        }
                    }
                }
            }
            return radio;
        }
        /// <summary>
        /// Removes the entry at index, shifts later entries up, and appends a blank SPttDTMFCode
        /// while fewer than 32 remain. Example: from 32 entries, deleting index 5 leaves 31, then
        /// one blank is added at the end for 32. An out-of-range index leaves the list unchanged.
        /// </summary>
        public static SRadio DelPttTemplate(SRadio radio, int index)
        {
            if (index >= 0 && index < radio.PttDTMF.Length)
            {
                var lst = new System.Collections.Generic.List<SPttDTMFCode>(radio.PttDTMF);
                lst.RemoveAt(index);
                if (lst.Count < 32) lst.Add(new SPttDTMFCode());
                radio.PttDTMF = lst.ToArray();
            }
            return radio;
        }
        /// <summary>
        /// Replaces the list with 32 entries, each built as new SPttDTMFCode(0), whatever its
        /// previous length.
        /// </summary>
        public static SRadio ResetPttTemplate(SRadio radio)
        {
            radio.PttDTMF = new SPttDTMFCode[32];
            for (int i = 0; i < radio.PttDTMF.Length; i++)
            {
                radio.PttDTMF[i] = new SPttDTMFCode(0);
            }
            return radio;
        }
        /// <summary>
        /// Deletes the first channel in zn's zone whose first data byte equals chIndex, then shifts
        /// the rest up. new Channel(null) is appended so the array length stays the same.
        /// </summary>
        public static SRadio DelChannel(SRadio radio, ref SZone zn, int chIndex)
        {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                {
                    if (null == radio.ZoneList.Zones[i].Channels)
                        radio.ZoneList.Zones[i].Channels = new Channel[16];
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        if (radio.ZoneList.Zones[i].Channels[j].ChanDatas[0] == chIndex)
                        {
                            var lst = new System.Collections.Generic.List<Channel>();
                            lst.AddRange(radio.ZoneList.Zones[i].Channels);
                            lst.RemoveAt(j);
                            lst.Add(new Channel(null));
                            // The radio and zn each get a separate array from two ToArray calls,
                            // so a later change to one array does not appear in the other.
                            radio.ZoneList.Zones[i].Channels = lst.ToArray();
                            zn.Channels = lst.ToArray();
                            break;
                        }
                    }
                }
            }
            return radio;
        }
        
        /// <summary>
        /// Compares alarm entries by their UrgentAca value from GetAlarmAndID and replaces the
        /// first match. With no match, nothing is stored.
        /// </summary>
        public static SRadio StoreUrgAlarm(SRadio radio, SAlarmSys alarmSys)
        {
            for (int i = 0; i < radio.AlarmSys.Length; i++)
            {
                if (alarmSys.GetAlarmAndID(EmAlarmAndID.UrgentAca) == radio.AlarmSys[i].GetAlarmAndID(EmAlarmAndID.UrgentAca))
                {
                    radio.AlarmSys[i] = alarmSys;
                    break;
                }
            }
            return radio;
        }
        /// <summary>
        /// Rebuilds each box's items from its resource key while keeping the user's choice: the
        /// selected value is read first, the list is rebuilt, then the same value is reselected.
        /// Null arrays, or arrays of different length, make it do nothing.
        /// </summary>
        public static void UpdateCombobox(ComboBox[] comboxes, string[] resKey)
        {
            if (comboxes == null || resKey == null) return;
            if (comboxes.Length != resKey.Length) return;

            string selectedValue = "";
            for (int i = 0; i < comboxes.Length; i++)
            {
                selectedValue = Comb.GetSelectedValue(comboxes[i]);
                Comb.ConstructCombox(comboxes[i], resKey[i], false);
                Comb.SetSelectedItem(comboxes[i], ComboxUtil.ComboFieldType.Value, selectedValue);
            }           
        }
        /// <summary>
        /// Codes 1–3 and 4–6 map to the same three resource keys. Codes 7–10 return fixed English
        /// text that is not localised, and any other code returns an empty string.
        /// </summary>
        public static string ConvertContactType(byte contactType)
        {
            string type = "";
            switch (contactType)
            {
                case 1: type = GetString("UI_GCall"); break;
                case 2: type = GetString("UI_PCall"); break;
                case 3: type = GetString("UI_ACall"); break;
                case 4: type = GetString("UI_GCall"); break;
                case 5: type = GetString("UI_PCall"); break;
                case 6: type = GetString("UI_ACall"); break;
                case 7: type = "Call without address"; break;
                case 8: type = "RawData"; break;
                case 9: type = "Define Data"; break;
                case 10: type = "SPDATA"; break;
                case 11: type = GetString("UI_DoublePlex"); break;
            }
            return type;
        }
        /// <summary>
        /// With an empty item list, setting SelectedIndex to 0 throws ArgumentOutOfRangeException.
        /// </summary>
        public static void CheckComboxNullSelection(ComboBox cmb)
        {
            if (cmb.SelectedIndex == -1) cmb.SelectedIndex = 0;
        }
        public static void CheckComboxexNullSelection(ComboBox[] cmbArray)
        {
            for (int i = 0; i < cmbArray.Length; i++)
            {
                if (cmbArray[i].SelectedIndex == -1) cmbArray[i].SelectedIndex = 0;
            }
        }
        /// <summary>
        /// As a side effect, once a language is set, this switches both culture settings of the
        /// calling thread to s_Cultrue whenever the UI culture differs. It then looks up title in
        /// that culture; before a language is set, in the thread's UI culture.
        /// </summary>
        public static string GetString(string title)
        {
            if (null != s_Cultrue && Thread.CurrentThread.CurrentUICulture != s_Cultrue)
            {
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = s_Cultrue;
            }
            return s_ResMgr.GetString(title, s_Cultrue);
        }

        /// <summary>
        /// Every NUL is removed, not just trailing padding, so fixed-length byte fields come back
        /// as their text only. BytesToGBString does the same with GB2312 decoding.
        /// </summary>
        public static string BytesToUTF8String(byte[] buffer)
        {
            if (null == buffer) return string.Empty;
            return Encoding.UTF8.GetString(buffer).Replace("\0", "");
        }
        public static string BytesToGBString(byte[] buffer)
        {
            if (null == buffer) return string.Empty;
            Encoding enc = Encoding.GetEncoding("GB2312");
            return enc.GetString(buffer).Replace("\0", "");
        }
        /// <summary>
        /// Passes title to the hooked URL handler; without one, nothing happens.
        /// </summary>
        public static void ShowHelp(string title)
        {
            if (null != s_UrlHandler)
            {
                s_UrlHandler(title);
            }
        }
    }
}
