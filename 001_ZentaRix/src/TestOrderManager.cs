/*
 * Holds two test order sets, common and server. LoadTestOrderConfig fills them by parsing an XML
 * string. Each common_list or server_list element becomes a new TestOrderData, named from its name
 * attribute and loaded from that element's subtree. Init and Clear do no work here.
 */
using System;
using System.IO;
using System.Xml;
using FenteDex;
using UnityEngine;

public class TestOrderManager  : Singleton<TestOrderManager>
{
    public TestOrderData m_CommonOrderData = new TestOrderData();
    public TestOrderData m_ServerOrderData = new TestOrderData();

    public TestOrderManager()
    {

    }

    public bool Init()
    {
        return true;
    }

    public bool Clear()
    {
        return false;
    }

    /// <summary>
    /// Null data fields are recreated before the input is checked, so both fields are non-null even
    /// when the config is empty.
    /// </summary>
    private void LoadTestOrderConfig(string config)
    {
        if (m_CommonOrderData == null)
        {
            m_CommonOrderData = new TestOrderData();
        }
        if (m_ServerOrderData == null)
        {
            m_ServerOrderData = new TestOrderData();
        }


        if (string.IsNullOrEmpty(config))
        {
            UnityEngine.Debug.LogError("config is null or  \"\"! ");
            return;
        }
        XmlReader xmlReader = XmlReader.Create(new StringReader(config));
        if (null == xmlReader)
        {
            UnityEngine.Debug.LogError("xmlReader null");
            return;
        }

        TestOrderData data = null;
        while (xmlReader.Read())
        {
            // A later element with the same name replaces the earlier data. An element without
            // attributes still replaces it, with an unnamed, unloaded TestOrderData.
            if (XmlNodeType.Element == xmlReader.MoveToContent() && xmlReader.Name.Equals("common_list"))
            {
                data = new TestOrderData();
                if (xmlReader.HasAttributes)
                {
                    data.name = xmlReader.GetAttribute("name");
                    XmlReader subReader = xmlReader.ReadSubtree();
                    if (subReader == null)
                    {
                        return;
                    }

                    data.LoadOrderInfo(subReader);
                }
                m_CommonOrderData = data;
            }
            // Checked right after the common_list branch in the same pass, so the reader's current
            // node is tested against both names.
            if (XmlNodeType.Element == xmlReader.MoveToContent() && xmlReader.Name.Equals("server_list"))
            {
                data = new TestOrderData();
                if (xmlReader.HasAttributes)
                {
                    data.name = xmlReader.GetAttribute("name");
                    XmlReader subReader = xmlReader.ReadSubtree();
                    if (subReader == null)
                    {
                        return;
                    }

                    data.LoadOrderInfo(subReader);
                }
                m_ServerOrderData = data;
            }

        }
        xmlReader.Close();
    }
}
