/*
 * Turns one entry of PetManager's event list into a clickable button row. OnInitItem copies the
 * entry at mIndex, sets the label from the string table using mBtnName, enables the button only
 * when mIsOpen is positive, and stores mBtnEvent as the path string. A click parses that string
 * into a client event ID plus parameters and raises it through ClientEventManager, turning
 * creature sheet names into NPC alias IDs on the way.
 */
using System;
using System.Linq;
using UnityEngine;
using Games.GlobeDefine;
using GameMain;
using GamePlay;
using ResourceManager;
using UI;
// using GameData;  (GameData is the class FenteDex.GameData, not a namespace)
using FenteDex;
class CPetGetPath : UIListItem
{
    UIButton mBtn = null;               // 按钮
    UILabel mBtnLabel = null;           // label
    /// <summary>
    /// Colon-separated text taken from the entry's mBtnEvent: the first part is the numeric game
    /// event ID and every later part is a parameter for that event.
    /// </summary>
    string mPathStr = string.Empty;     // 链接字符窜
    PetManager.EventInfo eventInfo = null;
    #region Unity 生命
    void Awake()
    {
        this.mBtn = this.gameObject.GetComponent<UIButton>();
        if (null != this.mBtn)
        {
            // EventDelegate.Set replaces any handlers already on onClick, so a click runs only
            // OnClickBtn.
            EventDelegate.Set(mBtn.onClick, this.OnClickBtn);
        }
        this.mBtnLabel = ObjectCommon.GetChildUILabel(this.gameObject, "name");
    }

    void OnDestroy()
    {
        this.mBtn = null;
        this.mBtnLabel = null;
        this.eventInfo = null;
    }
    #endregion

    /// <summary>
    /// 点击按钮
    /// </summary>
    void OnClickBtn()
    {
        if (string.IsNullOrEmpty(this.mPathStr))
        {
            return;
        }
        char[] c = new char[1]{':'};
        // For example "5:a.creature:7" splits into "5", "a.creature" and "7", so event 5 is raised
        // with the NPC alias ID for sheet "a.creature" and then "7"; a string starting with ':'
        // gives an empty first part and is rejected below.
        string[] pathStrs = this.mPathStr.Split(c);
        if (pathStrs == null || pathStrs.Length < 1 || string.IsNullOrEmpty(pathStrs[0]))
        {
            return;
        }
        int clientEventID = 0;
        // A first part that is not a whole number ends the click without raising any event.
        if (!int.TryParse(pathStrs[0], out clientEventID))
        {
            return;
        }

        ClientEvent e = Singleton<ClientEventManager>.GetInstance().AddEvent((Common.GameEventID)clientEventID);
        if (e != null)
        {
            for (int i = 1; i < pathStrs.Length; i++)
            {
                // If the creature sheet or its sheetID is not found, the raw text is passed on
                // unchanged as the parameter.
                if (pathStrs[i].Contains(".creature"))
                {
                    T3Sheets.NpcSheet npcSheet = Singleton<SheetManager>.GetInstance().GetNpcSheet(pathStrs[i]);
                    if (npcSheet != null && npcSheet.sheetID != null)
                    {
                        uint npcId = Singleton<NPCManager>.GetInstance().GetNPCAliasBySheetId(npcSheet.sheetID.ID);
                        pathStrs[i] = npcId.ToString();
                    }
                }
                
                e.AddParameter(pathStrs[i]);
            }
        }
    }

    /// <summary>
    /// 创建item
    /// </summary>
    public override void OnInitItem()
    {
        if (Singleton<PetManager>.GetInstance().mEventTempList == null)
        {
            return;
        }
        // An out-of-range mIndex skips the lookup, so eventInfo keeps whatever an earlier call
        // left in it, possibly null.
        if (mIndex > -1 && mIndex < Singleton<PetManager>.GetInstance().mEventTempList.Count)
        {
            if (Singleton<PetManager>.GetInstance().mEventTempList[mIndex] == null)
            {
                return;
            }
            eventInfo = Singleton<PetManager>.GetInstance().mEventTempList[mIndex];
        }

        if (null == this.eventInfo)
        {
            return;
        }
        if (mBtnLabel != null)
        {
            mBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(eventInfo.mBtnName);
        }
        // A mIsOpen of zero or less leaves the row visible but disables its UIButton component.
        if (eventInfo.mIsOpen > 0)
        {
            if (mBtn != null)
            {
                mBtn.enabled = true;
            }
        }
        else
        {
            if (mBtn != null)
            {
                mBtn.enabled = false;
            }
        }
        // An empty mBtnEvent leaves mPathStr as it was, either a string from an earlier call or
        // empty, in which case clicks do nothing.
        if (!string.IsNullOrEmpty(eventInfo.mBtnEvent))
        {
            this.mPathStr = eventInfo.mBtnEvent;
        }
    }
}
