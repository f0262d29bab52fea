using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AppConfigure;
using HCP;
using HCP.Dal;
using HCP.Pol.Internal;
using Xunit;

namespace Tests
{
    public class GlobTests : IClassFixture<ProgramFolder>
    {
        static Channel Ana(byte no, string alias)
        {
            return new Channel(BytesConverter.StructToBytes(new SAnalogChannel { ChannelNo = no, ChannelAlias = alias }));
        }

        static Channel Dig(byte no, string alias)
        {
            return new Channel(BytesConverter.StructToBytes(new SDigitalChannel { ChannelNo = no, Type = ChannelType.Digital, ChannelAlias = alias }));
        }

        static SRadio RadioWith(params SZone[] zones)
        {
            return new SRadio { ZoneList = new SZoneList { Zones = zones } };
        }

        static string[] Aliases(Channel[] channels)
        {
            return channels.Select(c => Glob.ConvertToAnaChannel(c.ChanDatas).ChannelAlias).ToArray();
        }

        [Fact]
        public void FrequencySnapsOntoTheNearerGrid()
        {
            Assert.Equal(435.0125, Glob.FreqFormatter.Create().AdjustFreqValue(435.013), 6);
#pragma warning disable 618
            Assert.Equal(400.005, Glob.HandleFrequency(399.0), 6);
#pragma warning restore 618
        }

        [Theory]
        [InlineData(399.0, 400.005)]
        [InlineData(470.0, 469.995)]
        [InlineData(435.005, 435.005)]
        [InlineData(435.00625, 435.00625)]
        [InlineData(435.001, 435.0)]
        [InlineData(435.003, 435.005)]
        [InlineData(435.009, 435.00625)]
        [InlineData(435.00975, 435.0125)]
        public void FrequencyRules(double freq, double expected)
        {
            Assert.Equal(expected, Glob.FreqFormatter.Create().AdjustFreqValue(Glob.FreqRangeType.F400T470, freq), 6);
        }

        [Fact]
        public void FrequencyOutsideTheTableIsKept()
        {
            Assert.Equal(1.5, Glob.FreqFormatter.Create().AdjustFreqValue((Glob.FreqRangeType)7, 1.5));
        }

        [Fact]
        public void SetFreqTypeNotifiesEvenForABadName()
        {
            var seen = new System.Collections.Generic.List<object>();
            EventHandler<JCommon.ViewElementChangedEventArgs> listener = (s, e) => seen.Add(e.Element);
            Glob.m_FreqRangeMnt.ViewElementChanged += listener;
            try
            {
                Glob.SetFreqType("F400T470");
                Glob.SetFreqType("bogus");
            }
            finally
            {
                Glob.m_FreqRangeMnt.ViewElementChanged -= listener;
            }
            Assert.Equal(new object[] { "F400T470", "bogus" }, seen);
            Assert.Equal(400.005, Glob.FreqFormatter.Create().AdjustFreqValue(399.0), 6);
        }

        [Theory]
        [InlineData(new byte[] { 1, 2, 3, 4, 5 }, 3, new byte[] { 1, 2, 3 })]
        [InlineData(new byte[] { 7, 8 }, 4, new byte[] { 7, 8, 0, 0 })]
        public void ConvertBytesArrayCutsOrPads(byte[] input, int len, byte[] expected)
        {
            Assert.Equal(expected, Glob.ConvertBytesArray(input, len));
        }

        [Fact]
        public void BytesToTextDropsEveryNul()
        {
            Assert.Equal("abc", Glob.BytesToUTF8String(Encoding.UTF8.GetBytes("ab\0c\0\0")));
            Assert.Equal("中文", Glob.BytesToGBString(new byte[] { 0xD6, 0xD0, 0, 0xCE, 0xC4, 0 }));
            Assert.Equal(string.Empty, Glob.BytesToUTF8String(null));
            Assert.Equal(string.Empty, Glob.BytesToGBString(null));
        }

