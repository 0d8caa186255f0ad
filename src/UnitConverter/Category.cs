using System;
using System.Collections;

namespace UnitConverter
{
    /// <summary>
    /// A named set of units that convert into each other, shown as one tab page.
    /// </summary>
    public class Category
    {
        public string m_Name;
        public Group m_Parent;
        public ArrayList m_Units = new ArrayList();

        public Category(string name, Group parent)
        {
            m_Name = name;
            m_Parent = parent;
        }
    }
}
