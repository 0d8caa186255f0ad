using System;
using System.Collections;

namespace UnitConverter
{
    /// <summary>
    /// A named set of categories, shown as one toolbar button.
    /// </summary>
    public class Group
    {
        public string m_Name;
        public ArrayList m_Categories = new ArrayList();

        public Group(string name)
        {
            m_Name = name;
        }
    }
}
