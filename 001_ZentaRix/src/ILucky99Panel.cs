/*
 * Shows the lottery reply stored in ILucky99Manager and lets the player exchange its award or read
 * a help text. Awake caches the labels and wires the buttons. Each OnShow redraws from
 * ILuckyLotteryData and reloads the tips, while close, remove and return-to-login empty the labels
 * again. Exchange is refused while the result is still pending; otherwise it goes through a
 * confirm dialog to ExchangeLotteryAward.
 */
using UnityEngine;

using FenteDex;

public class ILucky99Panel : GameUIPanelBase
{
	protected UISprite mStatusSprite = null;
	protected UILabel mRewardInfo = null;
	protected UILabel mMySelfBallInfo = null;
	protected UILabel mTermInfo = null;
	protected ExUIRichLabel mBallInfo = null;
	protected UIButton exchangeBtn = null;
    /// <summary>
    /// Help sub-window: the help button shows it and its OK button hides it.
    /// </summary>
    GameObject win2Obj = null;
    protected ExUIRichLabel mTipsInfo = null;

    /// <summary>
    /// Values match the numeric bonus_status in the reply (0, 1 and 2); any other number falls to
    /// the switch's default and leaves the sprite and reward text unchanged.
    /// </summary>
    public enum EBonusStatus
    {
        WaitForLottery = 0,		//待开奖
        HasLottery,				//已开出奖励
        NoLottery,				//还没有
    }

    /// <summary>
    /// Looks up the children under Anchor/Window and empties their text. A missing Window stops all
    /// later setup, and a missing Window2 leaves the tips label and the OK button unbound.
    /// </summary>
    void Awake()
	{
		GameObject anchorObj = ObjectCommon.GetChild(gameObject, "Anchor/Window");
		if (anchorObj == null)
		{
			Debug.LogError("lottery_panel.prefab : Anchor/Window is null");
			return;
		}

		mStatusSprite = ObjectCommon.GetChildComponent<UISprite>(anchorObj, "bg06");

		mBallInfo = ObjectCommon.GetChildComponent<ExUIRichLabel>(anchorObj, "l1");
		if (mBallInfo != null)
		{
			mBallInfo.text = string.Empty;
		}
		mMySelfBallInfo = ObjectCommon.GetChildComponent<UILabel>(anchorObj, "l2");
		if( mMySelfBallInfo != null )
		{
			mMySelfBallInfo.text = string.Empty;
		}
		mRewardInfo = ObjectCommon.GetChildComponent<UILabel>(anchorObj, "l3");
		if( mRewardInfo != null )
		{
			mRewardInfo.text = string.Empty;
		}
		mTermInfo = ObjectCommon.GetChildComponent<UILabel>(anchorObj, "l4");
		if( mTermInfo != null )
		{
			mTermInfo.text = string.Empty;
		}

		UIButton closeBtn = ObjectCommon.GetChildUIButton(anchorObj, "Btn0");
		if (null != closeBtn)
		{
			EventDelegate.Set(closeBtn.onClick, OnCloseBtnClick);
		}

		exchangeBtn = ObjectCommon.GetChildUIButton(anchorObj, "Btn1");
		if (null != exchangeBtn)
		{
			EventDelegate.Set(exchangeBtn.onClick, OnExchangeBtnClick);
		}

		UIButton helpBtn = ObjectCommon.GetChildUIButton(anchorObj, "help");
		if (null != helpBtn)
		{
			EventDelegate.Set(helpBtn.onClick, OnHelpBtnClick);
		}


		win2Obj = ObjectCommon.GetChild(gameObject, "Anchor/Window2");
        if (win2Obj == null)
        {
            Debug.LogError("lottery_panel.prefab : Anchor/Window2 is null");
            return;
        }
        win2Obj.SetActive(false);

        mTipsInfo = ObjectCommon.GetChildComponent<ExUIRichLabel>(win2Obj, "l1");
        if (mTipsInfo != null)
        {
            mTipsInfo.text = string.Empty;
        }

        UIButton okBtn = ObjectCommon.GetChildUIButton(win2Obj, "Btn1");
        if (null != okBtn)
        {
            EventDelegate.Set(okBtn.onClick, OnOkBtnClick);
        }
    }

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    /// <summary>
    /// Redraws from the stored data, then sets the tips text again, because clearData empties it on
    /// every close.
    /// </summary>
    override public void OnShow(object showParam = null)
	{
		// Passes null because the redraw reads the manager's stored data, not the event.
		OnGetLotteryInfo(null);
		if( mTipsInfo != null )
		{
			mTipsInfo.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ilucky99_tips");
		}
	}

	override public void OnClose()
	{
		clearData();
	}

	override public void OnRemove()
	{
		clearData();
	}

	override public void OnRetureLogin()
	{
		base.OnRetureLogin();
		clearData();
	}

	void OnCloseBtnClick()
	{
		GameUIManager.instance.CloseWindowToRollback("lottery_panel");
	}

