/*
 * Drives the main window in-process through its real controls. Each test opens a MainForm, usually
 * after deleting the settings registry key so it starts as on a first run, then sets text,
 * selections and check states and reads list rows, tab names and the output box. Dialog tests hook
 * Application.Idle, which fires inside the modal loop, to find the open dialog and act on it.
 * Tests run one at a time because they share the registry key and the application's open-forms
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using UnitConverter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    // A main window as Program opens it; bClearSettings starts it as on a first run.
    static MainForm NewForm(bool bClearSettings = true)
    {
        if (bClearSettings)
            Registry.CurrentUser.DeleteSubKeyTree(CSettings.m_regPath, false);
        MainForm form = new MainForm();
        form.Show();
        return form;
    }

    static ListViewItem Row(ListView listView, string strUnit)
    {
        // First throws when no row has that text, so a missing unit fails the test at this point.
        return listView.Items.Cast<ListViewItem>().First(item => item.Text == strUnit);
    }

    // Selects the tab and strFrom in its input list, then types strInput. Controls: 0 input list,
    // 1 output list, 2 input box, 3 output box.
    static TabPage Enter(MainForm form, string strTab, string strFrom, string strInput)
    {
        form.tabControl1.SelectTab(strTab);
        TabPage page = form.tabControl1.SelectedTab;
        Row((ListView)page.Controls[0], strFrom).Selected = true;
        // The assertions read results right after this assignment, so the conversion has to run
        // synchronously within it.
        page.Controls[2].Text = strInput;
        return page;
    }

    static string Value(TabPage page, string strUnit)
    {
        return Row((ListView)page.Controls[0], strUnit).SubItems[2].Text;
    }

    static ToolStripButton GroupButton(MainForm form, string strGroup)
    {
        return (ToolStripButton)((ToolStrip)form.Controls["toolStrip1"]).Items[strGroup];
    }

    static string[] TabNames(MainForm form)
    {
        return form.tabControl1.TabPages.Cast<TabPage>().Select(page => page.Name).OrderBy(s => s).ToArray();
    }

    // Clicks a Tools menu item and runs act on the modal dialog that it opens; act closes it.
    static bool UseDialog(MainForm form, string strMenuItem, Action<Form> act)
    {
        bool bOpened = false;
        EventHandler onIdle = null;
        // The handler detaches itself before running act, so later idle events during act cannot
        // enter it again.
        onIdle = (s, e) =>
        {
            // Modal is true only for a form shown with ShowDialog, which tells the dialog apart
            // from the main window.
            Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (dlg == null)
                return;
            Application.Idle -= onIdle;
            bOpened = true;
            try { act(dlg); }
            finally { dlg.Close(); }
        };
        Application.Idle += onIdle;
        ToolStripMenuItem tools = (ToolStripMenuItem)form.MainMenuStrip.Items["toolsToolStripMenuItem"];
        Assert.True(tools.DropDownItems[strMenuItem].Available);
        // PerformClick returns only after the dialog closes, because ShowDialog runs its own
        // message loop and onIdle runs within it.
        tools.DropDownItems[strMenuItem].PerformClick();
        // If no modal form appeared, the handler is still attached. Removing it here stops it from
        // firing in later tests, and removing an absent handler does nothing.
        Application.Idle -= onIdle;
        return bOpened;
    }

    /// <summary>
    /// The temperature row needs the cf offset as well as a factor. The fuel rows cross between
    /// direct and inverse units, for example 20 km/L becoming 100 / 20 = 5 L/100 km.
    /// </summary>
    [Theory]
    [InlineData("Length", "kilometre", "2", "metre", "2000")]
    [InlineData("Temperature", "degree Celsius", "100", "degree Fahrenheit", "212")]
    [InlineData("Fuel consumption", "kilometres per litre", "20", "litres per 100 km", "5")]
    [InlineData("Fuel consumption", "kilometres per litre", "20", "miles per gallon", "47.04291666")]
    [InlineData("Fuel consumption", "litres per 100 km", "5", "kilometres per litre", "20")]
    public void ConvertsToEveryUnitAndTheOutputBox(string strTab, string strFrom, string strInput, string strTo, string strExpected)
    {
        using (MainForm form = NewForm())
        {
            TabPage page = Enter(form, strTab, strFrom, strInput);
            // Selecting the target row in the output list fills the output box, which must match
            // that unit's value column.
            Row((ListView)page.Controls[1], strTo).Selected = true;

            Assert.Equal(strExpected, Value(page, strTo));
            Assert.Equal(strExpected, page.Controls[3].Text);
        }
    }

    [Fact]
    public void TextThatIsNoNumberIsReported()
    {
        using (MainForm form = NewForm())
        {
            TabPage page = Enter(form, "Length", "metre", "abc");

            Assert.Equal("Please enter valid number", page.Controls[3].Text);
        }
    }

    [Fact]
    public void SignificantDigitsFollowTheInputsPrecision()
    {
        using (MainForm form = NewForm())
        {
            // Index 3 is Significant digits. The input 1.25 has three significant digits, so 1250
            // m and 0.777 mile.
            form.m_settings.SetNumberFormat(3);
            TabPage page = Enter(form, "Length", "kilometre", "1.25");

            Assert.Equal("1250", Value(page, "metre"));
            Assert.Equal("0.777", Value(page, "mile"));

            // A trailing decimal point, and an exponential input with a result far below 1e-14.
            page.Controls[2].Text = "2.";
            Assert.Equal("1.2", Value(page, "mile"));
            page.Controls[2].Text = "1e-20";
            // 1e-20 km is 1e-17 m. The result is written in exponent form with a three-digit
            // exponent instead of being rounded to zero.
            Assert.Equal("1E-017", Value(page, "metre"));
        }
    }

    [Fact]
    public void ValueColumnSortsByNumber()
    {
        using (MainForm form = NewForm())
        {
            TabPage page = Enter(form, "Length", "metre", "5");
            ListView listView = (ListView)page.Controls[0];
            // OnColumnClick is protected, so reflection raises the event as a header click would.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(listView, new object[] { new ColumnClickEventArgs(2) });

            // For 5 m the values run from about 0.0031 (mile) to about 196.85 (inch). A text sort
            // would place "5" after "196.85", so this order shows the sort is numeric.
            Assert.Equal(new[] { "mile", "kilometre", "metre", "foot", "inch" },
                         listView.Items.Cast<ListViewItem>().Select(item => item.Text));
        }
    }

    [Fact]
    public void NextStartRestoresShownGroupsAndTab()
    {
        MainForm form = NewForm();
        GroupButton(form, "Vehicle").Checked = false;
        form.tabControl1.SelectTab("Mass");
        // Closing stores the shown groups and the selected tab, and NewForm(false) keeps the key
        // so the next form reads them back.
        form.Close();

        using (MainForm next = NewForm(false))
        {
            Assert.False(GroupButton(next, "Vehicle").Checked);
            Assert.Equal(new[] { "Length", "Mass", "Temperature" }, TabNames(next));
            Assert.Equal("Mass", next.tabControl1.SelectedTab.Name);
        }
    }

    [Fact]
    public void HidingAGroupRemovesAllItsTabs()
    {
        using (MainForm form = NewForm())
        {
            GroupButton(form, "Common").Checked = false;
            // Unchecking Common leaves only the tab of the group still shown.
            Assert.Equal(new[] { "Fuel consumption" }, TabNames(form));

            GroupButton(form, "Common").Checked = true;
            Assert.Equal(new[] { "Fuel consumption", "Length", "Mass", "Temperature" }, TabNames(form));
        }
    }

    [Fact]
    public void OptionsOkSetsFormatAndCancelKeepsIt()
    {
        using (MainForm form = NewForm())
        {
            TabPage page = Enter(form, "Length", "kilometre", "2");
            Assert.True(UseDialog(form, "optionsToolStripMenuItem", dlg =>
            {
                ((ComboBox)dlg.Controls["comboBoxFormat"]).SelectedIndex = 1;
                ((NumericUpDown)dlg.Controls["numericUpDownPlaces"]).Value = 3;
                ((Button)dlg.Controls["buttonOK"]).PerformClick();
            }));
            // Fixed-point with 3 places turns 2 km into 2000.000 m.
            Assert.Equal("2000.000", Value(page, "metre"));

            UseDialog(form, "optionsToolStripMenuItem", dlg =>
            {
                ((ComboBox)dlg.Controls["comboBoxFormat"]).SelectedIndex = 2;
                ((Button)dlg.Controls["buttonCnl"]).PerformClick();
            });
            // The dialog chose Exponential before Cancel, yet the stored format is still the F3
            // set by OK.
            Assert.Equal("F3", form.m_settings.GetFormat());
        }
    }

    [Fact]
    public void FindNextMovesOnAndWholeWordMatchesWholeNames()
    {
        using (MainForm form = NewForm())
        {
            var tabs = new List<string>();
            Assert.True(UseDialog(form, "findUnitToolStripMenuItem", dlg =>
            {
                Action<string, bool> find = (strText, bWhole) =>
                {
                    dlg.Controls["textBoxUnit"].Text = strText;
                    ((CheckBox)dlg.Controls["checkBoxMatchWord"]).Checked = bWhole;
                    ((Button)dlg.Controls["buttonFnd"]).PerformClick();
                    tabs.Add(form.tabControl1.SelectedTab.Name);
                };
                // Two identical case-insensitive searches move from Length to a match on Mass. A
                // whole-word "kilo" then leaves Mass selected, because no unit name is exactly
                // "kilo", and "inch" goes back to Length.
                find("KILO", false);
                find("KILO", false);
                find("kilo", true);
                find("inch", true);
            }));
            Assert.Equal(new[] { "Length", "Mass", "Mass", "Length" }, tabs);
        }
    }

    [Fact]
    public void AboutBoxShowsProductVersionAndCompany()
    {
        // The about box is built and shown on its own, with no main window.
        using (AboutBox about = new AboutBox())
        {
            about.Show();

            Assert.Equal("Unit Converter Basic", about.Controls["labelName"].Text);
            Assert.Equal("Version 1.0.0.0", about.Controls["labelVersion"].Text);
            Assert.EndsWith(" Galrilor", about.Controls["labelCopyright"].Text);
        }
    }
}
