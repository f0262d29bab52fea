/*
 * Tests that drive one shared UpgradeSimplefrm through RadioFixture: each test runs on the form's
 * UI thread through fx.Ui, fires private click handlers with fx.Click, and reads private fields
 * with fx.Get. Results are checked against the messages captured by Dialogs, the ini settings, the
 * radio's log or the files it received. The form, its counters and the saved settings persist from
 * test to test, so tests compare counters with the value read just before acting. Tests that point
 * the program at another peer save fx.Port back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using AppConfigure;
using HCP.Pol;
using HCP.Pol.CpsCore;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The fixture is built once for the class, so any test may find settings and fields left by an
    /// earlier one.
    /// </summary>
    public class UpgradeTests : IClassFixture<RadioFixture>
    {
        private readonly RadioFixture fx;

        public UpgradeTests(RadioFixture fixture)
        {
            fx = fixture;
            // xUnit makes a new instance for each test, so this reselects the fixture's port
            // before every test.
            fx.Ui(() => fx.Get<ComboBox>("cmbComm").SelectedItem = fx.Port);
        }

        [Fact]
        public void StartMakesItsFilesAndRestoresTheSavedSettings()
        {
            // Restored was captured right after the form was shown, before any test changed the
            // settings, so it must equal what the fixture wrote to config.ini.
            Assert.Equal(new[] { "115200", fx.Firmware, fx.Port }, fx.Restored);
            Assert.True(fx.Ui(() => fx.Form.Visible));
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "read_id.txt")));
            Assert.True(File.Exists(IniHelper.FilePath));
        }

        [Fact]
        public void SearchSelectsTheSavedPortOrTheFirstAndSavesIt()
        {
            fx.Ui(() =>
            {
                ComboBox ports = fx.Get<ComboBox>("cmbComm");
                // Saving a port that the search cannot find should make the search fall back to
                // the first port, index 0, and save that port.
                new WebManagement().SaveCOM("/dev/none");
                fx.Click("btnSearchPort_Click");
                Assert.Contains(fx.Port, ports.Items.Cast<string>());
                Assert.Equal(0, ports.SelectedIndex);
                Assert.Equal(ports.Text, new WebManagement().GetCOM());

                // Once the fixture's port is the saved one, the search must select it by name
                // rather than by position.
                new WebManagement().SaveCOM(fx.Port);
                fx.Click("btnSearchPort_Click");
                Assert.Equal(fx.Port, ports.Text);
                Assert.Equal(fx.Port, new WebManagement().GetCOM());
            });
        }

        [Fact]
        public void BaudRateIsSavedAndUsedByTheLink()
        {
            foreach (string baud in new[] { "57600", "115200" })
            {
                fx.Ui(() => fx.Get<ComboBox>("cmbBaudrate").SelectedItem = baud);
                // No other step runs between selecting the item and this check, so the selection
                // change by itself must write the ini.
                Assert.Equal(baud, IniHelper.GetIniKeyValue("Path", "BauteRate"));
                Assert.True(CPS.OpenPort());
                // The link's private static s_Port is read to check the baud rate that OpenPort
                // actually used.
                var port = (SerialPort)typeof(CPS).GetField("s_Port", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.Equal(int.Parse(baud), port.BaudRate);
            }
        }

        [Fact]
        public void BrowseFirmwareSavesThePath()
        {
            string other = Path.Combine(fx.Work, "other.bin");
            File.WriteAllBytes(other, new byte[] { 1 });
            fx.Ui(() => Dialogs.ChooseFile(() => fx.Click("btnBrowseAppFile_Click"), other));
            Assert.Equal(other, fx.Ui(() => fx.Get<TextBox>("txtAppFile").Text));
            Assert.Equal(other, IniHelper.GetIniKeyValue("Path", "FilePath"));
        }

        [Fact]
        public void ReadIdShowsTheChipIdAndRecordsItOnce()
        {
            fx.Ui(() =>
            {
                // Clicking twice should add two successes, but the file must still hold the ID
                // only once.
                int succ = fx.Count("lblIDSucc");
                fx.Click("btnReadID_Click");
                fx.Click("btnReadID_Click");
                // The radio script was started with the lower-case chip id, so the form is
                // expected to show it upper-cased.
                Assert.Equal("1A2B3C4D", fx.Get<TextBox>("txtID").Text);
                Assert.Equal(succ + 2, fx.Count("lblIDSucc"));
            });
            string saved = File.ReadAllText(Path.Combine(Application.StartupPath, "read_id.txt"));
            Assert.Single(Regex.Matches(saved, "1A2B3C4D"));
        }

        [Fact]
        public void ReadIdWithNoRadioAnsweringCountsAFailure()
        {
            // STOP freezes the radio script, so the request gets no answer.
            fx.Signal("STOP");
            try
            {
                fx.Ui(() =>
                {
                    int fail = fx.Count("lblIDFail");
                    Assert.Equal("No answer from the radio to ID?.", Dialogs.Message(() => fx.Click("btnReadID_Click")));
                    Assert.Equal(fail + 1, fx.Count("lblIDFail"));
                });
            }
            finally
            {
                fx.Signal("CONT");
                // Gives the resumed script time to run again before the next test uses it.
                Thread.Sleep(300);
            }
        }

        [Fact]
        public void WriteSendsTheFirmwareByteForByte()
        {
            fx.Ui(() =>
            {
                // Set directly because an earlier test may have browsed to another file.
                fx.Get<TextBox>("txtAppFile").Text = fx.Firmware;
                int succ = fx.Count("lblWriteSucc");
                Assert.Equal("Write flash successfully.", Dialogs.Message(() => fx.Click("btnWrite_Click")));
                Assert.Equal(100, fx.Get<ProgressBar>("pgBar").Value);
                Assert.Equal(succ + 1, fx.Count("lblWriteSucc"));
            });
            // The radio script writes what it receives into the received folder under the
            // firmware's file name.
            Assert.Equal(File.ReadAllBytes(fx.Firmware), File.ReadAllBytes(Path.Combine(fx.Work, "received", "fw.bin")));
        }

        [Fact]
        public void WriteCountsAFailureWhenTheRadioStaysOutOfItsBootloader()
        {
            // This peer answers ID? with the chip id and anything else with an ERR line, so the
            // write gets past the ID read and is refused at BOOT.
            var radio = StartPeer("noboot.py", "while True: os.write(m,b'ID=1A2B3C4D\\n' if b'ID?' in os.read(m,4096) else b'ERR no bootloader\\n')");
            try
            {
                fx.Ui(() =>
                {
                    fx.Get<TextBox>("txtAppFile").Text = fx.Firmware;
                    int fail = fx.Count("lblWriteFail");
                    Assert.Equal("The radio refused BOOT: no bootloader", Dialogs.Message(() => fx.Click("btnWrite_Click")));
                    Assert.Equal(fail + 1, fx.Count("lblWriteFail"));
                });
            }
            finally
            {
                radio.Kill();
                new WebManagement().SaveCOM(fx.Port);
            }
        }

        [Fact]
        public void WriteWithoutFirmwareAsksForIt()
        {
            fx.Ui(() =>
            {
                // An empty path must stop the write before the radio is contacted.
                fx.Get<TextBox>("txtAppFile").Text = "";
                Assert.Equal("Please select firmware file.", Dialogs.Message(() => fx.Click("btnWrite_Click")));
            });
        }

        [Fact]
        public void BrowseKeyFileReadsItsIdKeyLines()
        {
            string keys = Path.Combine(fx.Work, "keys.txt");
            // Lines are key=code pairs, a line without '=', and a blank line; codes and ids are
            // expected upper-cased, and a line after the blank is still read.
            File.WriteAllText(keys, "ffff0000=code-two\nnot a key\n1a2b3c4d=code-one\n\n12345678=after-a-blank\n");
            fx.Ui(() => Dialogs.ChooseFile(() => fx.Click("btnBrowseKeyFileClick"), keys));
            var read = fx.Get<Dictionary<string, string>>("keysDict");
            Assert.Equal("CODE-ONE", read["1A2B3C4D"]);
            Assert.Equal("CODE-TWO", read["FFFF0000"]);
            Assert.Equal("AFTER-A-BLANK", read["12345678"]);
        }

        [Fact]
        public void ActivateSendsTheCodeAndTheRadioRefusesIt()
        {
            // The dictionary is the form's own instance, so changes made here are seen by the
            // activate handler.
            var keys = fx.Get<Dictionary<string, string>>("keysDict");
            fx.Ui(() =>
            {
                // With no entries, activation must report that no code exists for the chip id.
                keys.Clear();
                Assert.Equal("No activation code found for ID '1A2B3C4D', please assure select correct key file.",
                    Dialogs.Message(() => fx.Click("btnActivate_Click")));

                keys["1A2B3C4D"] = "CODE-ONE";
                int fail = fx.Count("lblActivateFail");
                Assert.Equal("Activate radio failed.", Dialogs.Message(() => fx.Click("btnActivate_Click")));
                Assert.Equal(fail + 1, fx.Count("lblActivateFail"));
            });
            // The radio's log line shows it received the id and code and replied ERR.
            Assert.Contains("ACT 1A2B3C4D CODE-ONE -> ERR", fx.RadioLog);
        }

        [Fact]
        public void EngineerBoxReadsAndWritesTheClientId()
        {
            fx.Ui(() =>
            {
                Button write = fx.Get<Button>("button_EngWrite");
                // Only the second password is expected to enable the write button.
                fx.Get<TextBox>("textBox_Password").Text = "ENG0711";
                Assert.False(write.Enabled);
                fx.Get<TextBox>("textBox_Password").Text = "ENG0712";
                Assert.True(write.Enabled);

                fx.Get<ComboBox>("comboBox_ClientID").SelectedIndex = 0;
                Assert.Equal("The firmware[ID=2] is not in conformity with the ID with models.", Dialogs.Message(() => fx.Click("button_PWDOK_Click")));
                // The client id reported by the radio script, 2, shows as 0X02, and the check
                // against the selected model fails.
                Assert.Equal("0X02", fx.Get<TextBox>("textBox_ClientID").Text);

                Assert.Equal("Write ID successfully.", Dialogs.Message(() => fx.Click("button_EngWrite_Click")));
                fx.Click("button_PWDOK_Click");
                // After writing with index 0 selected, a new read is expected to show 0X01.
                Assert.Equal("0X01", fx.Get<TextBox>("textBox_ClientID").Text);
            });
        }

        [Fact]
        public void LinkGivesUpOnABlockThatIsAlwaysRefused()
        {
            // This peer answers every read with the single byte 0x15, the ASCII NAK, so every
            // block is refused.
            var nak = StartPeer("nak.py", "while os.read(m,4096): os.write(m,b'\\x15')");
            try
            {
                Assert.True(CPS.OpenPort());
                // Called directly, outside the form; 100 zero bytes are enough to reach block 1,
                // which is retried until the tenth refusal.
                ExecResult result = CPS.WriteFlash(new byte[100]);
                Assert.False(result.Result);
                Assert.Equal("The radio refused block 1 10 times.", result.Message);
            }
            finally
            {
                nak.Kill();
                new WebManagement().SaveCOM(fx.Port);
            }
        }

        /// <summary>
        /// Starts a peer on a pseudo-terminal of its own, which runs loop on its side m, and saves
        /// the peer's port as the program's.
        /// </summary>
        private Process StartPeer(string name, string loop)
        {
            // The script opens a pseudo-terminal, sets the slave side s to raw mode, and prints
            // its name with flush so the test can read it at once; the appended loop then runs on
            // the master side m.
            File.WriteAllText(Path.Combine(fx.Work, name), "import os,pty,tty\nm,s=pty.openpty()\ntty.setraw(s)\nprint(os.ttyname(s),flush=True)\n" + loop);
            var peer = RadioFixture.Start("python3", Path.Combine(fx.Work, name));
            // The first output line is the slave's device name, saved as the program's port so the
            // next OpenPort connects to this peer.
            new WebManagement().SaveCOM(peer.StandardOutput.ReadLine());
            return peer;
        }
    }
}
