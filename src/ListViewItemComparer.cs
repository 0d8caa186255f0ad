/*
 * Orders ListViewItems by the text of one subitem column: column 2 as numbers, every other column
 * as strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

public class ListViewItemComparer : IComparer
{
    private int col;
    public ListViewItemComparer()
    {
        col = 0;
    }
    public ListViewItemComparer(int column)
    {
        col = column;
    }
    public virtual int Compare(object x, object y)
    {
        if (col == 2)
        {
            // Column 2 text must parse as an invariant-culture double with a dot decimal
            // separator; any other text throws FormatException.
            double d1 = double.Parse((x as ListViewItem).SubItems[col].Text, CultureInfo.InvariantCulture);
            double d2 = double.Parse((y as ListViewItem).SubItems[col].Text, CultureInfo.InvariantCulture);
            if (d1 > d2)
                return 1;
            else if (d1 == d2)
                return 0;
            else
                return -1;
        }
        else
        {
            // String.Compare with no culture argument uses the current culture's comparison.
            return String.Compare((x as ListViewItem).SubItems[col].Text, (y as ListViewItem).SubItems[col].Text);
        }
    }
}