        [Fact]
        public void ChannelLookupFindsAnalogAndDigitalChannels()
        {
            var zones = new SZoneList { Zones = new[] { new SZone { ZoneNo = 1, Channels = new[] { Ana(1, "Alpha"), Dig(2, "Bravo") } } } };

            Assert.Equal("Alpha", Glob.GetChannelName(zones, 1, 1));
            Assert.Equal("Bravo", Glob.GetChannelName(zones, 1, 2));
            Assert.Equal("", Glob.GetChannelName(zones, 1, 3));
            Assert.Equal(ChannelType.Digital, Glob.GetChannel(zones, 1, 2).GetChannelType());
            Assert.Equal("Bravo", Glob.ConvertToDigChannel(Glob.GetChannel(zones, 1, 2).ChanDatas).ChannelAlias);
            Assert.Equal(0, Glob.ConvertToAnaChannel(Glob.GetChannel(zones, 2, 1).ChanDatas).ChannelNo);
        }

        [Fact]
        public void ChannelLookupStopsAtAZoneWithoutChannels()
        {
            var zones = new SZoneList { Zones = new[] { new SZone { ZoneNo = 1 }, new SZone { ZoneNo = 1, Channels = new[] { Ana(1, "Alpha") } } } };
            Assert.Equal("", Glob.GetChannelName(zones, 1, 1));
            Assert.Equal(0, Glob.ConvertToAnaChannel(Glob.GetChannel(zones, 1, 1).ChanDatas).ChannelNo);
        }

        [Fact]
        public void ChannelCountStopsAtTheFirstEmptySlot()
        {
            Assert.Equal(2, Glob.GetChannelCount(new SZone { Channels = new[] { Ana(1, "A"), Dig(2, "B"), new Channel(), Ana(5, "E") } }));
            Assert.Equal(0, Glob.GetChannelCount(new SZone { Channels = new[] { Dig(17, "Q") } }));
        }

        [Fact]
        public void StoreContactReplacesTheSameIndexOnly()
        {
            var radio = new SRadio { ContactList = new[] { new SContact { CttIndex = 1, CttType = 1 }, new SContact { CttIndex = 2, CttType = 1 } } };
            radio = Glob.StoreContact(radio, new SContact { CttIndex = 2, CttType = 3 });
            radio = Glob.StoreContact(radio, new SContact { CttIndex = 9, CttType = 3 });
            Assert.Equal(new byte[] { 1, 3 }, radio.ContactList.Select(c => c.CttType));
            Assert.Equal(new[] { 1, 2 }, radio.ContactList.Select(c => c.CttIndex));
        }

        [Fact]
        public void StoreChannelWritesTheRadioAndTheCallersZone()
        {
            SZone zone = new SZone { ZoneNo = 1, Channels = new[] { Ana(1, "Alpha"), Dig(2, "Bravo") } };
            SRadio radio = RadioWith(zone);

            radio = Glob.StoreChannel(radio, ref zone, new SAnalogChannel { ChannelNo = 1, ChannelAlias = "Base" });
            radio = Glob.StoreChannel(radio, ref zone, new SDigitalChannel { ChannelNo = 2, Type = ChannelType.Digital, ChannelAlias = "Car" });

            Assert.Equal("Base", Glob.GetChannelName(radio.ZoneList, 1, 1));
            Assert.Equal("Car", Glob.GetChannelName(radio.ZoneList, 1, 2));
            Assert.Equal(new[] { "Base", "Car" }, Aliases(zone.Channels));
        }

        [Fact]
        public void StoreChannelSkipsZoneZeroForAnalogOnly()
        {
            SZone zone = new SZone { ZoneNo = 0, Channels = new[] { Ana(1, "Alpha"), Dig(2, "Bravo") } };
            SRadio radio = RadioWith(zone);

            radio = Glob.StoreChannel(radio, ref zone, new SAnalogChannel { ChannelNo = 1, ChannelAlias = "Base" });
            radio = Glob.StoreChannel(radio, ref zone, new SDigitalChannel { ChannelNo = 2, Type = ChannelType.Digital, ChannelAlias = "Car" });

            Assert.Equal(new[] { "Alpha", "Car" }, Aliases(radio.ZoneList.Zones[0].Channels));
        }

        [Fact]
        public void DelChannelShiftsUpAndKeepsTheLength()
        {
            SZone zone = new SZone { ZoneNo = 3, Channels = new[] { Ana(1, "A"), Dig(2, "B"), Ana(3, "C") } };
            SRadio radio = Glob.DelChannel(RadioWith(zone), ref zone, 2);

            Assert.Equal(new[] { "A", "C", "" }, Aliases(radio.ZoneList.Zones[0].Channels).Select(a => a ?? ""));
            Assert.Equal(2, Glob.GetChannelCount(zone));
            Assert.NotSame(zone.Channels, radio.ZoneList.Zones[0].Channels);
        }

