/*
 * Runs the main window of a unit converter: it loads groups of unit categories from an XML file
 * beside the executable, makes one toolbar toggle button per group, and gives each category of a
 * checked group its own tab page. Each page holds an input list and an output list of the same
 * units, an input box, a read-only output box and two labels. Picking a unit, typing a value or
 * changing options recalculates the page, turning the input into every unit through its lf and cf
 * factors. Checked groups and the current tab go to the registry on close and are restored at
 * startup.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Configuration.Install;
using System.Collections;
using System.Diagnostics;
using System.Drawing;

namespace UnitConverter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared by every instance; it supplies the window title text and the icon shown beside
        /// units that have extra info.
        /// </summary>
        public static ResourceManager ResManager = new ResourceManager("UnitConverter.ManualRes",
                                                   Assembly.GetExecutingAssembly());

        public CSettings m_settings = new CSettings();
        /// <summary>
        /// Group objects as returned by XmlUnitsReader.Load; FillGUI makes one toolbar button per
        /// entry in this order, and the saved group string is matched to buttons by that position.
        /// </summary>
        public ArrayList m_Groups;
		
        Color listBoxItemColor1 = Color.LightGoldenrodYellow;
		/// <summary>
		/// Set while toolStripButton_Click adds or removes tab pages, so events fired by those
		/// pages do not make ReCalculate work on a half-built page; cleared before the single
		/// recalculation at the end.
		/// </summary>
		bool m_bUpdateGUI;

		string m_strXmlFileName = @"ConvertData.xml";

        public MainForm()
        {
            InitializeComponent();
            try{
                XmlUnitsReader reader = new XmlUnitsReader();
                // The file is read only here, so edits made through Edit Units take effect on the
                // next start.
                m_Groups = reader.Load(AppDomain.CurrentDomain.BaseDirectory + @"\" + m_strXmlFileName);
                this.Text = Application.ProductName + " - " + ResManager.GetString("String_WebSite");

                FillGUI();
            }catch (Exception exc){
                // Any load or build failure is shown with its full exception text, and the window
                // still opens with whatever was built before the failure.
                MessageBox.Show(exc.ToString(), "Error", 
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds one hidden list of all units in the category, each row holding its Unit in Tag;
        /// Value starts empty and is filled by ReCalculate. The list stays hidden until
        /// tabPage_SizeChanged has placed it.
        /// </summary>
        ListView CreateListView(Category category, string strName)
        {
            ImageList il= new ImageList();
            il.Images.Add(ResManager.GetObject("info") as Icon);

            ListView listView = new ListView();
            listView.Name = strName;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.MultiSelect = false;
            listView.HideSelection = false;
            listView.ShowItemToolTips = true;
            listView.SmallImageList = il;
            listView.Visible = false;
            listView.Sorting = SortOrder.None;
            listView.Columns.Add("Unit");
            listView.Columns.Add("Abbreviation");
            listView.Columns.Add("Value");

            ListViewItem listViewItem;
            foreach (Unit unit in category.m_Units)
            {
                listViewItem = new ListViewItem(new string[] { unit.name }); 
                listViewItem.Tag = unit;
                listViewItem.SubItems.Add(unit.abbr);
                listViewItem.SubItems.Add("");
                // Only units with info text get the icon (image index 0) and a hover text made of
                // the name and the info.
                if (unit.info.Length > 0)
                {
                    listViewItem.ToolTipText = unit.name + "\n\n" + unit.info;
                    listViewItem.ImageIndex = 0;
                }
                listView.Items.Add(listViewItem);
            }

            // Sorts by the unit-name column by default; listView_ColumnClick replaces the comparer
            // with one for the clicked column.
            listView.ListViewItemSorter = new ListViewItemComparer(0);
            // Gives the list an initial selection so ReCalculate has a source unit to convert
            // from.
            listView.Items[0].Selected = true;

            listView.SelectedIndexChanged += new System.EventHandler(listView_SelectedIndexChanged);
            listView.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
			// Shows the general "Info" hint over the list after half a second and keeps it for 31
			// seconds.
			ToolTip toolTip1 = new ToolTip();
			toolTip1.AutoPopDelay = 31 * 1000; //off delay, ms
			toolTip1.InitialDelay = 500; //on delay, ms
			toolTip1.ReshowDelay = 500; //off-->on delay, ms
			toolTip1.ShowAlways = true;
			toolTip1.SetToolTip(listView, "Info");
			// The list's tooltip and image list go with it when its tab page is disposed.
			listView.Disposed += delegate { toolTip1.Dispose(); il.Dispose(); };

            return listView;
        }
        /// <summary>
        /// Adds toggle buttons for the groups and then checks them, which fires
        /// toolStripButton_Click and builds the tab pages; the saved tab can only be selected after
        /// that.
        /// </summary>
        public void FillGUI()
        {
            ToolStripButton button;
            foreach (Group group in m_Groups)
            {
                button = new ToolStripButton();
                button.CheckOnClick = true;
                button.DisplayStyle = ToolStripItemDisplayStyle.Text;
                button.ImageTransparentColor = System.Drawing.Color.Magenta;
                button.Name = group.m_Name;
                button.Text = group.m_Name;
                button.Font = new System.Drawing.Font(button.Font, FontStyle.Bold);
                button.Checked = false;
                button.Tag=group;
                button.CheckedChanged += new System.EventHandler(toolStripButton_Click);

                this.toolStrip1.Items.AddRange(new ToolStripItem[] { button });
            }

			// With no saved settings, every group is shown.
			if (!m_settings.LoadSettingsFromRegistry())
            {
				foreach (ToolStripButton item in toolStrip1.Items)
				{
					item.Checked = true;
				}
            }
			else
			{
				// Position i of the saved string holds '1' or '0' for button i; Math.Min keeps a
				// saved string and a button count of different lengths from overrunning either, so
				// buttons past the string's end stay unchecked. For example "101" with three
				// groups shows the first and third.
				for (int i = 0; i < Math.Min(m_settings.m_strGroups.Length, toolStrip1.Items.Count); i++)
				{
					(toolStrip1.Items[i] as ToolStripButton).Checked = (m_settings.m_strGroups[i] == '1');
				}
				
				try
				{
                    // The saved tab is found by page name, that is, by category name; if the
                    // selection fails, the first tab is used instead.
                    tabControl1.SelectTab(m_settings.m_strCurrentTab);
			    }
                catch
                {
                    tabControl1.SelectedIndex = 0;
                }

			}

			return;
        }

        /// <summary>
        /// These getters depend on the order in which toolStripButton_Click adds controls to a
        /// page: input list, output list, input box, output box, input label, output label.
        /// Changing that order breaks every caller.
        /// </summary>
        ListView GetInpListView(TabPage tabPage) { return tabPage.Controls[0] as ListView; }
        ListView GetOutListView(TabPage tabPage) { return tabPage.Controls[1] as ListView; }
        TextBox GetInpTextBox(TabPage tabPage) { return tabPage.Controls[2] as TextBox; }
        TextBox GetOutTextBox(TabPage tabPage) { return tabPage.Controls[3] as TextBox; }
        Label GetInpLabel(TabPage tabPage) { return tabPage.Controls[4] as Label; }
        Label GetOutLabel(TabPage tabPage) { return tabPage.Controls[5] as Label; }

        /// <summary>
        /// Handles CheckedChanged, so it runs both when a group is switched on, building one page
        /// per category, and when it is switched off, removing and disposing that group's pages.
        /// </summary>
        void toolStripButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            
            Group group = button.Tag as Group;
            m_bUpdateGUI = true;

            if (button.Checked)
            {
                foreach (Category category in group.m_Categories)
                {
                    TabPage page = new TabPage();
                    page.Name = category.m_Name;
                    page.Text = category.m_Name;
                    page.Tag = category;
                    page.UseVisualStyleBackColor = true;
                    page.SizeChanged += new System.EventHandler(tabPage_SizeChanged);
                    page.VisibleChanged += new System.EventHandler(tabPage_VisibleChanged);
                    ListView listView1 = CreateListView(category, "inpListView_" + category.m_Name);
                    ListView listView2 = CreateListView(category, "outListView_" + category.m_Name);

                    TextBox textBox1 = new TextBox();
                    textBox1.Name = "textBox1";
                    textBox1.Visible = false;
                    // A new page starts with an input of 1, so both lists show what one unit of
                    // the selected type is worth.
                    textBox1.Text = Convert.ToString(1);
                    textBox1.TextChanged += new EventHandler(inpTextBox_TextChanged);

                    TextBox textBox2 = new TextBox();
                    textBox2.Name = "textBox2";
                    textBox2.Visible = false;
                    textBox2.ReadOnly = true;

                    Label label1 = new Label();
                    label1.Name = "inpLabel";
                    label1.Visible = false;
                    label1.AutoSize = true;
                    label1.Text = "Input:";
                   
                    Label label2 = new Label();
                    label2.Name = "outLabel";
                    label2.Visible = false;
                    label2.AutoSize = true;
                    label2.Text = "Output:";


                    page.Controls.Add(listView1);
                    page.Controls.Add(listView2);
                    page.Controls.Add(textBox1);
                    page.Controls.Add(textBox2);
                    page.Controls.Add(label1);
                    page.Controls.Add(label2);
                    tabControl1.TabPages.Add(page);
                }
            }
            else
            {
                // Iterates over a copy because removing pages from TabPages while enumerating it
                // directly would alter the collection being walked.
                foreach (TabPage page in new ArrayList(tabControl1.TabPages))
                {
                    Category category= page.Tag as Category;
                    // Pages are matched to the group through their category's m_Parent, so only
                    // pages of the button that was cleared are removed.
                    if (category.m_Parent.Equals(group))
                    {
                        tabControl1.TabPages.Remove(page);
                        page.Dispose();
                    }
                }
            }
            m_bUpdateGUI = false;
            ReCalculate();
        }

        /// <summary>
        /// Runs when a page is shown or hidden, so the page being switched to is recolored and
        /// recalculated for the current settings.
        /// </summary>
        private void tabPage_VisibleChanged(object sender, EventArgs e)
        {
            TabPage page = sender as TabPage;
            Utils.listViewItemColorized(GetInpListView(page), listBoxItemColor1);
            Utils.listViewItemColorized(GetOutListView(page), listBoxItemColor1);
            ReCalculate( page);
        }


        /// <summary>
        /// Splits the page into two equal columns: label, then input box, then list, with a 5-pixel
        /// margin. For a page 600 pixels wide, each column is 300 - 10 = 290 wide and its columns
        /// get about 115, 55 and 115 pixels.
        /// </summary>
        private void tabPage_SizeChanged(object sender, System.EventArgs e)
        {
            int control_x = 5;
            int control_y = 5;

            TabPage tabPage = sender as TabPage;

            ListView inpListView = GetInpListView(tabPage);
            Label inpLabel = GetInpLabel(tabPage);
            TextBox inpTextBox = GetInpTextBox(tabPage);

            inpLabel.Location = new System.Drawing.Point(control_x, 2 * control_y);
            inpTextBox.Location = new System.Drawing.Point(control_x, inpLabel.Location.Y + inpLabel.Height + control_y);
            inpListView.Location = new System.Drawing.Point(control_x, inpTextBox.Location.Y + inpTextBox.Height + control_y);

            // The list reaches the bottom of the page, so its height shrinks with the height of
            // the label and box above it.
            int height = tabPage.Size.Height - inpListView.Location.Y;
            
            int width= (tabPage.Size.Width / 2) - (2 * control_x);
            inpTextBox.Width = width;

          

            inpListView.Size = new System.Drawing.Size(width, height);
            inpListView.Columns[0].Width = (int)(0.398 * inpListView.Size.Width);
            inpListView.Columns[1].Width = (int)(0.190 * inpListView.Size.Width);
            inpListView.Columns[2].Width = (int)(0.398 * inpListView.Size.Width);

            ListView outListView = GetOutListView(tabPage);
            Label outLabel = GetOutLabel(tabPage);
            TextBox outTextBox = GetOutTextBox(tabPage);

            // The output column starts half a page to the right and copies the input column's
            // heights and sizes, so both sides stay lined up.
            outLabel.Location = new System.Drawing.Point(control_x + (tabPage.Size.Width / 2), inpLabel.Location.Y);
            outTextBox.Location = new System.Drawing.Point(control_x + (tabPage.Size.Width / 2), inpTextBox.Location.Y);
            outTextBox.Width = width;

            outListView.Location = new System.Drawing.Point(control_x + (tabPage.Size.Width / 2), inpListView.Location.Y);
            outListView.Size = inpListView.Size;
            outListView.Columns[0].Width = (int)(0.398 * outListView.Size.Width);
            outListView.Columns[1].Width = (int)(0.190 * outListView.Size.Width);
            outListView.Columns[2].Width = (int)(0.398 * outListView.Size.Width);
            
            // Controls are created hidden and shown only here, after they have their first real
            // positions.
            foreach (Control item in tabPage.Controls)
            {
                item.Visible = true;
            }
        }

        void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView listView = sender as ListView;
            // A new comparer is assigned for the clicked column; coloring is then redone because
            // the rows have been reordered.
            listView.ListViewItemSorter = new ListViewItemComparer(e.Column);
            Utils.listViewItemColorized(listView, listBoxItemColor1);
        }

        void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReCalculate();
        }

        private void inpTextBox_TextChanged(object sender, EventArgs e)
        {
            ReCalculate();
        }

        /// <summary>
        /// Works only on the visible page; other pages are recalculated when they become visible
        /// through tabPage_VisibleChanged.
        /// </summary>
        void ReCalculate()
        {
            if(tabControl1.SelectedTab!=null)
            ReCalculate(tabControl1.SelectedTab);
        }

		void ReCalculate(TabPage tabPage)
		{
			// While pages are being built or removed, the page's controls may be incomplete, so no
			// calculation is done.
			if (m_bUpdateGUI)
				return;

            string numberFormat = m_settings.GetFormat();

            double inputPrecision = 0.0;
            double updatedNumber = 0.0;
            double res;

			TextBox inpTextBox = GetInpTextBox(tabPage);
			TextBox outTextBox = GetOutTextBox(tabPage);
			ListView inpListView = GetInpListView(tabPage);
			ListView outListView = GetOutListView(tabPage);

            Color bkGroundColor = SystemColors.Window;
            Color bkGroundColor_Wrong = Color.Coral;
			
            ListView.SelectedListViewItemCollection listViewItems = inpListView.SelectedItems;
            // With nothing selected in the input list there is no source unit, and the outputs
            // keep their previous text.
            if (listViewItems.Count <= 0)
                return;

            try
            {
                // Parsing uses the invariant culture, so the decimal separator is always a dot
                // whatever the system locale; text that fails to parse lands in the catch below.
                double inputValue = Double.Parse(inpTextBox.Text, System.Globalization.CultureInfo.InvariantCulture );

                // Sig.dig
                if (m_settings.GetNumberFormat() == 3)
                {
                    // Format 3 is significant digits; the precision comes from how the input was
                    // written, not from its value.
                    inputPrecision = Utils.InputPrecision(inpTextBox.Text);
                }

                // A value goes to a base value as value * lf + cf, or lf / value + cf for an
                // inverse unit, and comes back out as (base - cf) / lf, or lf / (base - cf) for an
                // inverse unit. The four branches combine these two steps. For example, an input
                // of 2 with lf 1000 and cf 0, converted to a unit with lf 1 and cf 0, gives (2 *
                // 1000 + 0 - 0) / 1 = 2000; an inverse target with lf 1 gives 1 / 2000.
                Unit selUnit = listViewItems[0].Tag as Unit;
                foreach (ListViewItem item in inpListView.Items)
                {
                    Unit unit = item.Tag as Unit;
                    if (unit.inverse && selUnit.inverse)
                    {
                        res = unit.lf / (selUnit.lf / inputValue + selUnit.cf - unit.cf);
                    }
                    else if (unit.inverse)
                    {
                        res = unit.lf / (inputValue * selUnit.lf + selUnit.cf - unit.cf);
                    }
                    else if (selUnit.inverse)
                    {
                        res = (selUnit.lf / inputValue + selUnit.cf - unit.cf) / unit.lf;
                    }
                    else
                    {
                        res = (inputValue * selUnit.lf + selUnit.cf - unit.cf) / unit.lf;
                    }

                    // Sig.dig
                    if (m_settings.GetNumberFormat() == 3 && inputPrecision != 0.0)
                    {
                        // Scale from List Unit to Input Unit
                        updatedNumber = (inputPrecision * selUnit.lf) / unit.lf;
                        item.SubItems[2].Text = Utils.GetSigDigNumber(updatedNumber, res, inpTextBox.Text, m_settings.GetDecimalPlaces());
                    }
                    else
                    {
                        item.SubItems[2].Text = res.ToString(numberFormat);
                    }

                    // The selected row is shown in bold so the source unit stands out among the
                    // results.
                    if (item.Selected)
                    {
                        item.Font = new Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        item.Font = System.Windows.Forms.Control.DefaultFont;
                    }
                }

                // The output list repeats the same calculation for its own rows; only its selected
                // row is also copied into the output box.
                foreach (ListViewItem item in outListView.Items)
                {
                    Unit unit = item.Tag as Unit;
                    if (unit.inverse && selUnit.inverse)
                    {
                        res = unit.lf / (selUnit.lf / inputValue + selUnit.cf - unit.cf);
                    }
                    else if (unit.inverse)
                    {
                        res = unit.lf / (inputValue * selUnit.lf + selUnit.cf - unit.cf);
                    }
                    else if (selUnit.inverse)
                    {
                        res = (selUnit.lf / inputValue + selUnit.cf - unit.cf) / unit.lf;
                    }
                    else
                    {
                        res = (inputValue * selUnit.lf + selUnit.cf - unit.cf) / unit.lf;
                    }

                    // Sig.dig
                    if (m_settings.GetNumberFormat() == 3 && inputPrecision != 0.0)
                    {
                        // Scale from List Unit to Input Unit
                        updatedNumber = (inputPrecision * selUnit.lf) / unit.lf;
                        item.SubItems[2].Text = Utils.GetSigDigNumber(updatedNumber, res, inpTextBox.Text, m_settings.GetDecimalPlaces());
                    }
                    else
                    {
                        item.SubItems[2].Text = res.ToString(numberFormat);
                    }

                    if (item.Selected)
                    {
                        // Sig.dig
                        if (m_settings.GetNumberFormat() == 3 && inputPrecision != 0.0)
                        {
                            // updatedNumber and res come from this same row, so the box shows
                            // exactly the text written into the selected output row.
                            outTextBox.Text = Utils.GetSigDigNumber(updatedNumber, res, inpTextBox.Text, m_settings.GetDecimalPlaces());
                        }
                        else
                        {
                            outTextBox.Text = res.ToString(numberFormat);
                        }

                        item.Font = new Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        item.Font = System.Windows.Forms.Control.DefaultFont;
                    }
                }
                // Resets the box color after a previous invalid input showed it in coral.
                outTextBox.BackColor = bkGroundColor;
            }
            catch
            {
                // Any failure while parsing or converting leaves the message and the coral color
                // until the next successful calculation.
                outTextBox.Text = "Please enter valid number";
                outTextBox.BackColor = bkGroundColor_Wrong;
            }
  		}

        /// <summary>
        /// Fills the client area below the menu and toolbar. With a 632 x 446 client area and bars
        /// 24 and 25 high, the tab control goes to (2, 54) with size 628 x 387.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
                int margin_x = 2;
                int margin_y = 5;

                int menu_height = menuStrip1.Height + toolStrip1.Height;
                tabControl1.Location = new System.Drawing.Point(margin_x, margin_y + menu_height);
                int height = this.ClientSize.Height - menu_height - 2 * margin_y;
                int width = this.ClientSize.Width - 2 * margin_x;
                tabControl1.Size = new System.Drawing.Size(width, height);
         }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionsForm optDlg = new OptionsForm(m_settings);
            // The dialog is modal and edits m_settings; the recalculation afterwards applies any
            // new number format to the visible page.
            optDlg.ShowDialog(this);

            ReCalculate();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Rebuilds the group string from scratch in toolbar order, one '1' or '0' per button,
            // for FillGUI to read back at the next start.
            m_settings.m_strGroups = "";
            foreach (ToolStripButton item in toolStrip1.Items)
            {
                if (item.Checked)
                {
                    m_settings.m_strGroups += '1';
                }
                else
                {
                    m_settings.m_strGroups += '0';
                }
            }
			
            // With no pages open, the previously saved tab name is kept.
            if (tabControl1.SelectedIndex != -1)
            {
                m_settings.m_strCurrentTab=tabControl1.SelectedTab.Name;
            }
		
            m_settings.SaveSettingsToRegistry();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.ShowDialog(this);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
        }

		private void editUnitsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens the units XML in Notepad; the converter does not reload the file while it is
			// running.
			Process.Start("notepad.exe", AppDomain.CurrentDomain.BaseDirectory + @"\" + m_strXmlFileName);
		}

        private void findUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is given this form, so it can reach the public members such as
            // tabControl1, m_Groups and m_settings.
            FindUnitForm form = new FindUnitForm(this);
            form.ShowDialog(this);
        }
    }
}
