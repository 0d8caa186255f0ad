/*
 * Builds the group, category and unit tree from an XML file. Each child of the root is a group,
 * each of its children a category, and each of theirs a unit read from attributes. Results are
 * appended to one list field, so a second Load on the same instance adds to the groups of the
 * first.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;


namespace UnitConverter
{
class XmlUnitsReader
{
    private ArrayList m_Groups = new ArrayList();
    
    public ArrayList Load(string filePath)
    {
        using (XmlTextReader xmlReader = new XmlTextReader(filePath))
        {
            // Null resolvers stop the reader and the document from fetching external DTDs or
            // entities.
            xmlReader.XmlResolver = null;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(xmlReader);

            FillDataXML(xmlDocument.DocumentElement);
        }

        return m_Groups;
    }

    private void FillDataXML(XmlNode root)
    {
        if (!root.HasChildNodes) return;

        foreach (XmlNode groupNode in root.ChildNodes)
        {
            // Every node at these three levels must be an element with a name attribute. A missing
            // attribute, or a non-element child such as a comment (whose Attributes is null),
            // throws.
            Group g = new Group(groupNode.Attributes["name"].Value);

            foreach (XmlNode categoryNode in groupNode.ChildNodes)
            {
                Category c = new Category(categoryNode.Attributes["name"].Value, g);
                foreach (XmlNode unitNode in categoryNode.ChildNodes)
                {

                    XmlAttributeCollection attrCol = unitNode.Attributes;
                    Unit u = new Unit();
                    u.name = attrCol["name"].Value;
                    u.abbr = attrCol["abbr"].Value;
                    if (attrCol["info"] != null)
                        u.info = attrCol["info"].Value;
                    else
                        u.info = "";
                    // inverse must be text that Convert.ToBoolean accepts, such as "true" or
                    // "False"; when absent it is false.
                    if (attrCol["inverse"] != null)
                        u.inverse = Convert.ToBoolean(attrCol["inverse"].Value);
                    else
                        u.inverse = false;
                    // An absent cf becomes 0, while lf is required; both parse with a dot decimal
                    // separator.
                    if (attrCol["cf"] != null)
                        u.cf = double.Parse(attrCol["cf"].Value, CultureInfo.InvariantCulture);
                    else
                        u.cf = 0;
                    u.lf = double.Parse(attrCol["lf"].Value, CultureInfo.InvariantCulture);
                    c.m_Units.Add(u);
                }
                g.m_Categories.Add(c);
            }
            m_Groups.Add(g);
        }
    }
}
}