        [Fact]
        public void DelChannelSearchesFreshSlotsOfAZoneWithoutChannels()
        {
            SZone zone = new SZone { ZoneNo = 3 };
            SRadio radio = Glob.DelChannel(RadioWith(zone), ref zone, 5);
            Assert.Equal(16, radio.ZoneList.Zones[0].Channels.Length);
            Assert.Null(zone.Channels);
        }

        [Fact]
        public void PttTemplatesAreDeletedAndReset()
        {
            var radio = new SRadio { PttDTMF = Enumerable.Range(0, 32).Select(i => new SPttDTMFCode(i)).ToArray() };

            radio = Glob.DelPttTemplate(radio, 5);
            Assert.Equal(32, radio.PttDTMF.Length);
            Assert.Equal(6, radio.PttDTMF[5].CodeLen);
            Assert.Null(radio.PttDTMF[31].Code);

            SPttDTMFCode[] before = radio.PttDTMF;
            Assert.Same(before, Glob.DelPttTemplate(radio, 32).PttDTMF);

            radio.PttDTMF = new SPttDTMFCode[3];
            radio = Glob.ResetPttTemplate(radio);
            Assert.Equal(32, radio.PttDTMF.Length);
            Assert.All(radio.PttDTMF, p => Assert.Equal(0, p.CodeLen));
            Assert.All(radio.PttDTMF, p => Assert.NotNull(p.Code));
        }

        [Fact]
        public void StoreUrgAlarmReplacesTheMatchingAlarm()
        {
            var radio = new SRadio { AlarmSys = new[] { new SAlarmSys { AlarmAndID = new byte[] { 1 } }, new SAlarmSys { AlarmAndID = new byte[] { 2 } } } };
            var replacement = new SAlarmSys { AlarmAndID = new byte[] { 2 } };

            radio = Glob.StoreUrgAlarm(radio, replacement);
            radio = Glob.StoreUrgAlarm(radio, new SAlarmSys { AlarmAndID = new byte[] { 9 } });

            Assert.Same(replacement.AlarmAndID, radio.AlarmSys[1].AlarmAndID);
            Assert.Equal(new byte[] { 1, 2 }, radio.AlarmSys.Select(a => a.GetAlarmAndID(EmAlarmAndID.UrgentAca)));
        }

