/*
 * Runs a guild red-envelope sending panel and the list items that show existing envelopes. Awake
 * finds the child widgets and binds their callbacks. OnShow subscribes to two client events,
 * builds the envelope list and fills in the weekly counters; OnClose unsubscribes and resets the
 * inputs. The three input handlers clean and clamp what the player types into mCurGold, mCurPepo
 * and mCurDes, which the send button checks before it sends a request. Each UIRedBagItem reads the
 * shared envelope list from GuildManager by its own index, and in quick-grab mode the item that
 * InitUI selected opens itself.
 */
using System;
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

/// <summary>
/// Sending form plus envelope list. Widget references are looked up by child path in Awake, so
/// renaming a child in the prefab leaves that field null; each use checks for null first.
/// </summary>
public class CGuildGiveRedBagPanel : GameUIPanelBase
{
    private UIInput mInputGoldNum;
    private UIInput mInputPepoNum;
    private UIInput mInputSendDes;
    private UIListView mListView;
    private ExUIRichLabel mWeekSend;
    private ExUIRichLabel mWeekGet;
    /// <summary>
    /// Last accepted amount, already clamped to the balance and to RedBagGoldMax; zero means
    /// nothing valid has been entered.
    /// </summary>
    private int mCurGold;
    /// <summary>
    /// Last accepted recipient count; zero means unset.
    /// </summary>
    private int mCurPepo;
    private string mCurDes = string.Empty;
    /// <summary>
    /// Tracks whether the two event handlers are registered, so SetEventListen never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen;
    private UILabel inputLabel;
    private GameObject mNone;
    
    private void Awake()
    {
        // Every other lookup hangs off this window node, so without it no buttons are bound and
        // all widget fields stay null.
        GameObject inst = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (null == inst)
        {
            return;
        }
        UIButton ok = ObjectCommon.GetChildUIButton(inst, "b_ok");
        if (null != ok)
        {
            EventDelegate.Set(ok.onClick, new EventDelegate.Callback(this.OnClickRedBag));
        }
        UIButton close = ObjectCommon.GetChildUIButton(inst, "lv0/bquit");
        if (null != close)
        {
            EventDelegate.Set(close.onClick, new EventDelegate.Callback(this.OnClickClose));
        }
        UIButton help = ObjectCommon.GetChildUIButton(inst, "lv0/Button");
        if (null != help)
        {
            EventDelegate.Set(help.onClick, new EventDelegate.Callback(this.OnHelpBtnClick));
        }
        mInputGoldNum = ObjectCommon.GetChildUIInput(inst, "lv0/Input1");
        if (null != mInputGoldNum)
        {
            mInputGoldNum.keyboardType = UIInput.KeyboardType.NumbersAndPunctuation;
            mInputGoldNum.value = string.Empty;
            EventDelegate.Set(mInputGoldNum.onChange, new EventDelegate.Callback(this.OnInputGoldChanged));
        }
        mInputPepoNum = ObjectCommon.GetChildUIInput(inst, "lv0/Input2");
        if (null != mInputPepoNum)
        {
            mInputPepoNum.keyboardType = UIInput.KeyboardType.NumbersAndPunctuation;
            mInputPepoNum.value = string.Empty;
            EventDelegate.Set(mInputPepoNum.onChange, new EventDelegate.Callback(this.OnInputPepoChanged));
        }
        mListView = ObjectCommon.GetChildUIListView(inst, "lv0/list/ListView");
        mWeekSend = ObjectCommon.GetChildExUIRichLabel(inst, "lv0/rl0");
        mWeekGet = ObjectCommon.GetChildExUIRichLabel(inst, "lv0/rl1");
        mInputSendDes = ObjectCommon.GetChildUIInput(inst, "lv0/Input3");
        if (null != mInputSendDes)
        {
            mInputSendDes.value = string.Empty;
            // Starts the blessing with the placeholder text, so a player who never types still
            // passes the empty-description check in OnClickRedBag.
            mCurDes = mInputSendDes.defaultText;
            EventDelegate.Set(mInputSendDes.onChange, new EventDelegate.Callback(this.OnInputSendDesChanged));
            inputLabel = ObjectCommon.GetChildUILabel(mInputSendDes.gameObject, "Label");

        }
        mNone = ObjectCommon.GetChild(inst, "lv0/none", false);
    }
    
