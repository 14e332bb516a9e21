using System.Collections.Generic;
using System.Xml;
using Common;
using FenteDex;
using Assets.Scripts.Logic.Utility;

/// <summary>
/// One question of a quiz quest: the question text, its options and the right option (counted
/// from 1).
/// </summary>
public class AnswerData
{
    public string mQuestion = string.Empty;
    public List<string> mDes = new List<string>();
    public int mAnswer = 0;
}

/// <summary>
/// The questions of the quiz quests, by quest id, in config order ("answer" config):
///   &lt;Question TaskId="1001" Answer="2" Text="..."&gt;&lt;Des&gt;option&lt;/Des&gt;...&lt;/Question&gt;
/// </summary>
public class AnswerManager : Singleton<AnswerManager>
{
    private readonly Dictionary<uint, List<AnswerData>> mAnswers = new Dictionary<uint, List<AnswerData>>();

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCAnswer, "answer", LoadConfig, ClearConfig);
    }

    /// <summary>
    /// The quest's questions; an empty list for a quest without any.
    /// </summary>
    public List<AnswerData> GetAnswerListFromTaskID(uint questId)
    {
        List<AnswerData> list;
        if (!mAnswers.TryGetValue(questId, out list))
        {
            return new List<AnswerData>();
        }
        return list;
    }

    private void ClearConfig()
    {
        mAnswers.Clear();
    }

    private void LoadConfig(string xmlText)
    {
        mAnswers.Clear();
        XmlElement root = GenericXmlSerializer.ReadRootElement(xmlText);
        if (root == null)
        {
            return;
        }
        foreach (XmlNode node in root.ChildNodes)
        {
            XmlElement el = node as XmlElement;
            uint questId;
            if (el == null || el.Name != "Question" || !uint.TryParse(el.GetAttribute("TaskId"), out questId))
            {
                continue;
            }
            AnswerData data = new AnswerData();
            data.mQuestion = el.GetAttribute("Text");
            int.TryParse(el.GetAttribute("Answer"), out data.mAnswer);
            foreach (XmlNode child in el.ChildNodes)
            {
                if (child is XmlElement && child.Name == "Des")
                {
                    data.mDes.Add(child.InnerText);
                }
            }
            List<AnswerData> list;
            if (!mAnswers.TryGetValue(questId, out list))
            {
                list = new List<AnswerData>();
                mAnswers[questId] = list;
            }
            list.Add(data);
        }
    }
}
