/*
 * Describes the XML shape of the question config. A QuestionList root holds Question elements.
 * Each Question has id, title and content attributes plus nested QuestionAnswer elements, and each
 * QuestionAnswer carries a description and an answer id.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

[Serializable, XmlRoot("QuestionList")]
public class QuestionInfoList
{
    [XmlElement("Question")]
    public List<QuestionInfo> questionInfoList;
}

[XmlType("Question")]
public class QuestionInfo
{
    [XmlAttribute("id")]
    public int Id;              //id

    [XmlAttribute("title")]
    public string Title;             //问题场记

    [XmlAttribute("content")]
    public string content;           //配置内容

    [XmlElement("QuestionAnswer")]
    public List<QuestionAnswer> AnswerContentList { get; set; }
}


[XmlType("QuestionAnswer")]
public class QuestionAnswer
{
    [XmlAttribute("Des")]
    public string Des;           //问题描述

    [XmlAttribute("id")]
    public int Id;              //答案id
}
