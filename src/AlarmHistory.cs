/*
 * Reads the drive's alarm code history over the supplied connection and shows it in an alarm
 * history control. Before any ACL command is sent, the form checks the shared
 * AppSettings.IsACLMode flag and, if needed, switches the drive into that mode. Load reads the
 * history once. Refresh first sends a reset command and then reads the history again. Only a reply
 * of at least 16 bytes replaces what is on display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.BLDConfigurator.Common;
using ELLATRO.BLDConfigurator.Model;
using ELLATRO.Communication;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using ELLATRO.WinControl;

namespace ELLATRO.BLDConfigurator.AppMain
{
	/// <summary>
	/// 历史报警显示窗口
	/// </summary>
	public class AlarmHistory : Form
	{
		/// <summary>
		/// The connection passed to the constructor; it must not be null, because Load reads IsOpen
		/// straight away.
		/// </summary>
		private ICommunication _comm;

		/// <summary>
		/// 设计器变量
		/// </summary>
		private IContainer components = null;
		private GroupBox grpAlarmHistory;
		private ELLATRO.WinControl.AlarmHistory uC_AlarmHistory1;
		private PictureBox pbAlarmColor;
		private Label lbAlarmColor;
		private Label lbTip;
		private Button btnRefresh;
		private Button btnClose;

		/// <summary>
		/// Hidden from the designer's property grid. The value is stored on the inner control,
		/// which InitializeComponent sets to null.
		/// </summary>
		[Browsable(false)]
		public Type EnumAlarmDescription
		{
			get { return uC_AlarmHistory1.EnumAlarmDescription; }
			set { uC_AlarmHistory1.EnumAlarmDescription = value; }
		}

		/// <summary>
		///  构造函数
		/// </summary>
		/// <param name="comm">通讯接口</param>
		public AlarmHistory(ICommunication comm)
		{
			InitializeComponent();
			_comm = comm;
		}

		/// <summary>
		/// 窗口加载事件
		/// </summary>
		private void AlarmHistory_Load(object sender, EventArgs e)
		{
            this.Font = new Font(WinControlSettings.GetAppSetting("FontName"), 9F);

			string sMessage = Language.GetMessage("");
			string sCaption = Language.GetMessage("");
			// If the connection is closed, the form shows a message and closes, and the return
			// keeps the ACL commands below from being sent.
			if (!_comm.IsOpen)
			{
				MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.Close();
				return;
			}

			// Switches the drive with an SCL command, waits 250 ms, and then sets the shared flag
			// so later callers skip the switch.
			if (!AppSettings.IsACLMode)
			{
				_comm.SendSCLCommand("we com=acl");
				TimeHelper.Delay(250, false);
				AppSettings.IsACLMode = true;
			}

			List<byte> list = _comm.ExecuteACLCommand("rs al", 16);// 读取报警历史
			// A shorter reply leaves the control as it was: at first that is the 16 zero bytes set
			// in InitializeComponent. A longer reply is cut down, so 18 bytes give RemoveRange(16,
			// 2) and 16 bytes remain.
			if (list.Count >= 16)
			{
				if (list.Count > 16)
				{
					list.RemoveRange(16, list.Count - 16);
				}
				uC_AlarmHistory1.AlarmCodeHistory = list.ToArray();
			}
		}

		/// <summary>
		/// 刷新按钮
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			// The flag is a public static, so it is checked again here instead of relying on the
			// check made in Load.
			if (!AppSettings.IsACLMode)
			{
				_comm.SendSCLCommand("we com=acl");
				TimeHelper.Delay(250, false);
				AppSettings.IsACLMode = true;
			}

			// Sent before the read, so the list shown afterwards reflects the drive's state after
			// this command.
			_comm.SendACLCommand("rc al");// 重置报警历史

			List<byte> list = _comm.ExecuteACLCommand("rs al", 16);// 读取报警历史
			if (list.Count >= 16)
			{
				if (list.Count > 16)
				{
					list.RemoveRange(16, list.Count - 16);
				}
				uC_AlarmHistory1.AlarmCodeHistory = list.ToArray();
			}
		}

		/// <summary>
		/// 关闭按钮
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

		/// <summary>
		/// 释放设计器变量使用的任何资源
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			this.grpAlarmHistory = new GroupBox();
			this.uC_AlarmHistory1 = new ELLATRO.WinControl.AlarmHistory();
			this.pbAlarmColor = new PictureBox();
			this.lbAlarmColor = new Label();
			this.lbTip = new Label();
			this.btnRefresh = new Button();
			this.btnClose = new Button();
			this.grpAlarmHistory.SuspendLayout();
			((ISupportInitialize)(this.pbAlarmColor)).BeginInit();
			this.SuspendLayout();
			// 
			// grpAlarmHistory
			// 
			this.grpAlarmHistory.Controls.Add(this.uC_AlarmHistory1);
			this.grpAlarmHistory.Location = new Point(9, 6);
			this.grpAlarmHistory.Name = "grpAlarmHistory";
			this.grpAlarmHistory.Size = new Size(292, 348);
			this.grpAlarmHistory.TabIndex = 9;
			this.grpAlarmHistory.TabStop = false;
			this.grpAlarmHistory.Text = "";
			// 
			// uC_AlarmHistory1
			// 
			this.uC_AlarmHistory1.AlarmCodeHistory = new byte[16];
			this.uC_AlarmHistory1.AlarmItemColor = Color.OrangeRed;
			this.uC_AlarmHistory1.AlarmTextWidth = 150;
			this.uC_AlarmHistory1.EnumAlarmDescription = null;
			this.uC_AlarmHistory1.Location = new Point(6, 20);
			this.uC_AlarmHistory1.Name = "uC_AlarmHistory1";
			this.uC_AlarmHistory1.Size = new Size(280, 310);
			this.uC_AlarmHistory1.TabIndex = 0;
			// 
			// pbAlarmColor
			// 
			this.pbAlarmColor.BackColor = Color.OrangeRed;
			this.pbAlarmColor.BorderStyle = BorderStyle.Fixed3D;
			this.pbAlarmColor.Location = new Point(13, 378);
			this.pbAlarmColor.Name = "pbAlarmColor";
			this.pbAlarmColor.Size = new Size(14, 14);
			this.pbAlarmColor.TabIndex = 18;
			this.pbAlarmColor.TabStop = false;
			// 
			// lbAlarmColor
			// 
			this.lbAlarmColor.Location = new Point(33, 378);
			this.lbAlarmColor.Name = "lbAlarmColor";
			this.lbAlarmColor.Size = new Size(128, 18);
			this.lbAlarmColor.TabIndex = 17;
			this.lbAlarmColor.Text = "";
			// 
			// lbTip
			// 
			this.lbTip.Location = new Point(13, 357);
			this.lbTip.Name = "lbTip";
			this.lbTip.Size = new Size(184, 18);
			this.lbTip.TabIndex = 16;
			this.lbTip.Text = "";
			// 
			// btnRefresh
			// 
			this.btnRefresh.FlatAppearance.BorderColor = Color.Gray;
			this.btnRefresh.Location = new Point(62, 419);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new Size(101, 25);
			this.btnRefresh.TabIndex = 15;
			this.btnRefresh.Text = "";
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			// 
			// btnClose
			// 
			this.btnClose.FlatAppearance.BorderColor = Color.Gray;
			this.btnClose.ImageAlign = ContentAlignment.MiddleRight;
			this.btnClose.Location = new Point(169, 419);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(90, 25);
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "";
			this.btnClose.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// AlarmHistory
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(313, 452);
			this.Controls.Add(this.pbAlarmColor);
			this.Controls.Add(this.lbAlarmColor);
			this.Controls.Add(this.lbTip);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.grpAlarmHistory);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AlarmHistory";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "AlarmHistory";
			this.Load += new EventHandler(this.AlarmHistory_Load);
			this.grpAlarmHistory.ResumeLayout(false);
			((ISupportInitialize)(this.pbAlarmColor)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
