/*
 * A borderless About window that shows the application's product version over a background image
 * and closes when the user clicks it or presses Escape. The version label starts empty and is
 * filled only when the form loads. Every label font is built from the "FontName" application
 * setting, so that setting must name a usable font. pbIcon1 and lbInfo1 are created hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.BLDConfigurator.Common;
using ELLATRO.WinControl;

namespace ELLATRO.BLDConfigurator.AppMain
{
    /// <summary>
    /// 关于窗口
    /// </summary>
    public class AboutFormAMP : Form
    {      
        /// <summary>
        /// 设计器变量
        /// </summary>
        private IContainer components = null;
        private Label lbVersion;
        private PictureBox pbIcon2;
        private PictureBox pbIcon1;
        private Label lbInfo1;
        private Label lbInfo2;

        /// <summary>
        ///  构造函数
        /// </summary>
        public AboutFormAMP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void AboutFormELLATRO_Load(object sender, EventArgs e)
        {
            // Load runs once, before the form is first shown, so the version text is in place
            // before it can be seen.
            lbVersion.Text = string.Format("V {0}", Application.ProductVersion);
        }

        /// <summary>
        /// 窗口单击事件
        /// </summary>
        private void AboutFormELLATRO_Click(object sender, EventArgs e)
        {
			// Only clicks on the form's own surface reach this handler; clicks that land on a
			// label or icon go to that control instead.
			this.Close();
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        private void AboutFormELLATRO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the form, which is the keyboard alternative to clicking it.
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 释放设计器变量使用的任何资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose call, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls, together with their
            // images and fonts.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.lbVersion = new Label();
            this.pbIcon2 = new PictureBox();
            this.pbIcon1 = new PictureBox();
            this.lbInfo1 = new Label();
            this.lbInfo2 = new Label();
            ((ISupportInitialize)(this.pbIcon2)).BeginInit();
            ((ISupportInitialize)(this.pbIcon1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.BackColor = Color.Transparent;
            this.lbVersion.Font = new Font(WinControlSettings.GetAppSetting("FontName"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbVersion.ForeColor = Color.White;
            this.lbVersion.Location = new Point(34, 142);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new Size(76, 14);
            this.lbVersion.TabIndex = 1;
            this.lbVersion.Text = "";
            // 
            // pbIcon2
            // 
            this.pbIcon2.BackColor = Color.Transparent;
            this.pbIcon2.Image = Properties.Resources.AboutIcon2;
            this.pbIcon2.Location = new Point(13, 227);
            this.pbIcon2.Name = "pbIcon2";
            this.pbIcon2.Size = new Size(32, 32);
            this.pbIcon2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbIcon2.TabIndex = 11;
            this.pbIcon2.TabStop = false;
            // 
            // pbIcon1
            // 
            this.pbIcon1.BackColor = Color.Transparent;
            this.pbIcon1.Image = Properties.Resources.AboutIcon1;
            this.pbIcon1.Location = new Point(13, 189);
            this.pbIcon1.Name = "pbIcon1";
            this.pbIcon1.Size = new Size(32, 32);
            this.pbIcon1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbIcon1.TabIndex = 10;
            this.pbIcon1.TabStop = false;
            this.pbIcon1.Visible = false;
            // 
            // lbInfo1
            // 
            this.lbInfo1.AutoSize = true;
            this.lbInfo1.BackColor = Color.Transparent;
            this.lbInfo1.Font = new Font(WinControlSettings.GetAppSetting("FontName"), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbInfo1.ForeColor = Color.White;
            this.lbInfo1.Location = new Point(51, 197);
            this.lbInfo1.Name = "lbInfo1";
            this.lbInfo1.Size = new Size(163, 19);
            this.lbInfo1.TabIndex = 9;
            this.lbInfo1.Text = "";
            this.lbInfo1.Visible = false;
            // 
            // lbInfo2
            // 
            this.lbInfo2.AutoSize = true;
            this.lbInfo2.BackColor = Color.Transparent;
            this.lbInfo2.Font = new Font(WinControlSettings.GetAppSetting("FontName"), 12F, FontStyle.Bold);
            this.lbInfo2.ForeColor = Color.White;
            this.lbInfo2.Location = new Point(51, 233);
            this.lbInfo2.Name = "lbInfo2";
            this.lbInfo2.Size = new Size(218, 19);
            this.lbInfo2.TabIndex = 8;
            this.lbInfo2.Text = "";
            // 
            // AboutFormAMP
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.AboutBackgroundAMP;
            this.ClientSize = new Size(479, 280);
            this.Controls.Add(this.pbIcon2);
            this.Controls.Add(this.pbIcon1);
            this.Controls.Add(this.lbInfo1);
            this.Controls.Add(this.lbInfo2);
            this.Controls.Add(this.lbVersion);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AboutFormAMP";
            this.Text = "";
            this.Load += new EventHandler(this.AboutFormELLATRO_Load);
            this.Click += new EventHandler(this.AboutFormELLATRO_Click);
            this.KeyPress += new KeyPressEventHandler(this.AboutFormELLATRO_KeyPress);
            ((ISupportInitialize)(this.pbIcon2)).EndInit();
            ((ISupportInitialize)(this.pbIcon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