    /// <summary>
    /// Order matters: listeners go on first so list or limit updates arriving during setup are
    /// handled. The call with a null event reuses the event handler to draw the counters right
    /// away.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        this.SetEventListen(true);
        this.InitUI();
        this.UpdateGuildRedNum(null);
        if (null != mInputSendDes)
        {
            // OnClose clears mCurDes, so it has to be set back to the placeholder on every show.
            mCurDes = mInputSendDes.defaultText;
        }
    }
    /// <summary>
    /// Only drops references; listeners are removed in OnClose, not here.
    /// </summary>
    public override void OnRemove()
    {
        mInputGoldNum = null;
        mInputPepoNum = null;
        mInputSendDes = null;
        mWeekSend = null;
        mWeekGet = null;
        inputLabel = null;
        mNone = null;
    }
    /// <summary>
    /// Resets the form so a reopened panel starts empty. The description box goes back to its
    /// default text rather than to empty.
    /// </summary>
    public override void OnClose()
    {
        this.SetEventListen(false);
        if (null != mInputGoldNum)
        {
            mInputGoldNum.value = string.Empty;
        }
        if (null != mInputPepoNum)
        {
            mInputPepoNum.value = string.Empty;
        }
        if (null != mInputSendDes)
        {
            mInputSendDes.value = mInputSendDes.defaultText;
        }
        mCurGold = 0;
        mCurPepo = 0;
        mCurDes = string.Empty;
    }

    /// <summary>
    /// Repeated calls with the same flag do nothing, so calling OnShow twice does not register the
    /// handlers twice.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GERedBagWeekLimit, this.UpdateGuildRedNum);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GERedBagListData, this.UpdateGuildRedList);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GERedBagWeekLimit, this.UpdateGuildRedNum);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GERedBagListData, this.UpdateGuildRedList);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Rebuilds the list from GuildManager's cached envelopes. A null list only shows the empty
    /// marker and leaves the list view untouched; an empty list clears it and also shows the
    /// marker.
    /// </summary>
    private void InitUI()
    {
        List<ZentaRix.PBRedBag> redList = Singleton<GuildManager>.GetInstance().GetGuildRedBagList();
        if (null == redList)
        {
            if (null != mNone)
            {
                mNone.SetActive(true);
            }
            return;
        }
        if (null == mListView)
        {
            return;
        }
        if (redList.Count > 0)
        {
            if (null != mNone)
            {
                mNone.SetActive(false);
            }
        }
        else
        {
            if (null != mNone)
            {
                mNone.SetActive(true);
            }
        }
        mListView.Clear();
        // Creates one item per envelope, including null entries; each item reads its own envelope
        // by index in OnInitItem.
        mListView.AddItem<UIRedBagItem>(redList.Count, false);
        // In quick-grab mode, selects the first envelope that IsHaveNoGetRedBag reports true for.
        // The selected item then opens it in its own OnInitItem.
        if (Singleton<GuildManager>.GetInstance().IsQuikRobRed)
        {
            for (int i = 0; i < redList.Count; i++)
            {
                if (redList[i] == null)
                    continue;

                if (Singleton<GuildManager>.GetInstance().IsHaveNoGetRedBag(redList[i]))
                {
                    mListView.SetSelectByIndex(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Draws "icon + count/weekly limit" for sent and received amounts; for example, 200 sent
    /// against a limit of 1000 shows the icon followed by 200/1000. The icon depends on whether
    /// RedBagType matches the one item key checked here.
    /// </summary>
    private void UpdateGuildRedNum(ClientEvent eve)
    {
        if (Singleton<GuildManager>.GetInstance().RedBagType() == "700001010.sitem")
        {
            if (null != mWeekSend)
            {
                mWeekSend.text = string.Format("{0}{1}/{2}", "[I=1,34,34]#ui_icon_1:xianyu[/I]", Singleton<GuildManager>.GetInstance().mSendCount.ToString(), Singleton<GuildManager>.GetInstance().WeekGiveUp().ToString());
            }
            if (null != mWeekGet)
            {
                mWeekGet.text = string.Format("{0}{1}/{2}", "[I=1,34,34]#ui_icon_1:xianyu[/I]", Singleton<GuildManager>.GetInstance().mDrawCount.ToString(), Singleton<GuildManager>.GetInstance().WeekGetUp().ToString());
            }
        }
        else
        {
            if (null != mWeekSend)
            {
                mWeekSend.text = string.Format("{0}{1}/{2}", "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]", Singleton<GuildManager>.GetInstance().mSendCount.ToString(), Singleton<GuildManager>.GetInstance().WeekGiveUp().ToString());
            }
            if (null != mWeekGet)
            {
                mWeekGet.text = string.Format("{0}{1}/{2}", "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]", Singleton<GuildManager>.GetInstance().mDrawCount.ToString(), Singleton<GuildManager>.GetInstance().WeekGetUp().ToString());
            }
        }
    }

    /// <summary>
    /// Only refreshes the existing items, so each one rebinds through OnInitItem. A change in the
    /// number of envelopes is not picked up here; InitUI handles that.
    /// </summary>
    private void UpdateGuildRedList(ClientEvent eve)
    {
        if (null != mListView)
        {
            mListView.ChangeAllItem();
        }
    }

    // 点击红包发送按钮
    private void OnClickRedBag()
    {
        // Checks run in order gold, people, description, and only the first failure's message is
        // shown.
        if (mCurGold == 0)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("Guild_RedBag_NoNum");
            return;
        }
        if (mCurPepo == 0)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("Guild_RedBag_NoPepo");
            return;
        }
        if (string.IsNullOrEmpty(mCurDes))
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("Guild_RedBag_NoDes");
            return;
        }
        // An empty RedBagType falls back to the configured bound-currency item, or to a fixed item
        // key when no client settings are loaded.
        if (string.IsNullOrEmpty(Singleton<GuildManager>.GetInstance().RedBagType()))
        {
            if (xyjClient.Setting != null)
            {
                T3MsgHandle.MsgGuild.SendRedBagSendRequest(mCurGold, mCurPepo, mCurDes, xyjClient.Setting.CURUBoundYuanBaoItem);
            }
            else
            {
                T3MsgHandle.MsgGuild.SendRedBagSendRequest(mCurGold, mCurPepo, mCurDes, "700001010.sitem");
            }
        }
        else
        {
            T3MsgHandle.MsgGuild.SendRedBagSendRequest(mCurGold, mCurPepo, mCurDes, Singleton<GuildManager>.GetInstance().RedBagType());
        }
    }
        
    
    // 红包帮助
    private void OnHelpBtnClick()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("guild_hbgive_panel", 0);
    }

    private void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("guild_hbgive_panel");
    }

    // 输入金额改变 
    private void OnInputGoldChanged()
    {
        long tempNum = 0;
        bool check = long.TryParse(UIInput.current.value, out tempNum);
        // 如果不是数字或输入了0,就输入框置空
        if (!check || tempNum <= 0)
        {
            UIInput.current.value = string.Empty;
            return;
        }
        // This RedBagType uses the bound balance; every other type, including an empty one, uses
        // the unbound balance.
        if (Singleton<GuildManager>.GetInstance().RedBagType() == "700001011.sitem")
        {
            
            // An amount strictly below the balance is kept and then capped at RedBagGoldMax. For
            // example, with a balance of 500 and a cap of 300, typing 400 gives 300 and shows the
            // cap message.
            if (tempNum < Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_YUANBAO))
            {
                mCurGold = (int)tempNum;
                if (mCurGold > Singleton<GuildManager>.GetInstance().RedBagGoldMax())
                {
                    mCurGold = Singleton<GuildManager>.GetInstance().RedBagGoldMax();
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("GUILD_REDBAG_MAXBY");
                }
                if (null != mInputGoldNum)
                {
                    mInputGoldNum.value = mCurGold.ToString();
                }
            }
            else
            {
                // An amount equal to or above the balance is replaced by the whole balance. A zero
                // balance also shows the not-enough message and leaves mCurGold at 0, which the
                // send button rejects.
                if (Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_YUANBAO) == 0)
                {
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CASH_NOT_ENOUGH");
                }
                mCurGold = (int)Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_YUANBAO);
                if (mCurGold > Singleton<GuildManager>.GetInstance().RedBagGoldMax())
                {
                    mCurGold = Singleton<GuildManager>.GetInstance().RedBagGoldMax();
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("GUILD_REDBAG_MAXBY");
                }
                if (null != mInputGoldNum)
                {
                    // The box is refilled with the raw balance, not with the capped mCurGold.
                    mInputGoldNum.value = Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_YUANBAO).ToString();
                }
            }
        }
        else
        {
            if (tempNum < Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO))
            {
                mCurGold = (int)tempNum;
                if (mCurGold > Singleton<GuildManager>.GetInstance().RedBagGoldMax())
                {
                    mCurGold = Singleton<GuildManager>.GetInstance().RedBagGoldMax();
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("GUILD_REDBAG_MAXBY");
                }
                if (null != mInputGoldNum)
                {
                    mInputGoldNum.value = mCurGold.ToString();
                }
            }
            else
            {
                if (Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO) == 0)
                {
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CASH_NOT_ENOUGH");
                }
                mCurGold = (int)Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);
                if (mCurGold > Singleton<GuildManager>.GetInstance().RedBagGoldMax())
                {
                    mCurGold = Singleton<GuildManager>.GetInstance().RedBagGoldMax();
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("GUILD_REDBAG_MAXBY");
                }
                if (null != mInputGoldNum)
                {
                    mInputGoldNum.value = Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO).ToString();
                }
            }
        }
    }

    // 输入人数改变
    private void OnInputPepoChanged()
    {
        int tempNum = 0;
        // Non-numbers, zero and negatives clear the box. mCurPepo is not reset here.
        bool check = int.TryParse(UIInput.current.value, out tempNum);
        // 人数必须是数字且为整数
        if (!check || tempNum <= 0)
        {
            UIInput.current.value = string.Empty;
            return;
        }
        
        // Values within [RedBagAllotMin, RedBagAllotMax] are taken as typed. Outside that range
        // only the upper bound is enforced, so a value below the minimum is kept as entered.
        if (tempNum <= Singleton<GuildManager>.GetInstance().RedBagAllotMax() && tempNum >= Singleton<GuildManager>.GetInstance().RedBagAllotMin())
        {
            mCurPepo = tempNum;
            if (null != mInputPepoNum)
            {
                mInputPepoNum.value = mCurPepo.ToString();
            }
        }
        else
        {
            mCurPepo = tempNum;
            if (mCurPepo > Singleton<GuildManager>.GetInstance().RedBagAllotMax())
            {
                mCurPepo = Singleton<GuildManager>.GetInstance().RedBagAllotMax();
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("GUILD_REDBAG_MAXAllot");
            }
            if (null != mInputPepoNum)
            {
                mInputPepoNum.value = mCurPepo.ToString();
            }
        }
    }

    // 输入祝福语改变
    private void OnInputSendDesChanged()
    {
        if (null != mInputSendDes)
        {
            mCurDes = mInputSendDes.value;
            string[] str = Singleton<FenteDex.ChatManager>.GetInstance().GetInvalidWords();
            if (str != null)
            {
                for (uint i = 0; i < str.Length; i++)
                {
                    if (mCurDes.Contains(str[i]))
                    {
                        mCurDes = mCurDes.Replace(str[i], Singleton<FenteDex.ChatManager>.GetInstance().replaceStr);
                    }
                }
            }
            // Empty text falls back to the placeholder for sending, and the empty box is left as
            // is.
            if (string.IsNullOrEmpty(mCurDes))
            {
                mCurDes = mInputSendDes.defaultText;
            }
            else
            {
                UIInput.current.value = mCurDes;
            }
        }
    }
}

