/*
 * Lets the user pick one of four number formats and a decimal-place count for it, reading from and
 * writing to the shared CSettings object passed in. The constructor stores the settings and then
 * selects the stored format, which runs the selection handler so the place box gets that format's
 * maximum and stored count. OK writes the format and then the places. Both buttons carry a
 * DialogResult, so either one closes the dialog, and Cancel writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UnitConverter
{
    /// <summary>
    /// Chooses the number format and its decimal places. OK stores both in the settings; Cancel
    /// leaves them as they were.
    /// </summary>
    public class OptionsForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private ComboBox comboBoxFormat;
        private Label label2;
        private NumericUpDown numericUpDownPlaces;
        private Button buttonOK;
        private Button buttonCnl;
        private CSettings m_settings;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownPlaces = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCnl = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPlaces)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number format:";
            // 
            // comboBoxFormat
            // 
            this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFormat.Items.AddRange(new object[] {
            "General",
            "Fixed-point",
            "Exponential",
            "Significant digits"});
            this.comboBoxFormat.Location = new System.Drawing.Point(110, 12);
            this.comboBoxFormat.Name = "comboBoxFormat";
            this.comboBoxFormat.Size = new System.Drawing.Size(150, 21);
            this.comboBoxFormat.TabIndex = 1;
            this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormat_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Decimal places:";
            // 
            // numericUpDownPlaces
            // 
            this.numericUpDownPlaces.Location = new System.Drawing.Point(110, 42);
            this.numericUpDownPlaces.Name = "numericUpDownPlaces";
            this.numericUpDownPlaces.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownPlaces.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(104, 76);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCnl
            // 
            this.buttonCnl.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCnl.Location = new System.Drawing.Point(185, 76);
            this.buttonCnl.Name = "buttonCnl";
            this.buttonCnl.Size = new System.Drawing.Size(75, 23);
            this.buttonCnl.TabIndex = 5;
            this.buttonCnl.Text = "Cancel";
            this.buttonCnl.UseVisualStyleBackColor = true;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCnl;
            this.ClientSize = new System.Drawing.Size(272, 111);
            this.Controls.Add(this.buttonCnl);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericUpDownPlaces);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxFormat);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPlaces)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        public OptionsForm(CSettings settings)
        {
            m_settings = settings;
            InitializeComponent();
            // Changing SelectedIndex from its initial -1 fires the selection handler, which reads
            // m_settings, so m_settings must be assigned before this line.
            comboBoxFormat.SelectedIndex = m_settings.GetNumberFormat();
        }

        /// <summary>
        /// Shows the chosen format's stored places, up to that format's maximum.
        /// </summary>
        private void comboBoxFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nFormat = comboBoxFormat.SelectedIndex;
            // Maximum is set before Value because NumericUpDown rejects a Value above the current
            // Maximum. A larger stored count would throw if the previous format's smaller maximum
            // were still in force.
            numericUpDownPlaces.Maximum = m_settings.m_vMaxDecimalPlaces[nFormat];
            numericUpDownPlaces.Value = m_settings.GetDecimalPlaces(nFormat);
        }

        /// <summary>
        /// The format is set first, since SetDecimalPlaces writes the current format's slot.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_settings.SetNumberFormat(comboBoxFormat.SelectedIndex);
            m_settings.SetDecimalPlaces((int)numericUpDownPlaces.Value);
        }
    }
}
