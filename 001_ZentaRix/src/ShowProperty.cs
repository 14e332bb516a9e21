/*
 * Reads every "property" element that has attributes from an XML reader. It stores each element's
 * PropertyType as an integer and replaces what was loaded before.
 */
using System;
using System.Collections.Generic;
using System.Xml;

public class ShowProperty
{
    public int m_ShowType;
    public List<int> m_PropertyList = new List<int>();

    public ShowProperty()
    {
    }

    public void LoadPropertyInfo(XmlReader xmlReader)
    {
        if (xmlReader == null)
        {
            return;
        }

        m_PropertyList.Clear();
        while (xmlReader.Read())
        {
            if ((XmlNodeType.Element == xmlReader.MoveToContent()) && (xmlReader.Name.Equals("property")) && xmlReader.HasAttributes)
            {
                // Passes 0 as the fallback value to the parser.
                int type = ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("PropertyType"), 0);
                m_PropertyList.Add(type);
            }
        }
    }
}