/// <summary>
/// One row of the envelope list. It binds itself to GuildManager's list at position mIndex and
/// shows the sender, the description, whether the local player has claimed it, and whether every
/// share is taken.
/// </summary>
class UIRedBagItem : UIListItem
{
    private GameObject mSelect;
    private UILabel mName;
    private UILabel mRedDes;
    private GameObject mNoGet; // 不能领取的红包背景
    private GameObject mGet; // 可以领取的红包背景
    private GameObject mMyGet; //我抢到的
    private GameObject mMyNoGet; // 还剩下几个
    /// <summary>
    /// Refreshed in every OnInitItem and read again by OnClickRedBag, so a click uses the list as
    /// of the last bind.
    /// </summary>
    private List<ZentaRix.PBRedBag> mlist;

    private void Awake()
    {
        UIButton redbag = this.gameObject.GetComponent<UIButton>();
        if (null != redbag)
        {
            EventDelegate.Set(redbag.onClick, new EventDelegate.Callback(this.OnClickRedBag));
        }
        mSelect = ObjectCommon.GetChild(this.gameObject, "select", false);
        if (null != mSelect)
        {
            mSelect.SetActive(false);
        }
        mName = ObjectCommon.GetChildUILabel(this.gameObject, "l0");
        mRedDes = ObjectCommon.GetChildUILabel(this.gameObject, "l2");
        mNoGet = ObjectCommon.GetChild(this.gameObject, "bg3", false);
        mGet = ObjectCommon.GetChild(this.gameObject, "bg4", false);
        mMyGet = ObjectCommon.GetChild(this.gameObject,"l1",false);
        mMyNoGet = ObjectCommon.GetChild(this.gameObject, "l3", false);

        
    }
    
