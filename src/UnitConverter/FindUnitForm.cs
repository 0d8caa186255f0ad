/*
 * A Find Next dialog for the main form's unit lists. It walks the parent's groups, categories and
 * units in order and, on a name match, selects the tab whose Tag is that unit's category. The last
 * hit is kept in lastUnit so each click resumes after it, and when nothing further matches, the
 * search wraps to the top. It reads MainForm's m_Groups and tabControl1 directly, so both must be
 * filled before a search.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UnitConverter
{
    public class FindUnitForm : Form
    {
        private System.ComponentModel.IContainer components;
        private CheckBox checkBoxMatchWord;
        private Button buttonCnl;
        private Button buttonFnd;
        private TextBox textBoxUnit;
        private Label label1;
        /// <summary>
        /// Set by the constructor; every search reads its groups and tabs.
        /// </summary>
        private MainForm parent;
        /// <summary>
        /// Null means the search starts from the first unit.
        /// </summary>
        private Unit lastUnit;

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
            this.checkBoxMatchWord = new System.Windows.Forms.CheckBox();
            this.buttonCnl = new System.Windows.Forms.Button();
            this.buttonFnd = new System.Windows.Forms.Button();
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBoxMatchWord
            // 
            this.checkBoxMatchWord.AutoSize = true;
            this.checkBoxMatchWord.Location = new System.Drawing.Point(9, 47);
            this.checkBoxMatchWord.Name = "checkBoxMatchWord";
            this.checkBoxMatchWord.Size = new System.Drawing.Size(113, 17);
            this.checkBoxMatchWord.TabIndex = 9;
            this.checkBoxMatchWord.Text = "Match whole word";
            this.checkBoxMatchWord.UseVisualStyleBackColor = true;
            // 
            // buttonCnl
            // 
            this.buttonCnl.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCnl.Location = new System.Drawing.Point(201, 38);
            this.buttonCnl.Name = "buttonCnl";
            this.buttonCnl.Size = new System.Drawing.Size(75, 23);
            this.buttonCnl.TabIndex = 8;
            this.buttonCnl.Text = "Cancel";
            this.buttonCnl.UseVisualStyleBackColor = true;
            // 
            // buttonFnd
            // 
            this.buttonFnd.Location = new System.Drawing.Point(201, 9);
            this.buttonFnd.Name = "buttonFnd";
            this.buttonFnd.Size = new System.Drawing.Size(75, 23);
            this.buttonFnd.TabIndex = 7;
            this.buttonFnd.Text = "&Find Next";
            this.buttonFnd.UseVisualStyleBackColor = true;
            this.buttonFnd.Click += new System.EventHandler(this.buttonFnd_Click);
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.Location = new System.Drawing.Point(72, 12);
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.Size = new System.Drawing.Size(118, 20);
            this.textBoxUnit.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Search for:";
            // 
            // FindUnitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 78);
            this.Controls.Add(this.checkBoxMatchWord);
            this.Controls.Add(this.buttonCnl);
            this.Controls.Add(this.buttonFnd);
            this.Controls.Add(this.textBoxUnit);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindUnitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find unit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        public FindUnitForm(MainForm mainForm)
        {
            parent = mainForm;
            InitializeComponent();
        }
        /// <summary>
        /// Matching is case-insensitive because both names are lowered, and a substring match is
        /// enough unless "Match whole word" is checked. An empty search text matches every unit.
        /// </summary>
        private void buttonFnd_Click(object sender, EventArgs e)
        {
            string strUnitName = textBoxUnit.Text.ToLower();

            // Once a hit is stored, the search goes on with the units after it.
            bool bAfterLast = (lastUnit == null);
            foreach (Group group in parent.m_Groups)
            {
                foreach (Category category in group.m_Categories)
                {
                    foreach (Unit unit in category.m_Units)
                    {
                        if (!bAfterLast)
                        {
                            // The stored unit itself is skipped, and matching resumes with the
                            // unit after it. If the stored unit is no longer in the lists, no unit
                            // gets past this check.
                            bAfterLast = (unit == lastUnit);
                            continue;
                        }
                        string strCurUnit = unit.name.ToLower();
                        // With "Match whole word" checked, the lowered names must be equal under
                        // CompareTo, which is culture-sensitive; otherwise Contains does an
                        // ordinal substring test.
                        if (checkBoxMatchWord.Checked ? (strCurUnit.CompareTo(strUnitName) == 0) : strCurUnit.Contains(strUnitName))
                        {
                            foreach (TabPage tp in parent.tabControl1.TabPages)
                            {
                                // A match whose category has no tab tagged with it is passed over,
                                // and the search continues.
                                if (tp.Tag == category)
                                {
                                    parent.tabControl1.SelectedTab = tp;
                                    lastUnit = unit;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // No further unit matches: the search starts again from the top.
            if (lastUnit != null)
            {
                lastUnit = null;
                // Recurses at most once: lastUnit is now null, so a pass that finds nothing leaves
                // it null and stops. Example: if units A and C match, clicks give A, then C, then
                // a wrap back to A.
                buttonFnd_Click(sender, e);
            }
        }
    }
}