        [Fact]
        public void LanguageChangeSwitchesTheStrings()
        {
            // Before a language is set, the strings follow the thread's UI culture.
            typeof(Glob).GetField("s_Cultrue", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            Assert.Equal("Group Call", Glob.ConvertContactType(1));

            Glob.m_LangMnt.DoChange("zh-CN");
            Assert.Equal("组呼", Glob.GetString("UI_GCall"));
            Assert.Equal("个呼", Glob.ConvertContactType(5));

            Glob.m_LangMnt.DoChange("en-US");
            Assert.Equal("Group Call", Glob.ConvertContactType(4));
            Assert.Equal("All Call", Glob.GetResString("UI_ACall"));
            Assert.Equal("en-US", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        [Theory]
        [InlineData(11, "Duplex")]
        [InlineData(7, "Call without address")]
        [InlineData(12, "")]
        public void ContactTypeRules(byte type, string expected)
        {
            Glob.m_LangMnt.DoChange("en-US");
            Assert.Equal(expected, Glob.ConvertContactType(type));
        }

        [Fact]
        public void SetupLanguageFallsBackToEnglish()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "setup.dat"), "no language here");
            string old = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                Assert.Equal("en-US", Glob.GetSetupLangs());
                // A .dat file that is held open for reading elsewhere is read all the same.
                using (File.OpenRead(Path.Combine(dir, "setup.dat")))
                    Assert.Equal("en-US", Glob.GetSetupLangs());
            }
            finally
            {
                Environment.CurrentDirectory = old;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ComboListsFollowTheLoadedLanguage()
        {
            var box = new ComboBox();
            Glob.Comb.ConstructCombox(box, "CallType", true);
            Assert.Equal("组呼", box.Text);

            Glob.ReloadResource("en-US");
            Glob.ReloadResource("xx-XX");
            Glob.Comb.ConstructCombox(box, "CallType", false);
            Glob.Comb.SetSelectedItem(box, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, "2");
            Assert.Equal("Private Call", box.Text);

            Glob.ReloadResource("zh-CN");
            Glob.UpdateCombobox(new[] { box }, new[] { "CallType" });
            Assert.Equal("个呼", box.Text);
            Assert.Equal("2", Glob.Comb.GetSelectedValue(box));

            Glob.UpdateCombobox(new[] { box }, new[] { "CallType", "CallType" });
            Assert.Equal("2", Glob.Comb.GetSelectedValue(box));
        }

        [Fact]
        public void NullSelectionsPickTheFirstItem()
        {
            var one = new ComboBox();
            var two = new ComboBox();
            one.Items.AddRange(new object[] { "a", "b" });
            two.Items.AddRange(new object[] { "c", "d" });
            two.SelectedIndex = 1;

            Glob.CheckComboxNullSelection(one);
            var three = new ComboBox();
            three.Items.Add("e");
            Glob.CheckComboxexNullSelection(new[] { three, two });
            Assert.Equal(0, three.SelectedIndex);
            Assert.Equal(0, one.SelectedIndex);
            Assert.Equal(1, two.SelectedIndex);
            Assert.Throws<ArgumentOutOfRangeException>(() => Glob.CheckComboxNullSelection(new ComboBox()));
        }

        [Fact]
        public void MessagesGoToTheHookedHandlers()
        {
            object printed = null;
            string msg = null, url = null;
            bool? result = null;
            Glob.HookMsgHandler(o => printed = o);
            Glob.HookMsgHandler2((m, r) => { msg = m; result = r; });
            Glob.HookUrlHandler(t => url = t);

            Glob.Print(42);
            Glob.PrintMsg("Saved", true);
            Glob.ShowHelp("Zones");

            Assert.Equal("42", printed);
            Assert.Equal("Saved", msg);
            Assert.True(result);
            Assert.Equal("Zones", url);

            Glob.HookMsgHandler(null);
            Glob.HookMsgHandler2(null);
            Glob.HookUrlHandler(null);
            Glob.Print(1);
            Glob.PrintMsg("x", false);
            Glob.ShowHelp("x");
        }

        [Theory]
        [InlineData(true, "Black")]
        [InlineData(false, "Red")]
        public void PrintShowsTheDialogUntilOk(bool result, string color)
        {
            Dialogs.CloseNext(() => Glob.Print("Written", result), dialog =>
            {
                Label label = dialog.Controls.OfType<Label>().Single();
                Assert.Equal("Written", label.Text);
                Assert.Equal(Color.FromName(color).ToArgb(), label.ForeColor.ToArgb());
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        [Fact]
        public void NumericValuesOutOfRange()
        {
            var box = new NumericUpDown { Minimum = 0, Maximum = 100, Value = 50 };
            Glob.AssignNumericValue(box, 70);
            Assert.Equal(70, box.Value);
            Glob.AssignNumericValue(box, 200);
            Assert.Equal(0, box.Value);

            Glob.SetNumericCtrlValue(box, 30);
            Assert.Equal(30, box.Value);
            Glob.SetNumericCtrlValue(box, -1);
            Assert.Equal(30, box.Value);
        }

        [Fact]
        public void IniKeysAreWrittenAndReadBack()
        {
            IniHelper.FilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                Assert.Equal("57600", IniHelper.GetIniKeyValue("Path", "BauteRate", "57600"));
                IniHelper.WriteIniKey("Path", "BauteRate", "9600");
                IniHelper.WriteIniKey("Port", "COM", "/dev/ttyUSB0");
                IniHelper.WriteIniKey("Path", "BauteRate", "115200");
                IniHelper.WriteIniKey("Path", "FilePath", "fw.bin");

                Assert.Equal("115200", IniHelper.GetIniKeyValue("Path", "BauteRate", "57600"));
                Assert.Equal("fw.bin", IniHelper.GetIniKeyValue("Path", "FilePath"));
                Assert.Equal("", IniHelper.GetIniKeyValue("Port", "FilePath"));
                Assert.Equal(5, File.ReadAllLines(IniHelper.FilePath).Length);
            }
            finally
            {
                File.Delete(IniHelper.FilePath);
            }
        }
    }
}
