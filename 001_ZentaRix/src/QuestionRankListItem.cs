/*
 * Fills one row of a quiz ranking list from the shared list held by QuestionRankListDataManager.
 * OnInitItem takes the entry at the row's index and writes the rank, the score and the name with a
 * camp icon in front. The list must be filled before rows initialise, and destroying any row
 * empties it and resets m_Index for all rows.
 */
using System.Collections.Generic;
using System.Text;
using ZentaRix;
using FenteDex;
using T3StringManager;
using UnityEngine;


public class QuestionRankListItem : UIListItem
{
    private ExUIRichLabel mRankLabel = null;
    private ExUIRichLabel mScoreLabel = null;
    private ExUIRichLabel mNameLabel = null;

    private List<PBQuestRealRankData> m_DataList;
    private PBQuestRealRankData m_Data = null;

    private void Awake()
    {
        mRankLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "num");
        if (mRankLabel != null)
        {
            mRankLabel.text = string.Empty;
        }

        mScoreLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "jifen");
        if (mScoreLabel != null)
        {
            mScoreLabel.text = string.Empty;
        }

        mNameLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "name");
        if (mNameLabel != null)
        {
            mNameLabel.text = string.Empty;
        }
    }

    public override void OnInitItem()
    {
        m_DataList = QuestionRankListDataManager.GetInstance().m_ListViewDataList;
        if (m_DataList == null)
        {
            return;
        }

        // An index outside the list, or a null entry, leaves the row's previous text in place.
        if (mIndex > -1 && mIndex < m_DataList.Count)
        {
            m_Data = m_DataList[mIndex];
            if (m_Data == null)
            {
                return;
            }
        }
        else
        {
            return;
        }

        if (mRankLabel != null)
        {
            mRankLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("Rank_Ranking"), m_Data.rank.ToString());
        }
        if (mScoreLabel != null)
        {
            mScoreLabel.text = m_Data.score.ToString();
        }
        if (mNameLabel != null)
        {
            // gate_way_id is read as the camp type; an out-of-range camp gives an empty prefix, so
            // only the name shows.
            mNameLabel.text = string.Format("{0}{1}", GetCampName((Common.ESSCampType)m_Data.gate_way_id), m_Data.char_name);
        }
    }

    private string GetCampName(Common.ESSCampType campty)
    {
        // Values at or below eSCT_Error, or at or above eSCT_End, give no icon.
        if (campty <= Common.ESSCampType.eSCT_Error || campty >= Common.ESSCampType.eSCT_End)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat(StringManagerParser.instance().GetStaticStringVal("SSCampIcon"), ((int)campty).ToString());
        return sb.ToString();
    }

    public string GetCampInfo(uint campId)
    {
        uint id = campId;
        // Out-of-range IDs use the Non string key, and others use SSCamp plus the ID, so an
        // in-range 2 looks up SSCamp2.
        if (id <= (uint)Common.ESSCampType.eSCT_Error || id >= (uint)Common.ESSCampType.eSCT_End)
            id = (uint)Common.ESSCampType.eSCT_Error;
        string strID = (id != (uint)Common.ESSCampType.eSCT_Error) ? ("SSCamp" + id) : "Non";
        return StringManagerParser.instance().GetStaticStringVal(strID);
    }

    public override void Clear()
    {
        base.Clear();
    }

    private void OnDestroy()
    {
        mRankLabel = null;
        mScoreLabel = null;
        mNameLabel = null;

        // This clears the shared list itself, so every other row reading it sees an empty list.
        if (QuestionRankListDataManager.Instance.m_ListViewDataList != null)
        {
            QuestionRankListDataManager.Instance.m_ListViewDataList.Clear();
        }
        QuestionRankListDataManager.Instance.m_Index = 0;
    }
}

/// <summary>
/// Holds the list that every row reads by index; OnDestroy of any row resets m_Index to 0.
/// </summary>
public class QuestionRankListDataManager : Singleton<QuestionRankListDataManager>
{
    public List<PBQuestRealRankData> m_ListViewDataList = new List<PBQuestRealRankData>();
    public int m_Index = 0;
}
