using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace UnitConverter
{
    public class AboutBox : Form
    {
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.LinkLabel linkLabelWeb;
		private System.Windows.Forms.LinkLabel linkLabelEMail;
		private Label labelName;
		private Label labelVersion;
		private Label labelCopyright;
		/// <summary>
		/// The resource names used by the link handlers are looked up in this resource set of the
		/// executing assembly.
		/// </summary>
		private ResourceManager ResManager = new ResourceManager("UnitConverter.ManualRes", Assembly.GetExecutingAssembly());

        public AboutBox()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkLabelWeb = new System.Windows.Forms.LinkLabel();
            this.linkLabelEMail = new System.Windows.Forms.LinkLabel();
            this.labelName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(-1, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(322, 98);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(128, 189);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Web:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "E-mail:";
            // 
            // linkLabelWeb
            // 
            this.linkLabelWeb.AutoSize = true;
            this.linkLabelWeb.Location = new System.Drawing.Point(113, 120);
            this.linkLabelWeb.Name = "linkLabelWeb";
            this.linkLabelWeb.Size = new System.Drawing.Size(90, 13);
            this.linkLabelWeb.TabIndex = 4;
            this.linkLabelWeb.TabStop = true;
            this.linkLabelWeb.Text = "www.galrilor.example";
            this.linkLabelWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeb_LinkClicked);
            // 
            // linkLabelEMail
            // 
            this.linkLabelEMail.AutoSize = true;
            this.linkLabelEMail.Location = new System.Drawing.Point(113, 151);
            this.linkLabelEMail.Name = "linkLabelEMail";
            this.linkLabelEMail.Size = new System.Drawing.Size(110, 13);
            this.linkLabelEMail.TabIndex = 5;
            this.linkLabelEMail.TabStop = true;
            this.linkLabelEMail.Text = "contact@galrilor.example";
            this.linkLabelEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEMail_LinkClicked);
            // 
            // labelName
            // 
            this.labelName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(-1, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(322, 40);
            this.labelName.TabIndex = 6;
            this.labelName.Text = "ProductName";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVersion.Location = new System.Drawing.Point(-1, 40);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(322, 22);
            this.labelVersion.TabIndex = 7;
            this.labelVersion.Text = "version";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCopyright
            // 
            this.labelCopyright.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelCopyright.Location = new System.Drawing.Point(-1, 75);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(322, 23);
            this.labelCopyright.TabIndex = 8;
            this.labelCopyright.Text = "Copyright ©";
            this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 224);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.linkLabelEMail);
            this.Controls.Add(this.linkLabelWeb);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void About_Load(object sender, EventArgs e)
		{
            // Location is the path of the assembly file, and the Win32 version resource is read
            // from that file.
            FileVersionInfo vi = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            labelName.Text = vi.ProductName;
			labelVersion.Text = "Version " + vi.FileVersion;
			labelCopyright.Text = vi.LegalCopyright + " " + vi.CompanyName;
		}

		/// <summary>
		/// Starts the String_EMail resource value through Process.Start.
		/// </summary>
		private void linkLabelEMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Send e-mail
			Process.Start( ResManager.GetString("String_EMail") );
		}

		/// <summary>
		/// Starts the String_WebSite resource value through Process.Start.
		/// </summary>
		private void linkLabelWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// visit site
			Process.Start( ResManager.GetString("String_WebSite") );
		}
	}
}
