/*
 * Drives a serial-port firmware tool: it picks a COM port and baud rate, reads a chip ID, writes a
 * firmware file to flash, activates a radio from a key file, and reads or writes a client ID, all
 * through the static HCP.Pol.CpsCore.CPS object. Settings persist in an INI file next to the
 * executable, which holds the baud rate and last firmware path, while every chip ID read is
 * appended once to a text file in the same folder. Each device action opens the port first and
 * then bumps a success or fail counter that its finally block copies into a label. The firmware
 * write calls ReadID before switching the chip into bootloader mode, and while it runs the Write
 * and Read ID buttons are disabled and window moves are blocked. Progress arrives through the
 * CPSProgressChanged event and is marshalled onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using log4net;
using System.IO.Ports;
using HCP.Pol;
using System.IO;
using AppConfigure;

namespace BmpDataReadTest
{
    public partial class UpgradeSimplefrm : Form
    {
        private static ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Both file names start as bare names and are made absolute in the constructor, so code
        /// that runs before that sees relative paths.
        /// </summary>
        private static string fileName = "config.ini";
        private static string idSavedFile = "read_id.txt";
        private static string EngPassword = "ENG0712";
        #region Move window 
        private const string sectionFile = "Path";
        private const string keyFilepath = "FilePath";
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF012;   // 移动 
        #endregion

        /// <summary>
        /// Stores and returns the chosen COM port name; btnWrite_Click and button_EngWrite_Click
        /// refuse to run while GetCOM() is empty.
        /// </summary>
        private WebManagement mnt =  new HCP.Pol.WebManagement();
        /// <summary>
        /// Last percentage reported by CPS, kept in a field so UpdatePgStatus can re-invoke itself
        /// on the UI thread with no arguments.
        /// </summary>
        private float m_UpdateStep = 0;
        private static string keyContent;
        
        /// <summary>
        /// Client ID expected by ReadClientID and sent by button_EngWrite_Click; it is set from the
        /// model combo box as its index plus one.
        /// </summary>
        private int EngClientID = 0;
        private int readIDSucc = 0;
        private int readIDFail = 0;
        private int writeSucc = 0;
        private int writeFail = 0;
        private int activateSucc = 0;
        private int activateFail = 0;
        private int engineerSucc = 0;
        private int engineerFail = 0;
        /// <summary>
        /// Whole firmware file held in memory; LoadFile replaces it on every write, and it becomes
        /// null when the path no longer exists.
        /// </summary>
        private byte[] buffer;
        private int defCHKSUM = 0xDC23;
        private int FileChksum = 0;
        private Dictionary<string, string> keysDict = new Dictionary<string, string>();
        /// <summary>
        /// Read by WndProc to block window moves while a write is in progress; only
        /// SetOperateButtonStatus changes it.
        /// </summary>
        private bool isUpdating = false;
        private int ClientId = 0;
        public UpgradeSimplefrm()
        {
            InitializeComponent();

            groupBox1.Enabled = groupBox2.Enabled = true;
            label_ClientID.Visible = comboBox_ClientID.Visible = false;  
  
            HCP.Pol.CpsCore.CPS.CPSProgressChanged += new EventHandler<CPSProgressEventArgs>(CPS_CPSProgressChanged);
            StartPosition = FormStartPosition.CenterScreen;
            this.cmbComm.SelectedIndexChanged += new EventHandler(cmbComm_SelectedIndexChanged);
            // Joins the startup folder and file name with exactly one backslash, whether or not
            // StartupPath already ends with one.
            fileName = Application.StartupPath + (Application.StartupPath.EndsWith(@"\") ? "" : @"\") + fileName;
            idSavedFile = Application.StartupPath + (Application.StartupPath.EndsWith(@"\") ? "" : @"\") + idSavedFile;
            button_EngWrite.Enabled = false;
            groupBox_Engineer.Visible = false;
            // This fires comboBox_ClientID_SelectedIndexChanged, so EngClientID starts at 1 rather
            // than 0.
            comboBox_ClientID.SelectedIndex = 0; 

            // Empty files are created up front so later reads and the ID-file toolbar button find
            // them; a failure only shows a message and the form still opens.
            if (!File.Exists(fileName))
            {
                try
                {
                    using (FileStream fStream = File.Create(fileName)) { }
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Warn("User do not get administrator right to create file.", ex);
                    PrintMsg("You don't get the authorization to create file. ", true);

                }
                catch (Exception ex)
                {
                    Log.Warn(ex);
                    PrintMsg(ex.Message, true);
                }
            }
            if (!File.Exists(idSavedFile))
            {
                try
                {
                    using (FileStream fStream = File.Create(idSavedFile)) { }
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Warn("User do not get administrator right to create file.", ex);
                    PrintMsg("You don't get the authorization to create file. ", false);

                }
                catch (Exception ex)
                {
                    Log.Warn(ex);
                    PrintMsg(ex.Message, false);
                }
            }

            // Must be set before the Shown handler below and before any baud or path change,
            // because every IniHelper call reads and writes this file.
            IniHelper.FilePath = fileName;
            // Work that touches the INI file and the ports waits until the form is shown, so any
            // message boxes appear over a visible window.
            this.Shown += new EventHandler((s, e) =>
            {  
                // Falls back to "57600" when the key is missing; selecting the matching item fires
                // cmbBaudrate_SelectedIndexChanged, which pushes the rate into CPS and writes it
                // back.
                string val = IniHelper.GetIniKeyValue(sectionFile, "BauteRate", "57600");
                for (int i1 = 0; i1 < cmbBaudrate.Items.Count; i1++)
                {
                    if (cmbBaudrate.Items[i1].ToString() == val)
                        cmbBaudrate.SelectedIndex = i1;
                }

                // A saved path is loaded only if it still exists on disk; otherwise the handler
                // returns early and CheckPorts is skipped for this show.
                if (File.Exists(fileName))
                {
                    string filepath = IniHelper.GetIniKeyValue(sectionFile, keyFilepath);

                    if (string.IsNullOrEmpty(filepath))
                        return;
                    if (!File.Exists(filepath)) return;
                    txtAppFile.Text = filepath;
                    using (FileStream fs = File.OpenRead(filepath))
                    {
                        buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                        Log.Debug("file size:" + buffer.Length);
                    }
                }

                // Fills the port list and selects the saved port; this runs only after the
                // firmware-path checks above pass.
                CheckPorts();
            });
        }

        /// <summary>
        /// Saves the newly chosen port name each time the selection changes, including the
        /// selections made by CheckPorts.
        /// </summary>
        void cmbComm_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strCom = this.cmbComm.Text;
            mnt.SaveCOM(strCom);
        }
         

        /// <summary>
        /// Raised by CPS during a flash write, possibly off the UI thread, so it stores the value
        /// and hands off to UpdatePgStatus.
        /// </summary>
        void CPS_CPSProgressChanged(object sender, CPSProgressEventArgs e)
        {
            m_UpdateStep = e.Progress;
            UpdatePgStatus();
        }


        /// <summary>
        /// If called from another thread it re-enters itself on the UI thread through a blocking
        /// Invoke. For example, a progress of 42.6 shows "43%" because "f0" rounds, and sets the
        /// bar to 42 because the cast truncates.
        /// </summary>
        private void UpdatePgStatus()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdatePgStatus));
            }
            else
            {
                lblprogress.Text = m_UpdateStep.ToString("f0") + "%";
                // The designer leaves the bar at its default range of 0 to 100, so a progress
                // value outside that range throws here.
                pgBar.Value = (int)(m_UpdateStep);
                pgBar.Refresh();
                lblprogress.Refresh();
                // Pumps pending messages so the bar repaints while the write runs on the UI
                // thread.
                Application.DoEvents();
            } 
        }

        /// <summary>
        /// Stores only the path here; the file's bytes are read again by LoadFile when Write is
        /// pressed, so a file edited after browsing is still picked up.
        /// </summary>
        private void btnBrowseAppFile_Click(object sender, EventArgs e)
        {
            opendlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            opendlg.Filter = "bin file|*.bin";
            if (opendlg.ShowDialog() == DialogResult.OK)
            {
                txtAppFile.Text = opendlg.FileName;
                Log.Debug("open app file:" + txtAppFile.Text);

                if (File.Exists(txtAppFile.Text))
                {
                    IniHelper.WriteIniKey(sectionFile, keyFilepath, txtAppFile.Text);
                }
            }
        }

        /// <summary>
        /// Computes a ones'-complement checksum over big-endian 16-bit words. Reading always starts
        /// at index 0, whatever offset is passed. For bytes 12 34 56, the words give 0x1234 +
        /// 0x5600 = 0x6834, and inverting gives 0x97CB.
        /// </summary>
        private ushort CCheckSum(byte[] buffer, int offset, int Length)
        {
            uint sum = 0x0000;

            int idx = 0;
            while (Length > 1)
            {
                sum += (uint)(0xFFFF & ((uint)(buffer[idx]) << 8 | buffer[idx + 1]));
                idx += 2;
                Length -= 2;
            }

            // An odd trailing byte is treated as the high half of a word padded with zero.
            if (Length > 0)
            {
                sum += (uint)((0xFF & buffer[idx]) << 8);
            }

            // Folds carries back in until the sum fits in 16 bits; for example, 0x10001 becomes
            // 0x0001 + 0x0001 = 0x0002.
            while ((sum >> 16) != 0)
            {
                sum = (sum & 0xFFFF) + (sum >> 16);
            }

            return (ushort)(sum ^ 0xFFFF);
        }

        /// <summary>
        /// Reloads the firmware and stores its checksum in FileChksum; if nothing is loaded it
        /// shows a prompt and leaves FileChksum unchanged.
        /// </summary>
        private void CheckFileOk()
        {
            LoadFile();

            if (buffer == null || buffer.Length == 0 || string.IsNullOrEmpty(txtAppFile.Text))
            {
                PrintMsg("Please select firmware file.", false);
                return;
            }
            else
                FileChksum = CCheckSum(buffer, 0, buffer.Length);
        }
         
        /// <summary>
        /// Reads the whole file into buffer in a single Read call, and sets buffer to null when the
        /// path in the text box does not exist.
        /// </summary>
        private void LoadFile()
        {
            if (!File.Exists(txtAppFile.Text))
            {
                buffer = null;
                return;
            }
            using (FileStream fs = File.OpenRead(txtAppFile.Text))
            {
                buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                Log.Debug("file size:" + buffer.Length);
            }
        }

        /// <summary>
        /// Update 
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Both the combo selection and the saved port name must be present, since CPS opens
            // its port on its own.
            if (cmbComm.SelectedIndex == -1 || string.IsNullOrEmpty(mnt.GetCOM()))
            {
                PrintMsg("Please select COM port.", false);
                return;
            }
             
            // Loads the file again so the bytes match the file as it is on disk now.
            LoadFile();
            if (buffer == null || buffer.Length == 0 || string.IsNullOrEmpty(txtAppFile.Text))
            {
                PrintMsg("Please select firmware file.", false);
                return;
            }
            if (!File.Exists(txtAppFile.Text))
            {
                PrintMsg("The firmware file you selected is not existed in disk.", false);
            }
             
            //check port.
            bool portOpened = HCP.Pol.CpsCore.CPS.OpenPort();
            if (!portOpened)
            {
                MessageBox.Show("Open COM port failed.");
                return;
            }
 
            // From here on the buttons are disabled; the finally block re-enables them on every
            // path, including an early return after ReadID fails.
            SetOperateButtonStatus(false);

            try
            {
                // The write starts with a chip ID read, which also records the ID; if that read
                // fails, writeFail is not incremented.
                if(!ReadID())
                    return;

                System.Threading.Thread.Sleep(600);

                // Each stage runs only if the one before it succeeded: bootloader mode, then the
                // file header with the buffer length, then the flash data. Any failed stage adds
                // one to writeFail.
                ExecResult result = HCP.Pol.CpsCore.CPS.StepIntoChipMode(HCP.Pol.RW.ChipMode.AppBootloader);
                if (result.Result)
                {
                    result = HCP.Pol.CpsCore.CPS.WriteYModemFileHeader(txtAppFile.Text, buffer.Length);
                    if (result.Result)
                    {
                        result = HCP.Pol.CpsCore.CPS.WriteFlash(buffer);
                        if (result.Result)
                        { 
                            writeSucc++;
                            PrintMsg("Write flash successfully.", false);
                        }
                        else
                        {
                            writeFail++;
                            PrintMsg(result.Message, true);
                        }
                    }
                    else
                    {
                        writeFail++;
                        PrintMsg(result.Message, true);
                    }
                }
                else
                {
                    writeFail++;
                    PrintMsg(result.Message, true);
                }

            }
            catch (Exception fx)
            {
                Log.Warn(fx);
                writeFail++;
                PrintMsg(fx.Message, true);
            }
            finally
            {
                SetOperateButtonStatus(true);

                lblWriteFail.Text = writeFail.ToString();
                lblWriteSucc.Text = writeSucc.ToString();
            } 
        }

        private void btnSearchPort_Click(object sender, EventArgs e)
        {
            CheckPorts();
        }
         

        /// <summary>
        /// Clearing the items resets SelectedIndex to -1, so the code below either restores the
        /// saved port, falls back to the first port found, or leaves nothing selected when no ports
        /// exist.
        /// </summary>
        private void CheckPorts()
        {
            this.cmbComm.Items.Clear();
            string[] comms = SerialPort.GetPortNames();
            foreach (string s in comms)
            {
                this.cmbComm.Items.Add(s);
            }

            WebManagement mnt = new WebManagement();
            for (int i = 0; i < cmbComm.Items.Count; i++)
            {
                if (cmbComm.Items[i].ToString() == mnt.GetCOM())
                {
                    cmbComm.SelectedIndex = i;
                    break;
                }
            }

            // Whichever branch runs, the selected port is saved back so GetCOM() matches the combo
            // box.
            if (cmbComm.SelectedIndex == -1)
            {
                if (cmbComm.Items.Count > 0)
                {
                    cmbComm.SelectedIndex = 0;
                    mnt.SaveCOM(cmbComm.Text);
                }

            }
            else
            {
                string strCom = this.cmbComm.Text;
                mnt.SaveCOM(strCom);
            }
        }

        private void btnReadID_Click(object sender, EventArgs e)
        {
            ReadID();
        }

        /// <summary>
        /// Returns true only when the port opens and the boot ID is read. Exceptions from the CPS
        /// calls are not caught here; btnWrite_Click and btnActivate_Click catch them, and the
        /// finally below still refreshes the counters.
        /// </summary>
        private bool ReadID()
        {
            string id = null;
            try
            {
                //check port.
                bool portOpened = HCP.Pol.CpsCore.CPS.OpenPort();
                if (!portOpened)
                {
                    PrintMsg("Open COM port failed.", true);
                    return false;
                }

                ExecResult result = HCP.Pol.CpsCore.CPS.ReadBootID(ref id);
                if (!result.Result)
                {
                    readIDFail++;
                    PrintMsg(result.Message, true);
                    return false;
                }
                // Upper-cases the ID and drops a trailing "0X"; for example, "1a2b0x" becomes
                // "1A2B".
                id = id.ToUpper();
                if (id.EndsWith("0X"))
                    id = id.Substring(0, id.Length - 2);

                txtID.Text = id;
                readIDSucc++;

                if (!File.Exists(idSavedFile))
                {
                    using (FileStream fStream = File.Create(idSavedFile)) { }
                }

                // Reads the whole ID file and appends "ID," plus a newline only when the ID text
                // does not already appear anywhere in it, so each chip is listed once.
                using (FileStream fss = new FileStream(idSavedFile, FileMode.OpenOrCreate))
                {
                    byte[] buf = new byte[fss.Length];
                    fss.Read(buf, 0, buf.Length);
                    string strBuf = Encoding.Default.GetString(buf);

                    // Line breaks are removed before the search so the Contains check and the
                    // appended line use the same text.
                    id = id.Replace(Environment.NewLine, "").Replace("\n", "").Replace("\r", "");
                    if (!strBuf.Contains(id))
                    {
                        fss.Seek(fss.Length, SeekOrigin.Begin);
                        byte[] buff = Encoding.Default.GetBytes(id + "," + Environment.NewLine);
                        fss.Write(buff, 0, buff.Length);
                        fss.Flush();
                    }
                }
            }
            finally
            {
                lblIDSucc.Text = readIDSucc.ToString();
                lblIDFail.Text = readIDFail.ToString();
            }
            return true;


        }

        /// <summary>
        /// Ties button state to isUpdating: disabling the buttons marks a write in progress, which
        /// WndProc uses to block window moves.
        /// </summary>
        private void SetOperateButtonStatus(bool isAvaliable)
        {
            btnWrite.Enabled = btnReadID.Enabled = isAvaliable;
            isUpdating = !isAvaliable;
        }

        public static void PrintMsg(string msg, bool isErrorMsg)
        {
            MessageBox.Show(msg, "Info", MessageBoxButtons.OK, (isErrorMsg ? MessageBoxIcon.Error : MessageBoxIcon.Information));
        }

        private void tsbtnOpenIDFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(idSavedFile))
            {
                try
                {
                    System.Diagnostics.Process.Start(idSavedFile);
                }
                catch (Exception fex)
                {
                    Log.Warn(fex);
                }
            }
        }

        #region Activate Code
        /// <summary>
        /// Adds ID=key pairs from the chosen text file to keysDict. Entries build up across several
        /// files, and the first value loaded for an ID is kept.
        /// </summary>
        private void btnBrowseKeyFileClick(object sender, EventArgs e)
        {
            opendlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            opendlg.Filter = "txt file|*.txt";
            if (opendlg.ShowDialog() == DialogResult.OK)
            {
                txtkeyFile.Text = opendlg.FileName;
                Log.Debug("open key file:" + txtkeyFile.Text);

                if (File.Exists(txtkeyFile.Text))
                {
                    using (FileStream fStream = File.OpenRead(txtkeyFile.Text))
                    {
                        StreamReader sr = new StreamReader(fStream);
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // The whole line is upper-cased, so the key value is stored in upper
                            // case too; for example, "ab12=xy" is stored as keysDict["AB12"] =
                            // "XY".
                            line = line.ToUpper().Replace("\r", "").Replace("\n", "").Trim();
                            string[] al = line.Split(new char[] { '=' });
                            // Lines with no '=' or with more than one '=' are skipped.
                            if (al.Length == 2)
                            {
                                if (!keysDict.ContainsKey(al[0]))
                                {
                                    keysDict[al[0].ToUpper()] = al[1];
                                }
                            }
                        }
                    }
                }
                else
                    PrintMsg("the key file is not existed.", true);
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                // The ID must come from the chip, not from the text box, so activation always uses
                // the ID that was just read.
                if (!ReadID())
                    return;

                // Normalized the same way as the key-file entries so the dictionary lookup
                // matches.
                txtID.Text = txtID.Text.Trim().ToUpper().Replace("\r", "").Replace("\n", "");
                if (!keysDict.ContainsKey(txtID.Text))
                {
                    PrintMsg("No activation code found for ID '" + txtID.Text + "', please assure select correct key file.", true);
                    return;
                }

                #region Activate
                // Parses the ID as hexadecimal; non-hex text throws here and is counted as a
                // failed activation by the catch block.
                uint uid = Convert.ToUInt32(txtID.Text, 16);

                //check port.
                bool portOpened = HCP.Pol.CpsCore.CPS.OpenPort();
                if (!portOpened)
                {
                    activateFail++;
                    PrintMsg("Open COM port failed.", true);
                    return;
                }
                string keyStr = this.keysDict[txtID.Text];
                ExecResult result = HCP.Pol.CpsCore.CPS.Activate(uid, keyStr);
                if (result.Result)
                {
                    activateSucc++;
                    PrintMsg("Activate radio successfully.", false);
                }
                else
                {
                    activateFail++;
                    PrintMsg("Activate radio failed.", false);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                activateFail++;
                PrintMsg(ex.Message, true);
            }
            finally
            {
                lblActivateFail.Text = activateFail.ToString();
                lblActivateSucc.Text = activateSucc.ToString();
            }
        }
        #endregion

        /// <summary>
        /// If the item does not parse as a number, baud stays 0 and 0 is both applied and saved.
        /// The key name must match the one read in the Shown handler.
        /// </summary>
        private void cmbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int baud = 0;
            int.TryParse(cmbBaudrate.SelectedItem.ToString(), out baud);
            HCP.Pol.CpsCore.CPS.BautRate = baud;
            IniHelper.WriteIniKey(sectionFile, "BauteRate", baud.ToString());
        }

        /// <summary>
        /// Drops the system-command message whose WParam equals SC_MOVE while isUpdating is set;
        /// all other messages go to the base handler.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                switch ((int)m.WParam)
                {
                    case SC_MOVE:
                        Log.Info("moving");
                        if (isUpdating)
                        {
                            Log.Info("return...........");
                            return;
                        }
                        break;
                    default:
                        break;
                }

            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Reads the client ID into the ClientId field and accepts it only if it equals
        /// EngClientID. The finally block shows it in hex on every path; for example, 2 shows as
        /// "0X02" and 255 as "0XFF".
        /// </summary>
        private bool ReadClientID()
        {
            try
            {
                //check port.
                bool portOpened = HCP.Pol.CpsCore.CPS.OpenPort();
                if (!portOpened)
                {
                    PrintMsg("Open COM port failed.", true);
                    return false;
                }

                ExecResult result = HCP.Pol.CpsCore.CPS.CPSReadClientID(ref ClientId);
                if (!result.Result)
                {
                    PrintMsg(result.Message, true);
                    return false;
                }

                if (EngClientID != ClientId)
                {
                    PrintMsg("The firmware[ID=" + ClientId + "] is not in conformity with the ID with models.", false);
                    return false;
                }
            }
            finally
            {
                textBox_ClientID.Text = "0X" + ClientId.ToString("X2");
            }
            return true;
        }

        /// <summary>
        /// Compares the first eight characters of the file name with the selected model text; for
        /// example, "TK-U100D_v1.bin" gives "TK-U100D". Names shorter than eight characters make
        /// Substring throw.
        /// </summary>
        private bool CheckFileName(string Fname)
        {
            string modelName = comboBox_ClientID.Text;
            string fna = Path.GetFileName(Fname);
            string fname = fna.Substring(0,8);
            if(modelName != fname)
            {
                PrintMsg("The firmware is not in conformity with the NAME with models.", false);
                return false;
            }
            return true; 
        }

        private void button_PWDOK_Click(object sender, EventArgs e)
        {
            ReadClientID();
        }

        /// <summary>
        /// Writes EngClientID, taken from the model combo, to the device. The button is enabled
        /// only while the password box matches EngPassword.
        /// </summary>
        private void button_EngWrite_Click(object sender, EventArgs e)
        {
            if (cmbComm.SelectedIndex == -1 || string.IsNullOrEmpty(mnt.GetCOM()))
            {
                PrintMsg("Please select COM port.", false);
                return;
            }

            try
            {
                //check port.
                bool portOpened = HCP.Pol.CpsCore.CPS.OpenPort();
                if (!portOpened)
                {
                    engineerFail++;
                    PrintMsg("Open COM port failed.", true);
                    return;
                }

                ExecResult result = HCP.Pol.CpsCore.CPS.WriteClientID(EngClientID);
                if (result.Result)
                {
                    engineerSucc++;
                    PrintMsg("Write ID successfully.", false);
                }
                else
                {
                    engineerFail++;
                    PrintMsg("Write ID failed.", false);
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                engineerFail++;
                PrintMsg(ex.Message, true);
            }
            finally
            {
                label_EngFail.Text = engineerFail.ToString();
                label_EngSucc.Text = engineerSucc.ToString();
            }
        }

        /// <summary>
        /// Index 0 maps to client ID 1 and index 1 maps to client ID 2.
        /// </summary>
        private void comboBox_ClientID_SelectedIndexChanged(object sender, EventArgs e)
        {
            EngClientID = comboBox_ClientID.SelectedIndex + 1; 
        }

        /// <summary>
        /// Checked on every keystroke with an exact, case-sensitive match; any other text disables
        /// the engineer write button again.
        /// </summary>
        private void textBox_Password_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Password.Text == EngPassword)
                button_EngWrite.Enabled = true;
            else
                button_EngWrite.Enabled = false;
        }
    }
}
