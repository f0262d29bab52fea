/*
 * Shows a modal message with a single OK button. A caller sets the text and a black or red colour,
 * then the static Show runs ShowDialog. The form is created hidden and becomes visible on its
 * Shown event; layout and texts come from the form's resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HCP
{
    public class InfoDailog : Form
    {
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Visible starts false and is set true only once the Shown event fires.
        /// </summary>
        public InfoDailog()
        {
            this.Visible = false;
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(InfoDailog_Load);
            this.Shown += new EventHandler(InfoDailog_Shown);
        }

        void InfoDailog_Shown(object sender, EventArgs e)
        {
            this.Visible = true;
        }

        void InfoDailog_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 设置要提示的信息
        /// </summary>
        /// <param name="msg"></param>
        public void SetMsg(string msg)
        {
            lblMsg.Text = msg;
        }
        /// <summary>
        /// 设置消息颜色
        /// </summary>
        /// <param name="bFlag"></param>
        public void SetMsgColor(bool bFlag)
        {
            lblMsg.ForeColor = bFlag ? Color.Black : Color.Red;
        }
        /// <summary>
        /// 设置消息颜色
        /// </summary>
        /// <param name="msgColor"></param>
        public void SetMsgColor(Color msgColor)
        {
            lblMsg.ForeColor = msgColor;
        }
        /// <summary>
        /// 显示消息提示框
        /// </summary>
        /// <param name="dalog"></param>
        public static void Show(InfoDailog dalog)
        {
            // A null dialog is ignored. Otherwise the call blocks until the dialog closes, which
            // the OK button does through its DialogResult, or the Enter key through AcceptButton.
            if (null != dalog) dalog.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoDailog));
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // InfoDailog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMsg);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoDailog";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
    }
}
