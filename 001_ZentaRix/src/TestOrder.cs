/*
 * Reads name/value pairs from every "order" element that has attributes in an XML stream into
 * TestOrderData's list. Each load replaces the previous contents.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public class TestOrder
{
    public string name = null;
    public string value = null;
}

public class TestOrderData
{
    public string name = null;
    public List<TestOrder> m_TestOrderList = new List<TestOrder>();
    /// <summary>
    /// 读取order信息
    /// </summary>
    public void LoadOrderInfo(XmlReader xmlReader)
    {
        // A null reader leaves the existing list untouched.
        if(null == xmlReader)
        {
            return ;
        }

        if(null == m_TestOrderList)
        {
            m_TestOrderList = new List<TestOrder>();
        }
        // Cleared before reading, so the list holds only orders from this reader.
        m_TestOrderList.Clear();

        while(xmlReader.Read())
        {
            // Reads to the end of the stream. Elements with a different name, or an "order"
            // element with no attributes, are skipped.
            if(xmlReader.MoveToContent() == XmlNodeType.Element && xmlReader.Name.Equals("order") && xmlReader.HasAttributes)
            {
                TestOrder testOrder = new TestOrder();
                testOrder.name = xmlReader.GetAttribute("name");
                testOrder.value = xmlReader.GetAttribute("value");
                // Every '@' in the value becomes a double quote, so the XML can carry quotes
                // without escaping them.
                testOrder.value = testOrder.value.Replace('@','"');
                m_TestOrderList.Add(testOrder);
            }
        }            
    }
}