	void OnExchangeBtnClick()
	{
		ILucky99Manager.ILuckyResponseData data = ILucky99Manager.GetInstance().ILuckyLotteryData;
		if( data == null || data.detail == null )
		{
			return;
		}
		// bonus_status is a double, cast first to int and then to the enum, so 1.0 becomes
		// HasLottery and 0.7 truncates to 0, WaitForLottery.
		ILucky99Panel.EBonusStatus bonus_status = (ILucky99Panel.EBonusStatus)(int)data.detail.bonus_status;
		if( bonus_status == ILucky99Panel.EBonusStatus.WaitForLottery )
		{
			// In the waiting state a message code is shown instead of the confirm dialog.
			Singleton< Common.MessageCodeMgr >.GetInstance().ShowMessage((-23503).ToString());
			return;
		}
		string txt = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ilucky99_exchange" );
		// Accepting the dialog calls AgreeExchange; cancelling calls CancleExchange, which does
		// nothing.
		Singleton<AffrimManager>.GetInstance().ShowAffrimWindow( txt, AgreeExchange, CancleExchange, Common.TConsumeFunction.None);
	}

	void AgreeExchange( )
	{
		ILucky99Manager.GetInstance().ExchangeLotteryAward();
	}

	void CancleExchange( )
	{
    }

    void OnHelpBtnClick()
    {
        if(win2Obj != null)
        {
            win2Obj.SetActive(true);
        }
    }

    void OnOkBtnClick()
    {
        if(win2Obj != null)
        {
            win2Obj.SetActive(false);
        }
    }

	/// <summary>
	/// 显示福秋领取情况
	/// </summary>
	/// <param name="eve"></param>
	void OnGetLotteryInfo(ClientEvent eve)
	{
		// Returns without changes when no reply or detail is stored, so the labels keep their
		// cleared text.
		ILucky99Manager.ILuckyResponseData data = ILucky99Manager.GetInstance().ILuckyLotteryData;
		if( data == null || data.detail == null )
		{
			return;
		}

		// A non-zero retCode puts retMessage in the reward label, but the switch below still runs
		// and, for statuses 0 to 2, overwrites it.
		if( data.retCode != 0)
		{
			mRewardInfo.text = data.retMessage;
		}

		ILucky99Panel.EBonusStatus bonus_status = (ILucky99Panel.EBonusStatus)(int)data.detail.bonus_status;
		// Chooses the sprite and reward text per state. HasLottery and NoLottery share a sprite
		// and differ only in the string key, and both append fuqian and the currency suffix.
		switch( bonus_status )
		{
			case ILucky99Panel.EBonusStatus.WaitForLottery:
			{
				if (mStatusSprite != null)
				{
					mStatusSprite.spriteName = "wubaiwan";
				}
				if (mRewardInfo != null)
				{
					mRewardInfo.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ilucky99_status");
				}
			}
			break;
			case ILucky99Panel.EBonusStatus.HasLottery:
			{
				if (mStatusSprite != null)
				{
					mStatusSprite.spriteName = "gongxi";
				}
				if (mRewardInfo != null)
				{
					mRewardInfo.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ilucky99_get_award") + data.detail.fuqian + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Yuan");
				}
			} break;
			case ILucky99Panel.EBonusStatus.NoLottery:
			{
				if (mStatusSprite != null)
				{
					mStatusSprite.spriteName = "gongxi";
				}
				if (mRewardInfo != null)
				{
					mRewardInfo.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ilucky99_get_fuqian" )+data.detail.fuqian + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Yuan");
				}
			} break;
			default:
				break;
		}
		if (mMySelfBallInfo != null)
		{
			mMySelfBallInfo.text = data.detail.lotteryNumbers;
		} 
		if (mBallInfo != null)
		{
			string tmpSi = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ilucky99_red_ball" );   //红色球
			string tmpSi2 = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ilucky99_blue_ball" );  //蓝色球
			// Splits winNumbers at the first '|' only, into the red and blue parts; for example,
			// "01 02 03|04" gives "01 02 03" and "04". Unless exactly two non-empty parts come
			// back, only the two headings are shown.
			char[] seps = new char[1] { '|' };
			string[] lotterys = data.detail.winNumbers.Split( seps, 2, System.StringSplitOptions.RemoveEmptyEntries);
			if( lotterys.Length == 2)
			{
				mBallInfo.text = string.Format("{0}{1}\n{2}{3}", tmpSi, lotterys[0], tmpSi2, lotterys[1] );
			}
			else
			{
				mBallInfo.text = string.Format("{0}\n{1}", tmpSi, tmpSi2 );
			}
		}

		if (mTermInfo != null)
		{
			mTermInfo.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ilucky99_term")+ data.detail.lotteryTime;
		}
	}

	/// <summary>
	/// Empties every label but leaves the status sprite as it was.
	/// </summary>
	void clearData()
	{
		if (mBallInfo != null)
		{
			mBallInfo.text = string.Empty;
		}
		if (mMySelfBallInfo != null)
		{
			mMySelfBallInfo.text = string.Empty;
		}
		if (mRewardInfo != null)
		{
			mRewardInfo.text = string.Empty;
		}
		if (mTermInfo != null)
		{
			mTermInfo.text = string.Empty;
		}
		if (mTipsInfo != null)
		{
			mTipsInfo.text = string.Empty;
		}
	}
}
