/*
 * Runs a two-step guild payout dialog. In the first window the user picks average or
 * contribution-based payout with two tabs, and OK sends a payout request. When GEGuildPayOff
 * fires, the second window shows GuildManager's totals, worded for the chosen type. Its OK sends
 * the confirm request with that same type, and its cancel returns to the first window. Each show
 * starts on the first window, and the event handler stays registered until close.
 */
using UnityEngine;
using FenteDex;
using T3StringManager;
using ZentaRix;
//公会分红确认
class CGuildPayPanel : GameUIPanelBase 
{
	GameObject m_Window0;
    UILabel m_DesLabel;//描述文字
    GameObject m_Window1;
    UILabel m_GuildPayDes;
    UILabel m_PayDes;

    bool mEveListen;
    /// <summary>
    /// Payout type chosen by the tabs and later sent with the confirm request; it starts as average
    /// and OnShow does not reset it, so it keeps the last choice across shows.
    /// </summary>
    PBEGuildPayoffType m_type = PBEGuildPayoffType.eGuild_Average;//选项
    
	public CGuildPayPanel()
	{
	}

	//界面初始化
	void Awake()
	{
        //2中状态
		GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (window != null)
        {
            m_Window0 = window;
            UIButton backBtn = ObjectCommon.GetChildUIButton(m_Window0, "Btn0");
            if (backBtn != null)
            {
                EventDelegate.Set(backBtn.onClick, OnClickCloseBtn);
            }

            UIButton okBtn = ObjectCommon.GetChildUIButton(m_Window0, "Btn3");
            if (okBtn != null)
            {
                EventDelegate.Set(okBtn.onClick, OnClickOKBtn);
            }

            m_DesLabel = ObjectCommon.GetChildUILabel(m_Window0, "l0");
            //2个选项
            ExUITab tab = ObjectCommon.GetChildExUITab(m_Window0, "cb0");
            if (tab != null)
            {
                tab.OnClickHandler = OnClickAverageTab;
            }
            tab = ObjectCommon.GetChildExUITab(m_Window0, "cb1");
            if (tab != null)
            {
                tab.OnClickHandler = OnClickDonationTab;
            }
        }
        window = ObjectCommon.GetChild(gameObject, "Anchor/Window1", false);
        if (window != null)
        {
            m_Window1 = window;
            // The second window stays hidden until the payout event arrives.
            m_Window1.SetActive(false);


            m_GuildPayDes = ObjectCommon.GetChildUILabel(m_Window1, "l1");
            m_PayDes = ObjectCommon.GetChildUILabel(m_Window1, "l0");

            UIButton okBtn = ObjectCommon.GetChildUIButton(m_Window1, "Btn3");
            if (okBtn != null)
            {
                EventDelegate.Set(okBtn.onClick, OnClickPayBtn);
            }

            UIButton backBtn = ObjectCommon.GetChildUIButton(m_Window1, "Btn4");
            if (backBtn != null)
            {
                EventDelegate.Set(backBtn.onClick, OnClickCancelBtn);
            }

        }
      
		
	}

	public override void OnShow(object showParam = null)
	{
        // Every show starts back on the first step, whichever step was open when the panel closed.
        if (m_Window0 != null)
        {
            m_Window0.SetActive(true);
        }
        if (m_Window1 != null)
        {
            m_Window1.SetActive(false);
        }
		
		PlushInfo();
        SetEventListen(true);
	} 

	public override void OnClose()
	{
        SetEventListen(false);
	} 

	public override void OnRemove()
	{
        m_Window0 = null;
        m_DesLabel = null;
        m_Window1 = null;
        m_PayDes = null;
        m_GuildPayDes = null;
	}

	public override void GetRollbackdata(ref object data)
	{
		
	}

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildPayOff, OnGuildPayOff);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildPayOff, OnGuildPayOff);
            mEveListen = false;
        }
    }

    //填充UI数据
    public void PlushInfo()
    {
        PBConfigGuild config = Singleton<GuildManager>.GetInstance().m_GuildConfig;
        // Without a reward config both labels keep whatever text they had; otherwise min_contri is
        // passed as the first format argument of each text.
        if (config == null || config.reward_config == null)
        {
            return;
        }
        if (m_DesLabel != null)
        {
            m_DesLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("GuildPayDes"), config.reward_config.min_contri);
        }
        if (m_PayDes != null)
        {
            m_PayDes.text = string.Format(StringManagerParser.instance().GetStaticStringVal("GuildPayNotice"), config.reward_config.min_contri);
        }
    }

    //回退上一个面板
    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("guild_pay_panel");		
        return;
    }

    //分红按钮
    void OnClickOKBtn()
    {
        // Only sends the request; the switch to the second window happens in OnGuildPayOff once
        // GEGuildPayOff is raised.
        T3MsgHandle.MsgGuild.SendGuildPayoffRequest();
    }

    //分红按钮
    void OnClickPayBtn()
    {
        //发包
        T3MsgHandle.MsgGuild.SendGuildPayoffConfirmRequest(m_type);
    }

    //退出按钮
    void OnClickCancelBtn()
    {
        // Returns to the type choice without sending anything; m_type keeps its value.
        if (m_Window0 != null)
        {
            m_Window0.SetActive(true);
        }
        if (m_Window1 != null)
        {
            m_Window1.SetActive(false);
        }
    }
    //选项
    void OnClickAverageTab(ExUIWidget sender)
    {
        // The tab handlers only record the type; nothing is sent until a button is pressed.
        m_type = PBEGuildPayoffType.eGuild_Average;
    }

    //选项
    void OnClickDonationTab(ExUIWidget sender)
    {
        m_type = PBEGuildPayoffType.eGuild_Contribution;
    }

    //事件
    void OnGuildPayOff(ClientEvent eve)
    {
        // Switches to the confirm step whenever the event fires while listening, which is from
        // show until close.
        if (m_Window0 != null)
        {
            m_Window0.SetActive(false);
        }
        if (m_Window1 != null)
        {
            m_Window1.SetActive(true);
        }
        // The current type picks the wording: average uses the GuildPayWay0 text and contribution
        // uses GuildPayWay1, both filled with m_GuildContri then m_GuildAllSalary; any other value
        // leaves the label unchanged.
        if (m_type == PBEGuildPayoffType.eGuild_Average)
        {
            if (m_GuildPayDes != null)
            {
                m_GuildPayDes.text = string.Format(StringManagerParser.instance().GetStaticStringVal("GuildPayWay0"), Singleton<GuildManager>.GetInstance().m_GuildContri, Singleton<GuildManager>.GetInstance().m_GuildAllSalary);
            }
        }
        else if (m_type == PBEGuildPayoffType.eGuild_Contribution)
        {
            if (m_GuildPayDes != null)
            {
                m_GuildPayDes.text = string.Format(StringManagerParser.instance().GetStaticStringVal("GuildPayWay1"), Singleton<GuildManager>.GetInstance().m_GuildContri, Singleton<GuildManager>.GetInstance().m_GuildAllSalary);
            }
        }
    }
}