    /// <summary>
    /// Runs each time the list view binds or refreshes this row. Indices outside the current list,
    /// or null entries, leave the row's previous content as it was.
    /// </summary>
    public override void OnInitItem()
    {
        mlist = Singleton<GuildManager>.GetInstance().GetGuildRedBagList();
        if (null == mlist)
        {
            return;
        }
        if (mIndex > -1 && mIndex < mlist.Count)
        {
            ZentaRix.PBRedBag tempRedBag = mlist[mIndex];
            if (tempRedBag == null)
            {
                return;
            }
            if (null != mName && tempRedBag.send_char != null)
            {
                mName.text = tempRedBag.send_char.char_name;
            }
            if (null != mRedDes)
            {
                if (xyjClient.Setting != null)
                {
                    // An empty description is replaced in the envelope object itself with the
                    // default string, so later reads see the filled-in text.
                    if (string.IsNullOrEmpty(tempRedBag.red_des))
                    {
                        tempRedBag.red_des = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagDefaultDes");
                    }
                    // Longer descriptions are cut to RedBagDesNum characters plus "..."; with a
                    // limit of 8, a 12-character text shows its first 8 characters followed by
                    // "...".
                    if (tempRedBag.red_des.Length > xyjClient.Setting.RedBagDesNum)
                    {
                        string temp = tempRedBag.red_des.Remove(xyjClient.Setting.RedBagDesNum);
                        mRedDes.text = temp + "...";
                    }
                    else
                    {
                        mRedDes.text = tempRedBag.red_des;
                    }
                }
                else
                {
                    mRedDes.text = tempRedBag.red_des;
                }
                
            }

            // The first call switches between the claimed and unclaimed labels; the second
            // switches between the fully-taken and still-open backgrounds.
            SetMyRedBagStatus(!Singleton<GuildManager>.GetInstance().IsHaveNoGetRedBag(tempRedBag));
            SetRedBagStatus(IsAllGetRedBag(tempRedBag));
            // Consumes the quick-grab flag that InitUI acted on. Clearing it before the click
            // stops later refreshes of the selected row from opening the envelope again.
            if (mSelectIndex == mIndex && Singleton<GuildManager>.GetInstance().IsQuikRobRed)
            {
                Singleton<GuildManager>.GetInstance().IsQuikRobRed = false;
                OnClickRedBag();
            }
        }
    }

