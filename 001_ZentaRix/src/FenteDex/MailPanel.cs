/*
 * Drives a mail inbox screen, a chat channel settings panel and a plain record of UI effect
 * settings. CMailPanel builds one MailItem row per mail in the order MailManager.GetMailList
 * returns, and each row fills itself by reading that list at its own index. The row at
 * MailManager.mCurIndex, or a clicked row, raises GEChangeMailInfo carrying its mail; the panel's
 * handler stores it in mMail, fills the detail pane and marks unread mail as read. MailManager
 * therefore holds the state shared between panel and rows: the ordered list and mCurIndex.
 * CUIChannelSelectPanel shows ChatManager's per-channel open state as toggles, saves each change
 * to PlayerPrefs and asks ChatManager to reapply it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3StringManager;
using T3Sheets;

// 邮箱界面
public class CMailPanel : GameUIPanelBase
{
    /// <summary>
    /// Number of reward slots, looked up as "reward/it0" to "reward/it4". Attachments past the
    /// fifth have no slot and are not shown.
    /// </summary>
    private const int MAXAWARD = 5;

    private GameObject mMailObj = null;

    private UIButton mGetPickBtn = null;
    private UILabel mGetPickLabel = null;

    /// <summary>
    /// Mail shown in the detail pane. It is set by OnMailChoose and cleared by OnFlushMail; when
    /// null, FlushMailInfo blanks the pane and hides the action buttons.
    /// </summary>
    private ZentaRix.PBMail mMail = null;

    private UIListView mMailList = null;

    private UILabel mMailName = null;
    private ExUIRichLabel mMailDes = null;

    private UILabel mMailTime = null;
    private UILabel mMailSend = null;

    /// <summary>
    /// Tracks whether the three mail event handlers are registered, so SetEventListen never
    /// registers them twice or removes them when absent.
    /// </summary>
    private bool mEveListen = false;

    private GameObject mListbg = null;
    private GameObject mNone = null;
    private GameObject mTitle1 = null;
    private UILabel mTitle2 = null;
    private GameObject mReward = null;

    private UILabel mMailNum = null;

    /// <summary>
    /// Slot i shows attachment i of the selected mail; slots are created in Awake and their entries
    /// are nulled again in OnRemove.
    /// </summary>
    private UIGameItemEx2[] mMailAward = new UIGameItemEx2[MAXAWARD];
    private UIButton mOneKeyGetAllMailItemsBtn = null;
    private UIButton mOneKeyDeleteAllMailBtn = null;
    /// <summary>
    /// If "Anchor/Mail" is missing, this returns before anything else is looked up, so every field
    /// stays null and the close button is not wired; the other methods null-check each widget for
    /// that reason.
    /// </summary>
    private void Awake()
    {
        mMailObj = ObjectCommon.GetChild(gameObject, "Anchor/Mail",false);
        if ( null == mMailObj )
        {
            return;
        }

        mGetPickBtn = ObjectCommon.GetChildUIButton(mMailObj, "btn0");
        if (null != mGetPickBtn)
        {
            EventDelegate.Set(mGetPickBtn.onClick, new EventDelegate.Callback(OnPickAttachClicked));
            // The claim/delete button and the two one-key buttons start hidden; FlushMailInfo
            // shows them only once a mail is selected.
            mGetPickBtn.gameObject.SetActive(false);

            mGetPickLabel = ObjectCommon.GetChildUILabel(mGetPickBtn.gameObject, "Label");
        }
        mOneKeyDeleteAllMailBtn = ObjectCommon.GetChildUIButton(mMailObj, "btn1");
        if(mOneKeyDeleteAllMailBtn != null)
        {
            EventDelegate.Set(mOneKeyDeleteAllMailBtn.onClick, new EventDelegate.Callback(OnDeleteAllMailsClicked));
            mOneKeyDeleteAllMailBtn.gameObject.SetActive(false);
        }
        mOneKeyGetAllMailItemsBtn = ObjectCommon.GetChildUIButton(mMailObj, "btn2");
        if (mOneKeyGetAllMailItemsBtn != null)
        {
            EventDelegate.Set(mOneKeyGetAllMailItemsBtn.onClick, new EventDelegate.Callback(OnGetAllMailItemsClicked));
            mOneKeyGetAllMailItemsBtn.gameObject.SetActive(false);
        }


        mMailList = ObjectCommon.GetChildComponent<UIListView>(mMailObj, "List0/ListView");

        for (int i = 0; i < MAXAWARD; ++i)
        {
            mMailAward[i] = ObjectCommon.AddChildComponent<UIGameItemEx2>(mMailObj, "reward/it" + i);
            if (mMailAward[i] != null) 
            {
                mMailAward[i].SetOnClicked(OnItemClick);
            }
        }

        mMailName = ObjectCommon.GetChildUILabel(mMailObj, "title");
        mMailDes = ObjectCommon.GetChildExUIRichLabel(mMailObj, "content");
        if (null != mMailDes)
        {
            mMailDes.text = string.Empty;
        }

        mMailTime = ObjectCommon.GetChildUILabel(mMailObj, "time");
        if (null != mMailTime)
        {
            mMailTime.text = string.Empty;
        }
        mMailSend = ObjectCommon.GetChildUILabel(mMailObj, "l0");
        if (null != mMailSend)
        {
            // The sender label stays hidden until FlushMailInfo shows a mail.
            mMailSend.gameObject.SetActive(false);
        }
        mMailNum = ObjectCommon.GetChildUILabel(mMailObj, "mailnum");

        UIButton closebtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (null != closebtn)
        {
            EventDelegate.Set(closebtn.onClick, new EventDelegate.Callback(OnClickClose));
        }

        mTitle1 = ObjectCommon.GetChild(mMailObj, "title1", false);

        mTitle2 = ObjectCommon.GetChildUILabel(mMailObj, "title2");
        if(mTitle2 != null)
            mTitle2.text = StringManagerParser.instance().GetStaticStringVal("MailSysAward");
        mReward = ObjectCommon.GetChild(mMailObj, "reward", false);

        mNone = ObjectCommon.GetChild(mMailObj, "none", false);

        mListbg = ObjectCommon.GetChild(mMailObj, "bg0", false);
    }

    public override void OnShow( object showParam = null )
    {
        // Handlers are registered before the list is rebuilt, so the GEChangeMailInfo that the
        // selected row raises while being built can reach OnMailChoose.
        SetEventListen(true);
        // 刷新提示状态
        Singleton<StateTipManager>.GetInstance().OmRemoveMailState();

        // Expired mail is removed and the list sorted before FlushMailList, because rows read
        // mails by position; the order must be final before rows are built.
        Singleton<MailManager>.GetInstance().AutoDeleOvertimeMail();
        Singleton<MailManager>.Instance.MailSort(); // 打开界面 排序一次
        Singleton<PresentManager>.GetInstance().WantGetPresentListFromServer();
        FlushMailList();   
    }

    /// <summary>
    /// Drops widget references when the panel is removed; Awake must look them up again before the
    /// panel can be used.
    /// </summary>
    public override void OnRemove()
    {
        mTitle1 = null;
        mTitle2 = null;
        mReward = null;

        mListbg = null;
        mNone = null;
        mMailObj = null;

        mGetPickBtn = null;
        mMailList = null;

        mMailName = null;
        mMailDes = null;
        mMailTime = null;
        mMailSend = null;

        mMail = null;
        mGetPickLabel = null;
        mMailNum = null;
        if (mMailAward != null)
        { 
            for (int i = 0; i < mMailAward.Length; ++i)
            {
                if (null == mMailAward[i])
                {
                    continue;
                }
                mMailAward[i].Clear();
            }
            // Nulls the slot entries but keeps the array, so later loops skip the slots through
            // their null checks.
            Array.Clear(mMailAward, 0, MAXAWARD);
           
        }
        mOneKeyGetAllMailItemsBtn = null;
        mOneKeyDeleteAllMailBtn = null;

    }

    public override void OnClose()
    {
        SetEventListen(false);

        // Resetting the shared index makes the next opening select the first row, and a running
        // one-key claim is cancelled so it does not continue after the panel closes.
        Singleton<MailManager>.GetInstance().mCurIndex = 0;
        Singleton<AvatarManager>.GetInstance().ClearNpc();

        Singleton<MailManager>.GetInstance().CancelOneKeyGetMailAttachment();
    }

    /// <summary>
    /// Same-value calls are no-ops; true adds and false removes the handlers for GEMailChanged,
    /// GEMailFlush and GEChangeMailInfo.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (true == bListen)
        {
            // 邮件数据更新事件
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMailChanged, OnMailChanged);
            // 刷新邮件消息
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMailFlush , OnFlushMail);
            // 切换邮件信息
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEChangeMailInfo, OnMailChoose);

            mEveListen = true;
        }
        else
        {
            // 邮件数据更新事件
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMailChanged, OnMailChanged);
            // 刷新邮件消息
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction( GameEventID.GEMailFlush, OnFlushMail );
            // 切换邮件信息
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEChangeMailInfo, OnMailChoose);

            mEveListen = false;
        }
    }

    /// <summary>
    /// One button serves both actions: with claimable attachments it requests them for this mail's
    /// id, otherwise it deletes the mail. With no selection it shows the "GetAttachmentPrompt1"
    /// prompt instead.
    /// </summary>
    private void OnPickAttachClicked()
    {
        if (null == mMail)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(StringManagerParser.instance().GetStaticStringVal("GetAttachmentPrompt1"),string.Empty);
            return;
        }

        if (MailManager.IsHasAttachedItemsCanGet(mMail))
        {
            // 存在未领取的附件
            Singleton<MailManager>.GetInstance().GetMailAttachment(new uint[] { mMail.mail_id });
        }
        else
        {
            // 没附件
            Singleton<MailManager>.GetInstance().DeleteMail(new uint[] { mMail.mail_id });
        }
    }

    private void OnDeleteAllMailsClicked()
    { 
        // DeleteAllMails runs only as the confirm callback of this dialog; no cancel callback is
        // passed.
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(StringManagerParser.instance().GetStaticStringVal("DeleteAllSureAsk"), DeleteAllMails, null, Common.TConsumeFunction.None);
      
    }

    /// <summary>
    /// 点删除所有确认框回调
    /// </summary>
    private void DeleteAllMails()
    { 
        Singleton<MailManager>.GetInstance().DeleteAllMail();
    }

    private void OnGetAllMailItemsClicked()
    { 
       // Starts the manager's one-key claim over all mail; OnClose cancels it.
       Singleton<MailManager>.GetInstance().StartOneKeyGetMailAttachment(false);
    }

    private void Update()
    {
        // Ticks MailManager every frame, but only while this panel's GameObject is active.
        Singleton<MailManager>.GetInstance().Update();
    }

    /// <summary>
    /// Shows an item tooltip for the clicked reward slot; a slot with no sheet does nothing.
    /// </summary>
    private void OnItemClick(UIGameItemEx2 obj)
    {
        if (null == obj)
        {
            return;
        }

        ItemSheet sheet = obj.GetSheet();
        if (sheet != null)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet); 
        }
    }

    /// <summary>
    /// Rebuilds the list. With no mail it shows the "none" placeholder and hides the headings,
    /// reward area, background and count; otherwise it reverses that and adds one row per mail.
    /// </summary>
    private void FlushMailList()
    {
        if (null == mMailList)
        {
            return;
        }

        mMailList.Clear();

        List<ZentaRix.PBMail> pbMailList = Singleton<MailManager>.GetInstance().GetMailList();

        if (null == pbMailList || 0 == pbMailList.Count)
        {
            if (null != mNone)
            {
                mNone.SetActive(true);
            }
            if (null != mTitle1)
            {
                 mTitle1.SetActive(false);
            }
            if (null != mTitle2 && null != mTitle2.gameObject)
            {
                NGUITools.SetActiveSelf(mTitle2.gameObject, false);
            }
            if (null != mReward)
            {
                mReward.SetActive(false);
            }
            if (null != mListbg)
            {
                mListbg.SetActive(false);
            }
            if (null != mMailNum)
            {
                mMailNum.gameObject.SetActive(false);
            }
            return;
        }
        if (null != mListbg)
        {
            mListbg.SetActive(true);
        }
        if (null != mNone)
        {
              mNone.SetActive(false);
        }
        if (null != mTitle1)
        {
                mTitle1.SetActive(true);
        }
        if (null != mTitle2 && null != mTitle2.gameObject)
        {
            NGUITools.SetActiveSelf(mTitle2.gameObject, true);
        }
        if (null != mReward)
        {
                mReward.SetActive(true);
        }
        if (null != mMailNum)
        {
            mMailNum.gameObject.SetActive(true);
            // Shows mail count over the configured maximum, e.g. 12 mails and MaxMailNB 50 give
            // "12/50".
            mMailNum.text = Singleton<MailManager>.GetInstance().GetMailCount().ToString() + "/" + (xyjClient.Setting.MaxMailNB);
        }

        // Only the row count is given here; each MailItem fills its own content in OnInitItem from
        // its index.
        mMailList.AddItem<MailItem>(pbMailList.Count, false);
    }

    /// <summary>
    /// Handler for GEChangeMailInfo, whose first parameter is the chosen PBMail. Events without one
    /// are ignored.
    /// </summary>
    private void OnMailChoose(ClientEvent eve)
    {
        if (null == eve)
        {
            return;
        }

        ZentaRix.PBMail pbMail = eve.GetParameter<ZentaRix.PBMail>(0);
        if (null == pbMail)
        {
            return;
        }

        mMail = pbMail;
        FlushMailInfo();

        // 没查看过自动阅读
        if (0 == mMail.status)
        {
            Singleton<MailManager>.GetInstance().ReadMail(new uint[] { mMail.mail_id } );
        }
    }

    /// <summary>
    /// Fills the detail pane and action buttons from mMail, or clears and hides them when mMail is
    /// null.
    /// </summary>
    private void FlushMailInfo()
    {
        if (null == mMail)
        {
            ClearMailInfo();
            // ShowMailNumber raises GEFriendAdd, which the code ties to refreshing the mail state
            // hint.
            ShowMailNumber();

            if (null != mGetPickBtn)
            {
                mGetPickBtn.gameObject.SetActive(false);
            }
            if (null != mOneKeyGetAllMailItemsBtn)
            {
                mOneKeyGetAllMailItemsBtn.gameObject.SetActive(false);
            }
            if (null != mOneKeyDeleteAllMailBtn)
            {
                mOneKeyDeleteAllMailBtn.gameObject.SetActive(false);
            }
            return;
        }
        
        if (null != mMailSend)
        {
            mMailSend.gameObject.SetActive(true);
        }
        // 邮件标题
        if (null != mMailName)
        {
            mMailName.text = StringManagerParser.instance().GetStaticStringVal(mMail.title);
        }
        // 邮件内容
        if (null != mMailDes && null != mMail.param && null != mMail.key_param)
        {
            mMailDes.text = StringManagerParser.instance().GetStaticStringVal(mMail.body);
            // Two ways to fill the body's placeholders: if StringFormatValidCheck accepts the text
            // for param.Count arguments, the raw param strings are used, e.g. "{0} sent {1}" with
            // two params formats directly; otherwise each key_param entry is resolved by its type.
            bool hasFormatWorldSlot = ObjectCommon.StringFormatValidCheck(mMailDes.text, mMail.param.Count);
            if (hasFormatWorldSlot)
            {
                string text = string.Format(mMailDes.text, mMail.param.ToArray());
                mMailDes.text = text;
            }
            else
            {
                // One value per key_param entry; a null entry leaves its position null, which
                // string.Format renders as an empty string.
                string[] strvalues = new string[mMail.key_param.Count];
                string value;
                for (int i = 0; i < mMail.key_param.Count; i++)
                {
                    ZentaRix.PBKeyParam pbkparam = mMail.key_param[i];
                    if (null == pbkparam)
                    {
                        continue;
                    }
                    // Sheet-string keys are looked up through StrMgrEx.GetStr, server keys through
                    // GetServerName, and any other type is used as written.
                    if (pbkparam.param_type == (uint)ZentaRix.KeyParam.EXP_SHEET_STR)
                    {
                        value = Singleton<StrMgrEx>.GetInstance().GetStr(pbkparam.param_str);
                    }
                    else if (pbkparam.param_type == (uint)ZentaRix.KeyParam.EXP_SERVER_STR)
                    {
                        value = Singleton<StrMgrEx>.GetInstance().GetServerName(pbkparam.param_str);
                    }
                    else
                    {
                        value = pbkparam.param_str;
                    }

                    strvalues[i] = value;
                }

                string text = string.Format(mMailDes.text, strvalues);
                mMailDes.text = text;
            }
        }
        // 发送时间
        if (null != mMailTime)
        {
            mMailTime.text = Singleton<ClientEventExManager>.GetInstance().GetDataTime(mMail.send_time);
        }
        ShowMailNumber();

        // True if any attachment entry is non-null, whether claimed or not; it only picks the
        // button label while status is 1.
        bool hasAttachment = false;
        if (mMail.attachment != null)
        {
            for (int i = 0; i < mMail.attachment.Count; ++i)
            {
                if (null == mMail.attachment[i])
                {
                    continue;
                }

                hasAttachment = true;
            }
        }

        if (null != mGetPickBtn && null != mGetPickLabel)
        {
            mGetPickBtn.gameObject.SetActive(true);

            // Status 1 with attachments labels the button "quest_commit", status 1 without
            // attachments or status 2 labels it "DeleteOneMail"; status 0 leaves the label
            // unchanged.
            if (mMail.status == 1)
            {
                if (hasAttachment)
                {
                    // 存在附件
                    mGetPickLabel.text = StringManagerParser.instance().GetStaticStringVal("quest_commit");   
                }
                else
                {
                    // 不存在附件
                    mGetPickLabel.text = StringManagerParser.instance().GetStaticStringVal("DeleteOneMail");  
                }
            }
            else if (mMail.status == 2)
            {
                // 已经领取过附件
                mGetPickLabel.text = StringManagerParser.instance().GetStaticStringVal("DeleteOneMail");  
            } 
        }
        if (mOneKeyGetAllMailItemsBtn != null)
        {
            mOneKeyGetAllMailItemsBtn.gameObject.SetActive(true);
        }
        if (mOneKeyDeleteAllMailBtn != null)
        { 
            mOneKeyDeleteAllMailBtn.gameObject.SetActive(true);
        }


        // 附件物品
        if (mMail.attachment != null)
        {
            // Attachment i goes into slot i, and index counts how many slots were filled; slots
            // from index upward are then hidden.
            int index = 0;
            for (int i = 0; i < mMail.attachment.Count; ++i)
            {
                if (null == mMail.attachment[i])
                {
                    continue;
                }

                int uitemquantity = (int)mMail.attachment[i].quantity;
                // Attachments whose sheet id has no ItemSheet are skipped and leave their slot
                // untouched.
                ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetItemSheet(mMail.attachment[i].sheet_id);
                if (null == itemsheet)
                {
                    continue;
                }

                // Attachments beyond MAXAWARD are skipped because no slot exists for them.
                if (mMailAward != null && i < mMailAward.Length && mMailAward[i] != null)
                {
                    mMailAward[i].gameObject.SetActive(true);
                    mMailAward[i].SetSheet(itemsheet, uitemquantity, false);

                    ++index;
                }
            }

            if (mMailAward != null)
            {
                for (int i = index; i < mMailAward.Length; ++i)
                {
                    if (null == mMailAward[i])
                    {
                        continue;
                    }

                    mMailAward[i].gameObject.SetActive(false);
                }
            }

            // Status 2 means the attachment was already claimed, so the heading switches; this
            // runs only when the attachment list is present.
            if (mMail.status == 2)
            {
                //claim prompt
                if(mTitle2 != null)
                    mTitle2.text = StringManagerParser.instance().GetStaticStringVal("MailSYSAwardGet");
            }
            else
            {
                //no claim prompt
                if(mTitle2 != null)
                    mTitle2.text = StringManagerParser.instance().GetStaticStringVal("MailSysAward");
            }


        }

    }

    private void ShowMailNumber()
    {
        // 刷新邮件状态提示
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFriendAdd);
    }

    // 清除邮件信息
    private void ClearMailInfo()
    {
        if (null != mMailSend)
        {
            mMailSend.text = string.Empty;
        }
        if (null != mMailName)
        {
            mMailName.text = string.Empty;
        }
        if (null != mMailDes)
        {
            mMailDes.text= string.Empty;
        }
        if (null != mMailTime)
        {
            mMailTime.text = string.Empty;
        }

        for (int i = 0; i < MAXAWARD; ++i)
        {
            if (mMailAward != null && i < mMailAward.Length && mMailAward[i] != null)
            {
                mMailAward[i].Clear();
                mMailAward[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Handler for GEMailChanged, whose first parameter lists the changed mail ids. Each matching
    /// row is redrawn by its position in the current list, then the detail pane is refreshed.
    /// </summary>
    private void OnMailChanged(ClientEvent eve)
    {
        if (null == eve)
        {
            return;
        }

        List<uint> idlist = eve.GetParameter<List<uint>>(0);
        if (null == idlist || 0 == idlist.Count)
        {
            return;
        }

        List<ZentaRix.PBMail> pbMailList = Singleton<MailManager>.GetInstance().GetMailList();

        if (null == pbMailList || 0 == pbMailList.Count)
        {
            return;
        }

        if (null != mMailList)
        {
            for( int i = 0; i < pbMailList.Count; ++i)
            {
                if (null == pbMailList[i])
                {
                    continue;
                }
                if(idlist.Contains(pbMailList[i].mail_id))
                {
                    mMailList.ChangeItem(i);
                    // Removing each matched id lets the loop stop once all are found; it also
                    // shortens the list object carried by the event.
                    idlist.Remove(pbMailList[i].mail_id);    
                }

                if (0 == idlist.Count)
                    break;
            }
        }
        FlushMailInfo();
    }

    /// <summary>
    /// Drops the selection before rebuilding, so the pane stays blank unless the row at mCurIndex
    /// raises GEChangeMailInfo again while the list is built.
    /// </summary>
    private void OnFlushMail(ClientEvent eve)
    {
        mMail = null;

        FlushMailInfo();
        FlushMailList();
    }

    private void OnClickClose()
    {
        // Closes the panel registered as "mail_panel" through the rollback path.
        GameUIManager.instance.CloseWindowToRollback("mail_panel");
    }
}

// 邮件列表元素
public class MailItem : UIListItem
{
    /// <summary>
    /// Sprite names for the unselected and selected marker; OnInitItem and SetSelect use the same
    /// names as literals.
    /// </summary>
    private const string WEIXUAN = "weixuanzhong";
    private const string XUAN = "xuanzhong";

    private UILabel mRLabelTitle;
    private UILabel mRlabelTime;
    private UILabel mLastTime;
    private UIButton mTab;

    /// <summary>
    /// Mail this row shows, taken from the manager's list at mIndex.
    /// </summary>
    private ZentaRix.PBMail mMail;
    private UISprite mMailStatus;

    public UISlicedSprite mSlecet;
    public GameObject mSlecetBg;

    /// <summary>
    /// Manager list captured in OnInitItem; OnTabDetailClicked reads it by index, so it stays null
    /// until the row is filled from a non-empty list.
    /// </summary>
    List<ZentaRix.PBMail> pbMailList;
    /// <summary>
    /// Blanks the labels, wires the row's own button to OnTabDetailClicked and starts the row
    /// unselected.
    /// </summary>
    private void Awake()
    {
        mRLabelTitle = ObjectCommon.GetChildUILabel(gameObject, "title");
        if (null != mRLabelTitle)
        {
            mRLabelTitle.text = string.Empty;
        }

        mRlabelTime = ObjectCommon.GetChildUILabel(gameObject, "time1");
        if (null != mRlabelTime)
        {
            mRlabelTime.text = string.Empty;
        }
        mLastTime = ObjectCommon.GetChildUILabel(gameObject, "time2"); // 剩余有效期
        if (null != mLastTime)
        {
            mLastTime.text = string.Empty;
        }

        mTab = gameObject.GetComponent<UIButton>();
        if (null != mTab)
        {
            EventDelegate.Set(mTab.onClick, new EventDelegate.Callback(OnTabDetailClicked));
        }

        mMailStatus = ObjectCommon.GetChildUISprite(gameObject, "Img");
        mSlecet = ObjectCommon.GetChildUISlicedSprite(gameObject, "ss0");
        if (null != mSlecet)
        {
            mSlecet.spriteName = WEIXUAN;
        }
        mSlecetBg = ObjectCommon.GetChild(gameObject, "select",false);
        if (null != mSlecetBg)
        {
            mSlecetBg.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        mRLabelTitle = null;
        mRlabelTime = null;
        mLastTime = null;
        mTab = null;
        mMail = null;
        mMailStatus = null;
        mSlecet = null;
        mSlecetBg = null;
        pbMailList = null;
    }

    /// <summary>
    /// Fills the row from the manager's list at mIndex, resetting it to unselected first; an empty
    /// list or an out-of-range index leaves it unfilled.
    /// </summary>
    public override void OnInitItem()
    {
        pbMailList = Singleton<MailManager>.GetInstance().GetMailList();
        if (null == pbMailList || 0 == pbMailList.Count)
        {
            return;
        }

        if (mIndex > -1 && mIndex < pbMailList.Count )
        {
            if (null != mSlecetBg)
            {
                mSlecetBg.SetActive(false);
            }
            if (null != mSlecet)
            {
                mSlecet.spriteName = "weixuanzhong";
            }

            mMail = pbMailList[mIndex];

            if (null == mMail)
            {
                return ;
            }

            // 设置邮件标题
            if (null != mRLabelTitle)
            {
                mRLabelTitle.text = StringManagerParser.instance().GetStaticStringVal(mMail.title);
            }

            // 设置邮件失效日期
            if (null != mRlabelTime)
            {
                // Expiry comes from expiration_time if non-zero; otherwise from send_time plus
                // MailSaveTime days when del_time is 0, e.g. sent day 1 with 7 save days expires
                // day 8; otherwise from del_time.
                DateTime dtNow = DateTime.Now;
                DateTime dtDel = new DateTime();
                if(mMail.expiration_time != 0)
                { 
                    dtDel = Common.ClientTime.GetDataTime(mMail.expiration_time);
                }
                else if(mMail.del_time == 0)
                {
                    dtDel = Common.ClientTime.GetDataTime(mMail.send_time);
                    // Without Setting, the expiry stays at the send time itself, so the row shows
                    // as overdue once that time has passed.
                    if (null != xyjClient.Setting)
                    {
                        dtDel = dtDel.AddDays(xyjClient.Setting.MailSaveTime);
                    }
                }
                else
                {
                    dtDel = Common.ClientTime.GetDataTime(mMail.del_time);
                }
                uint end = Singleton<CountDownManager>.GetInstance().GetTimeNow(dtDel);
                uint now = Singleton<CountDownManager>.GetInstance().GetTimeNow(dtNow);
                // Both times are converted by CountDownManager.GetTimeNow; once now reaches end
                // the row shows "Mail_Be_Overdue", otherwise the remaining difference is shown as
                // a countdown.
                if (now >= end)
                {
                    mRlabelTime.text = StringManagerParser.instance().GetStaticStringVal("Mail_Be_Overdue");
                }
                else
                {
                    mRlabelTime.text = ClientRTextSupport.GetCountDownRTextEx((float)end - (float)now);
                }


                
            }

            // 邮件状态 
            if (null != mMailStatus)
            {
                // Icon priority: claimable attachments first, then unread (status 0), otherwise
                // opened.
                bool hasAttachment = MailManager.IsHasAttachedItemsCanGet(mMail);// 存在未领取的附件
                if(hasAttachment)
                {
                    // 有可领取的附件
                    mMailStatus.spriteName = "youjianjiang";
                }
                else if(0 == mMail.status)
                {
                    // 没查看
                    mMailStatus.spriteName = "youjianxinguan";
                }
                else
                {
                    // 查看过已经领取
                    mMailStatus.spriteName = "youjianxinkai";
                }
            }

            // 若当前是选择的这个邮件，选择这一栏
            if (mIndex == Singleton<MailManager>.GetInstance().mCurIndex)
            {
                // The selected row announces its mail so the panel's detail pane follows mCurIndex
                // after every rebuild; after opening, mCurIndex 0 shows the first mail.
                ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChangeMailInfo);
                if (null != eve)
                {
                    eve.AddParameter(mMail);
                }
                if (null != mSlecetBg)
                {
                    mSlecetBg.SetActive(true);
                }
                if (null != mSlecet)
                {
                    mSlecet.spriteName = "xuanzhong";
                }
            }
        }


    }

    /// <summary>
    /// Acts only when the "select" background exists. Selecting writes this row's index to
    /// MailManager.mCurIndex, which is how the selection survives a list rebuild.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (null != mSlecetBg)
        {
            if (true == state)
            {
                mSlecetBg.SetActive(true);
                if (null != mSlecet)
                {
                    mSlecet.spriteName = "xuanzhong";
                }
                Singleton<MailManager>.GetInstance().mCurIndex = index;
            }
            else
            {
                mSlecetBg.SetActive(false);
                if (null != mSlecet)
                {
                    mSlecet.spriteName = "weixuanzhong";
                }
            }
        }
    }

    /// <summary>
    /// Selects this row through the list view, then raises GEChangeMailInfo with the mail at this
    /// index from the list captured in OnInitItem; if that list was never captured, nothing is
    /// raised.
    /// </summary>
    private void OnTabDetailClicked()
    {
        if (null != listView)
        {
            listView.SetSelectByIndex(index);
        }

        if (null == pbMailList)
        {
            return;
        }

        if (index < pbMailList.Count && null != pbMailList[index])
        {
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChangeMailInfo);
            if (null != eve)
            {
                eve.AddParameter(pbMailList[index]);
            }
        }
    }

}

/// <summary>
/// Panel of chat channel toggles whose state is read from ChatManager and saved to PlayerPrefs.
/// </summary>
public class CUIChannelSelectPanel : GameUIPanelBase
{
    private UIButton mCloseBtn = null;
    private ExUIButton mOkBtn = null;

    /// <summary>
    /// Keys are channel numbers from 0 to clientChannelCount minus 1; only toggles found in Awake
    /// are present.
    /// </summary>
    private Dictionary<int, UIToggle> mToggleDict = new Dictionary<int, UIToggle>();

    /// <summary>
    /// Both the close button and the OK button end up in CloseHandler.
    /// </summary>
    private void Awake()
    {
        mCloseBtn = ObjectCommon.GetChildUIButton(gameObject,"Anchor/Window/Btn0");
        SetButtonEvent(mCloseBtn, CloseHandler);

        mOkBtn = ObjectCommon.GetChildExUIButton(gameObject, "Anchor/Window/b1");
        if (null != mOkBtn)
        {
            mOkBtn.OnButtonClick = OKHandler;
        }


        UIToggle toggle = null;
        string path = "Anchor/Window/channel/{0}";
        mToggleDict.Clear();
        // Toggles are looked up by channel number under the "channel/{i}" path. Missing ones are
        // skipped, so the dictionary may hold fewer than clientChannelCount entries.
        for (int i = 0; i < (int)Common.TChatChannel.clientChannelCount; ++i)
        {
            toggle = ObjectCommon.GetChildUIToggle(gameObject, string.Format(path, i.ToString()));
            if (null == toggle)
            {
                continue;
            }

            mToggleDict.Add(i, toggle);
            // The channel number is bound as the callback parameter, so ToggleHandler knows which
            // channel changed.
            SetToggleEvent(toggle, ToggleHandler, i);
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Re-reads each channel's open state from ChatManager every time the panel is shown.
        FlushData();
    }

    public override void OnRemove()
    {
        mCloseBtn = null;
        mOkBtn = null;
        if (null != mToggleDict)
        {
            mToggleDict.Clear();
        }
        // FlushData and ToggleHandler check the dictionary for null, since it is dropped here.
        mToggleDict = null;
    }

    public override void OnClose()
    {
        
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    private void FlushData()
    { 
        UIToggle toggle = null;
        for (int i = 0; i < (int)Common.TChatChannel.clientChannelCount; ++i)
        {
            toggle = (null != mToggleDict && mToggleDict.ContainsKey(i)) ? mToggleDict[i] : null;
            if (null == toggle)
            {
                continue;
            }

            SetToggleValue(toggle, Singleton<ChatManager>.GetInstance().CheckChannelIsOpen(i));
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    private void CloseHandler()
    {
        GameUIManager.instance.CloseWindow("channel_select_panel");
    }

    /// <summary>
    /// OK处理
    /// </summary>
    private void OKHandler()
    {
        CloseHandler();
    }

    /// <summary>
    /// Handles a toggle change for one channel: a missing toggle is ignored, the system channel is
    /// forced back on with a message, and the final value is saved and reapplied.
    /// </summary>
    private void ToggleHandler(int index)
    {
        if (null ==  mToggleDict || !mToggleDict.ContainsKey(index) || null == mToggleDict[index])
        {
            return;
        }

        if (index == (int)Common.TChatChannel.system && false == mToggleDict[index].value)
        {
            // 系统频道不可关闭
            mToggleDict[index].value = true;
            // The value saved below is the restored true, so the system channel is always stored
            // as open.
            Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(StringManagerParser.instance().GetStaticStringVal("SystemCantSetting"));
        }

        // The key is ChannelOpenSetKey followed by the channel number, e.g. channel 3 uses the
        // prefix plus "3"; SetChannelOpenStatus then reapplies the saved settings.
        SetToggleData2Local(Singleton<ChatManager>.GetInstance().ChannelOpenSetKey + index.ToString(), mToggleDict[index].value);
        Singleton<ChatManager>.GetInstance().SetChannelOpenStatus();
    }

    /// <summary>
    /// 设置按钮事件
    /// </summary>
    /// <param name="btn"></param>
    /// <param name="func"></param>
    private void SetButtonEvent(UIButton btn, EventDelegate.Callback func)
    {
        if (null != btn)
        {
            EventDelegate.Set(btn.onClick, func);
        }
    }

    /// <summary>
    /// 设置toggle回调事件
    /// </summary>
    /// <param name="toggle"></param>
    /// <param name="func"></param>
    /// <param name="index"></param>
    private void SetToggleEvent(UIToggle toggle, EventDelegate.CallbackByParameter func, int index)
    {
        if (null != toggle)
        {
            EventDelegate.Set(toggle.onChange, func, index);
        }
    }

    /// <summary>
    /// 设置toggle的值
    /// </summary>
    /// <param name="toggle"></param>
    /// <param name="value"></param>
    private void SetToggleValue(UIToggle toggle, bool value)
    {
        if (null != toggle)
        {
            toggle.value = value;
        }
    }

    /// <summary>
    /// 保存 toggle 数据
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    private void SetToggleData2Local(string key, bool value)
    {
        // Booleans are stored as 1 for true and 0 for false.
        PlayerPrefs.SetInt(key, value == true ? 1 : 0);
    }

    // 取出 toggle 数据
    private void SetLocalData2Toggle(UIToggle toggle, string key)
    {
        if (null == toggle)
        {
            return;
        }

        // A missing key reads as 0, so the toggle is off; this reverses SetToggleData2Local's
        // encoding.
        int data = PlayerPrefs.GetInt(key, 0);
        toggle.value = data == 0 ? false : true;
    }

}

namespace FenteDex
{
    /// <summary>
    /// Effect settings held entirely as text, flags and offsets included; mForceUseUIObj defaults
    /// to "false" and the offsets to "0", while the other fields stay null until assigned.
    /// </summary>
    public class UIEffectInfo
    {
        public string mName;
        public string mUIName;
        public string mUIObj;
        public string mEffectsName;
        public string mIsLoop;
        public string mForceUseUIObj = "false";
        public string mOffsetX = "0";
        public string mOffsetY = "0";
        public string mOffsetZ = "0";
    }
}
