/*
 * Reads shop tab definitions from XML. StoreType scans the reader for elements named "type", and
 * turns each one that has attributes into a ShopTab holding its id and name.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class StoreType
{
    public int m_Type = 0;

    public List<ShopTab> m_TabList = new List<ShopTab>();

    public void LoadShopTab(XmlReader xmlReader)
    {
        if (xmlReader == null)
            return;

        // Clearing first means a reload replaces the tabs instead of appending to them. The loop
        // then consumes the reader to its end, so every matching element is taken, whatever its
        // depth.
        m_TabList.Clear();

        while (xmlReader.Read())
        {
            if (xmlReader.MoveToContent() == XmlNodeType.Element && xmlReader.Name.Equals("type"))
            {
                if (xmlReader.HasAttributes)
                {
                    ShopTab shopTab = new ShopTab();
                    shopTab.m_ShopID = ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("id"), 10);
                    shopTab.m_Name = xmlReader.GetAttribute("name");

                    m_TabList.Add(shopTab);
                }
            }
        }
    }
}

public class ShopTab
{
    public int m_ShopID;
    public string m_Name = null;
}