    private void OnDestroy()
    {
        mSelect = null;
        mName = null;
        mRedDes = null;
        mNoGet = null;
        mGet = null;
        mMyGet = null;
        mMyNoGet = null;
    }

    // 改变选中状态
    public override void SetSelect(bool state)
    {
        if (mSelect != null)
        {
            if (state == true)
            {
                mSelect.SetActive(true);
            }
            else
            {
                mSelect.SetActive(false);
            }
        }
    }
    
    // 点击红包按钮
    private void OnClickRedBag()
    {
        if (this.listView != null)
        {
            this.listView.SetSelectByIndex(this.index);
        }
        if (this.index < 0 || this.index >= mlist.Count || mlist[this.index] == null)
        {
            return;
        }
        // 如果已经领取了,弹出红包详情
        if (Singleton<GuildManager>.GetInstance().IsGetedRedBag(mlist[this.index]))
        {
            GameUIManager.instance.ShowWindow("guild_hbopen_panel", true, mlist[this.index], null);
        }
        else
        {
            T3MsgHandle.MsgGuild.SendRedBagOpenRequest(mlist[this.index].red_id);
        }
    }

    private void SetMyRedBagStatus(bool state)
    {
        if (null != mMyGet)
        {
            mMyGet.SetActive(state);
        }
        if (null != mMyNoGet)
        {
            mMyNoGet.SetActive(!state);
        }
    }
    
    /// <summary>
    /// Returns false as soon as any allot slot has no drawer, otherwise true. Null slots are
    /// skipped, and a gift with no allot list gives false.
    /// </summary>
    private bool IsAllGetRedBag(ZentaRix.PBRedBag redBag)
    {
        if (redBag == null || redBag.redbag_allot == null)
            return false;

        // i holds the slot count and length is the running index. For example, with three slots
        // whose second has no draw_char, the loop returns false on index 1.
        for(int i = redBag.redbag_allot.Count, length = 0; length < i; ++length)
        {
            ZentaRix.PBRedBagAllot tempItem = redBag.redbag_allot[length];
            if (tempItem == null)
                continue;
            if (tempItem.draw_char == null)
            {
                return false;
            }
        }

        return true;
    }

    // 设置已被抢完
    private void SetRedBagStatus(bool state)
    {
        if (null != mNoGet)
        {
            mNoGet.SetActive(state);
        }
        if (null != mGet)
        {
            mGet.SetActive(!state);
        }
    }
}
