/*
 * Shows the potential training state of the current fashion weapon: up to six attribute rows, a
 * class progress bar with an upgrade button, the cost item and a rotating avatar. Awake binds
 * widgets by child path once. OnShow subscribes four client events and runs InitUI, which clears
 * the widgets and then calls FlushClass, FlushData and FlushFeed in that order. Button handlers
 * send requests through the message layer, and the replies come back as events that re-run those
 * same flush methods. State shared between methods: poSheet, the current class row curInfo, the
 * score difference Sum, the static m_FirstShow that mutes effects during the first fill, and the
 * manager's mIsTenGrow flag that flips the sign of shown differences.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using T3Sheets;
public class FashionPotentialPanel : TempPanelBase
{
	/// <summary>
	/// Number of attribute rows; Awake looks up children Attr1 to Attr6 from it, but the array size
	/// and the Array.Clear in OnRemove use the literal 6, so changing this constant alone leaves
	/// them out of step.
	/// </summary>
	private const int MAXBAR = 6;
	/// <summary>
	/// Divisor that turns stored integer values into percent text for every row but the last; for
	/// example a parsed 250 displays as "2.5%".
	/// </summary>
	private const int MAXFLOAT = 100;
    private UILabel mWeaponName;
    private UISlicedSprite mAvatarSprite;
    private UILabel mCurPhase;
    private UILabel mScoreChange;
    /// <summary>
    /// Widgets of one attribute row; any field stays null when its child path is missing, so each
    /// use is null-checked.
    /// </summary>
    class AttrBar
    {
        public UILabel AttrName;
        public UILabel AttrChange;
        public UISlider CurBar;
        public UISlider CurBarLock;
        public UILabel BarLabel;
        public GameObject CurLock;
        public GameObject BarClose;
        /// <summary>
        /// Success and failure effects under the row's Bar child, restarted by PlayBarEffect after
        /// a feed.
        /// </summary>
        public UIDynamicEffect m_EffectSucc;
        public UIDynamicEffect m_EffectFail;
    }
    /// <summary>
    /// Rows are matched by position to entries of the manager's property lists; list entries at
    /// index 6 or above are ignored.
    /// </summary>
    private AttrBar[] mAttrBar = new AttrBar[6 /*MAXBAR*/];
    private UISlider mbar;
    private UILabel mbarlabel;
    /// <summary>
    /// Its checked state is copied into FashionAdvanceManager.mIsTenGrow by OnCheckBoxClicked and
    /// reset in OnClose, so the manager flag, not the widget, is what the rest of the panel reads.
    /// </summary>
    private ExUICheckbox mCheckBox;    //十连击复选框
    private UIDynamicEffect m_AvatarEffect1;
    private UIDynamicEffect m_AvatarEffect2;
    private UIDynamicEffect m_AvatarEffect3;
    private UIDynamicEffect m_UpGradeEffect;
    private UIGameItemEx2 mCost;
    private GameObject mTips2;
    private GameObject mWinObj;
    /// <summary>
    /// Set in InitUI; when it or its TableList is null, the class and data refreshes return early.
    /// </summary>
    private PotentialSheet poSheet;
    /// <summary>
    /// Row of poSheet.TableList for the weapon's current class, reassigned by FlushData,
    /// FlushClassEx, GetCurGrowUp and SetBar; it stays null until one of them runs, and
    /// OnClickTrain, OnClickUpGrade and FlushFeed do nothing while it is null.
    /// </summary>
    private DfnPotential curInfo;
    /// <summary>
    /// Guards SetEventListen so the four handlers are never registered or removed twice.
    /// </summary>
    private bool mEveListen;

    private GameObject mRedDot;
    private UIButton mUpGradeBtn;
    private GameObject mDi;


    // 显示第一次显示面板前不播放紫字效果
    private static bool m_FirstShow = true;

    void Awake()
    {
        // Without the "window" child Awake stops here, leaving every widget field null and every
        // row of mAttrBar null; later loops skip null rows.
        mWinObj = ObjectCommon.GetChild(gameObject, "window");
        if (null == mWinObj)
        {
            return;
        }
        //初始化帮助按钮
        UIButton btnhelp = ObjectCommon.GetChildUIButton(gameObject, "b_help");
        if (btnhelp != null)
        {
            EventDelegate.Set(btnhelp.onClick, OnClickHelpBtn);
        }
        //找label
        mWeaponName = ObjectCommon.GetChildUILabel(mWinObj, "show/name");
        
        //weapon avatar
        mAvatarSprite = ObjectCommon.GetChildUISlicedSprite(mWinObj, "show/Renwuguadian");
        m_AvatarEffect1 = ObjectCommon.GetChildComponent<UIDynamicEffect>(mWinObj, "show/Renwuguadian/effect1");
        m_AvatarEffect2 = ObjectCommon.GetChildComponent<UIDynamicEffect>(mWinObj, "show/Renwuguadian/effect2");
        m_AvatarEffect3 = ObjectCommon.GetChildComponent<UIDynamicEffect>(mWinObj, "show/Renwuguadian/effect3");
        m_UpGradeEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(mWinObj, "Phase/Phase/effect");
        mDi = ObjectCommon.GetChild(mWinObj, "show/di");

        if (mAvatarSprite != null)
        {
            // Registers the sprite with the avatar manager so FlushAvatar can render the weapon
            // model into it.
            AvatarManager.GetInstance().AddUserAvatarSprite(mAvatarSprite, "playerAvatar", true);
        }

        mCurPhase = ObjectCommon.GetChildUILabel(mWinObj, "Phase/Phase");
        mScoreChange = ObjectCommon.GetChildUILabel(mWinObj, "Phase/ScoreChange");
        mbar = ObjectCommon.GetChildUISlider(mWinObj, "Phase/Bar");
        if (null != mbar)
        {
            // The class bar starts full until FlushClassEx computes the real ratio.
            mbar.value = 1f;
            mbarlabel = ObjectCommon.GetChildUILabel(mbar.gameObject, "Label");
        }
        string sChild = string.Empty;
        // Child paths are 1-based: i = 0 builds "DevelopAttr/Attr1/AttrName", i = 5 builds
        // "DevelopAttr/Attr6/...".
        for (int i = 0; i < MAXBAR; ++i )
        {
            AttrBar Bar = new AttrBar();
            sChild = string.Format("DevelopAttr/Attr{0}/AttrName", (i+1));
            Bar.AttrName = ObjectCommon.GetChildUILabel(mWinObj, sChild);

            sChild = string.Format("DevelopAttr/Attr{0}/AttrChange", (i + 1));
            Bar.AttrChange = ObjectCommon.GetChildUILabel(mWinObj, sChild);

            sChild = string.Format("DevelopAttr/Attr{0}/Bar", (i + 1));
            Bar.CurBar = ObjectCommon.GetChildUISlider(mWinObj, sChild);
            if (null != Bar.CurBar)
            {
                Bar.BarLabel = ObjectCommon.GetChildUILabel(Bar.CurBar.gameObject, "Label");
            }

            sChild = string.Format("DevelopAttr/Attr{0}/BarLock", (i + 1));
            Bar.CurBarLock = ObjectCommon.GetChildUISlider(mWinObj, sChild);

            sChild = string.Format("DevelopAttr/Attr{0}/Lock", (i + 1));
            Bar.CurLock = ObjectCommon.GetChild(mWinObj, sChild);

            sChild = string.Format("DevelopAttr/Attr{0}/BarClose", (i + 1));
            Bar.BarClose = ObjectCommon.GetChild(mWinObj, sChild);

            // The row effects sit under the Bar child, so they follow the bar's active state.
            sChild = string.Format("DevelopAttr/Attr{0}/Bar/effect1", (i + 1));
            Bar.m_EffectSucc = ObjectCommon.GetChildComponent<UIDynamicEffect>(mWinObj, sChild);

            sChild = string.Format("DevelopAttr/Attr{0}/Bar/effect2", (i + 1));
            Bar.m_EffectFail = ObjectCommon.GetChildComponent<UIDynamicEffect>(mWinObj, sChild);

            mAttrBar[i] = Bar;
        }
        //道具
        GameObject obj = ObjectCommon.GetChild(mWinObj, "it_cost");
        if (null != obj)
        {
            // The cost widget component is added at runtime to the it_cost object; clicking it
            // opens the item tooltip.
            mCost = obj.AddComponent<UIGameItemEx2>();
            if (null != mCost)
            {
                mCost.SetOnClicked(OnButtonIconClicked);
            }
        }
        /*点击激发按钮*/
        UIButton Btn = ObjectCommon.GetChildUIButton(mWinObj, "Btn1");
        if (null != Btn)
        {
            EventDelegate.Set(Btn.onClick, OnClickTrain);
        }
        /*点击保存按钮*/
        UIButton Btn2 = ObjectCommon.GetChildUIButton(mWinObj, "Btn2");
        if (null != Btn2)
        {
            EventDelegate.Set(Btn2.onClick, OnClickSave);
        }
        /*点击进阶按钮*/
        mUpGradeBtn = ObjectCommon.GetChildUIButton(mWinObj, "Btn3");
        if (null != mUpGradeBtn)
        {
            EventDelegate.Set(mUpGradeBtn.onClick, OnClickUpGrade);
            // The red dot starts hidden; FlushClassEx shows it only when the weapon value reaches
            // the class threshold.
            mRedDot = ObjectCommon.GetChild(mUpGradeBtn.gameObject, "dot");
            if (null != mRedDot)
            {
                mRedDot.SetActive(false);
            }
        }
        mTips2 = ObjectCommon.GetChild(gameObject, "Tips2");
        UIButton set = ObjectCommon.GetChildUIButton(mWinObj, "Btn_Config");
        if (null != set)
        {
            EventDelegate.Set(set.onClick, OnClickSet);
        }

        mCheckBox = ObjectCommon.GetChildCheckBox(mWinObj, "cb1");
        if (null != mCheckBox)
        {
            mCheckBox.onClickEvent = OnCheckBoxClicked;
            // Only the widget is reset here; mIsTenGrow on the manager changes only on click or in
            // OnClose.
            mCheckBox.isChecked = false;
        }
    }

    /// <summary>
    /// Listening starts before InitUI so no result event is missed, and m_FirstShow is cleared only
    /// after the first fill so that fill plays no effects while later event-driven refreshes do.
    /// </summary>
    public override void OnShow(System.Object showParam = null)
    {
        SetEventListen(true);
        InitUI();
        m_FirstShow = false;
    }

    public override void OnRemove()
    {
        mWeaponName = null;
        mAvatarSprite = null;
        mCurPhase = null;
        mScoreChange = null;
        mbar = null;
        mTips2 = null;
        mbarlabel = null;
        if (null != mCost)
        {
            mCost.Clear();
        }
        mCost = null;
        poSheet = null;
        curInfo = null;
        mRedDot = null;
        mUpGradeBtn = null;
        mDi = null;
        mCheckBox = null;
        // Nulls all six rows, so every later loop over mAttrBar skips them until Awake runs again.
        System.Array.Clear(mAttrBar, 0, 6 /*MAXBAR*/);

        m_AvatarEffect1 = null;
        m_AvatarEffect2 = null;
        m_AvatarEffect3 = null;
        m_UpGradeEffect = null;
    }
    /// <summary>
    /// Resets Sum, drops ten-grow mode (only when the checkbox exists), stops listening, clears
    /// avatar items and re-arms m_FirstShow so the next OnShow fill is silent again.
    /// </summary>
    public override void OnClose()
    {
        Sum = 0;
        if (mCheckBox != null)
        {
            mCheckBox.isChecked = false;
            FashionAdvanceManager.GetInstance().mIsTenGrow = false;
        }
        SetEventListen(false);
        AvatarManager.GetInstance().ClearItem();

        m_FirstShow = true;
    }
    /// <summary>
    /// No-op when the requested state equals the current one. Event mapping: GEPotentialUpClass to
    /// FlushClass, GEPotentialChange to FlushData, GEPotentialFeed to FlushFeed, GEPotentialTenBac
    /// to ClearTenInfo.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEPotentialUpClass, FlushClass);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEPotentialChange, FlushData);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEPotentialFeed, FlushFeed);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEPotentialTenBac, ClearTenInfo);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPotentialUpClass, FlushClass);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPotentialChange, FlushData);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPotentialFeed, FlushFeed);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPotentialTenBac, ClearTenInfo);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Clears all widgets first, then picks the layout, loads the sheet and refreshes; if the sheet
    /// is missing the panel stays in the cleared state.
    /// </summary>
    private void InitUI()
    {
        InfoInit();
		// Both branches activate the window; when GetWeaponState is false Tips2 is shown, the di
		// object hidden and no avatar is built, otherwise Tips2 is hidden, di shown and the avatar
		// rendered.
		if (!FashionAdvanceManager.GetInstance().GetWeaponState())
        {
            if (null != mWinObj)
            {
                mWinObj.SetActive(true);
            }
            if (null != mTips2)
            {
                mTips2.SetActive(true);
            }
            if (null != mDi)
            {
                mDi.SetActive(false);
            }
        }
        else
        {
            if (null != mWinObj)
            {
                mWinObj.SetActive(true);
            }
            if (null != mTips2)
            {
                mTips2.SetActive(false);
            }
            if (null != mDi)
            {
                mDi.SetActive(true);
            }
            FlushAvatar();
        }
		poSheet = FashionAdvanceManager.GetInstance().GetPotentialSheet();
		if (poSheet == null || poSheet.TableList == null)
		{
			return;
		}
        // FlushClass runs before FlushData and FlushFeed; it sets curInfo through FlushClassEx,
        // which FlushFeed needs to be non-null to show the cost item and bars.
        ClearBar();
		FlushClass(null);
		FlushData(null);
		FlushFeed(null);
    }
    /// <summary>
    /// 十连击数组初始化
    /// </summary>
    private void ClearTenInfo(ClientEvent eve)
    {
        // Handler for GEPotentialTenBac: blanks each row's change text and the total score change,
        // leaving bar values as they are.
        for (int i = 0; i < mAttrBar.Length; ++i)
        {
            if (mAttrBar[i] == null)
            {
                continue;
            }
            if (null != mAttrBar[i].AttrChange)
            {
                mAttrBar[i].AttrChange.text = string.Empty;
            }
        }
        if (null != mScoreChange)
        {
            mScoreChange.text = string.Empty;
        }
    }
    

    /// <summary>
    /// Renders the current fashion weapon into the avatar sprite, turns on auto-rotation from
    /// client settings and shows the item name; returns without change if there is no weapon item,
    /// no sheet id or no sprite.
    /// </summary>
    private void FlushAvatar()
    {
        ItemSheet item = FashionAdvanceManager.GetInstance().GetCurFashionWeapon();
        if (null == item || item.sheetID == null)
        {
            return;
        }
        if (null == mAvatarSprite)
        {
            return;
        }

        AvatarManager.GetInstance().CreateItemAvatar(mAvatarSprite, item.sheetID.ID, mAvatarSprite.transform, CameraRender.ERenderTargetType.EFullRenderTarget);
        AvatarManager.GetInstance().SetAutoRotate(xyjClient.Setting.mWeaponAutoRotate, xyjClient.Setting.mWeaponAutoRotateDelta);

		if (null != mWeaponName)
		{ 
			mWeaponName.text = item.m_Name; 
		}
    }
    /// <summary>
    /// Redraws each row from the saved property list and zeroes Sum without recomputing it, so Sum
    /// stays 0 until the next SetBar; a null list returns before Sum is touched.
    /// </summary>
    private void FlushData(ClientEvent eve)
    {
        List<ZentaRix.PBProperty> mlist = FashionAdvanceManager.GetInstance().GetCurProList();
        if (null == mlist)
        {
            return;
        }
        Sum = 0;
		if (poSheet == null || poSheet.TableList == null)
		{
			return;
		}
		int mclass = FashionAdvanceManager.GetInstance().GetWeaponClass();
		// An out-of-range class or null row keeps the previous curInfo, and GetMaxProperty then
		// reads maxima from that older row.
		if (mclass < poSheet.TableList.Length)
		{
			if ( poSheet.TableList[mclass] != null )
			{
				curInfo = poSheet.TableList[mclass];
			}
		}
        for (int i = 0; i < mlist.Count; i++)
        {
            if (mlist[i] == null)
            {
                continue;
            }
            if (i < mAttrBar.Length)
            {
                if (mAttrBar[i] != null)
                {
                    if (null != mAttrBar[i].AttrName)
                    {
                        mAttrBar[i].AttrName.color = PkgSetting.MainText;
                    }
                    if (null != mAttrBar[i].AttrChange)
                    {
                        mAttrBar[i].AttrChange.text = string.Empty;
                    }
                    if (null != mAttrBar[i].BarClose)
                    {
                        mAttrBar[i].BarClose.gameObject.SetActive(false);
                    }
                    int numvalue = 0;
                    // The value comes back as display text and is parsed; unparseable text leaves
                    // numvalue at 0, because TryParse sets its out value to 0 on failure.
                    int.TryParse(PropertyManager.GetInstance().GetPropertyValueStr((CharPropertyType)mlist[i].funcType,mlist[i].value), out numvalue);
                    int maxvalue = GetMaxProperty(mlist[i].funcType);
                    float fnumvalue = numvalue / (float)MAXFLOAT;
                    float fmaxvalue = maxvalue / (float)MAXFLOAT; 
                    // The last row shows raw integers; the others show percents, e.g. numvalue 350
                    // and maxvalue 1000 give "3.5% / 10%" and a bar fill of 0.35.
                    if (i == mAttrBar.Length - 1)
                    {
                        if (null != mAttrBar[i].BarLabel)
                        {
                            mAttrBar[i].BarLabel.text = string.Format("{0}/{1}", numvalue.ToString(), maxvalue.ToString());
                        }
                    }
                    else
                    {
                        if (null != mAttrBar[i].BarLabel)
                        {
                            mAttrBar[i].BarLabel.text = string.Format("{0}% / {1}%", fnumvalue.ToString(), fmaxvalue.ToString());
                        }
                    }
                    if (null != mAttrBar[i].CurBar)
                    {
                        float temf = (float)numvalue / (float) maxvalue;
                        mAttrBar[i].CurBar.value = temf;
                        mAttrBar[i].CurBar.gameObject.SetActive(true);
                    }
                }
            }
        }
        if (null != mScoreChange)
        {
            mScoreChange.text = string.Empty;
        }

        // Refreshes the class bar and curInfo after the rows, then replays the second avatar
        // effect unless the panel is still in its first fill.
        FlushClassEx();

        if (m_AvatarEffect2 != null && m_AvatarEffect2.gameObject != null && !m_FirstShow)
        {
            m_AvatarEffect2.OnClose();
            m_AvatarEffect2.gameObject.SetActive(true);
            m_AvatarEffect2.OnPlay(-1);
        }
    }

    /// <summary>
    /// Linear scan of curInfo.PotentialAttr for the first entry whose PropertyType, cast to long,
    /// equals the property type; returns its Value, or 0 when curInfo is null or nothing matches.
    /// </summary>
    private int GetMaxProperty(int index)
    {
        if (null == curInfo)
        {
            return 0;
        }
        if (curInfo.PotentialAttr != null)
        {
            for (int i = 0; i < curInfo.PotentialAttr.Length; ++i)
            {
                if (curInfo.PotentialAttr[i] == null)
                {
                    continue;
                }
                if ((long)curInfo.PotentialAttr[i].PropertyType == index)
                {
                    return curInfo.PotentialAttr[i].Value;
                }
            }
        }
        return 0;
    }
    //初始化信息
    private void InfoInit()
    {        
		if (null != mWeaponName)
		{ 
			mWeaponName.text = string.Empty; 
		}
		if (null != mAvatarSprite)
		{ 
			mAvatarSprite.atlas=null;
		}
        if (null != mAvatarSprite)
        {
			mAvatarSprite.spriteName= string.Empty; 
		}
        if (null != mCurPhase)
		{ 
            mCurPhase.text = string.Empty;
        }
        if (null != mScoreChange)
        { 
            mScoreChange.text = string.Empty; 
		}
        if (null != mbar)
        { 
            mbar.value = 1; 
		}
        if (null != mbarlabel)
        { 
            mbarlabel.text = string.Empty; 
		}
        if (mAttrBar != null )
		{
            for (int i = 0; i < mAttrBar.Length; i++)
            {
                if (mAttrBar[i] == null)
                {
                    continue;
                }
			    if(null != mAttrBar[i].AttrName)
				{
					mAttrBar[i].AttrName.color  = PkgSetting.ClassGrey;
				}
                if (null != mAttrBar[i].BarClose)
				{
					mAttrBar[i].BarClose.gameObject.SetActive(true);
				}
                if (null != mAttrBar[i].AttrChange)
                {
                    mAttrBar[i].AttrChange.text = string.Empty;
                }
                if (null != mAttrBar[i].BarLabel)
                {
                    mAttrBar[i].BarLabel.text = string.Empty;
                }
                if (null != mAttrBar[i].CurLock && mAttrBar[i].CurLock.transform != null)
                {
                    // 158 is the same x that SetLockBar gives the marker at zero fill (158 + 342 *
                    // 0).
                    mAttrBar[i].CurLock.transform.localPosition = new Vector3(158, 0, 0);
                    mAttrBar[i].CurLock.gameObject.SetActive(false);
                }
                if (null != mAttrBar[i].CurBar)
                {
                    mAttrBar[i].CurBar.value = 0;
                    mAttrBar[i].CurBar.gameObject.SetActive(false);
                }
                if (null != mAttrBar[i].CurBarLock)
                {
                    mAttrBar[i].CurBarLock.value = 0;
                    mAttrBar[i].CurBarLock.gameObject.SetActive(false);
                }
			}
		}
        if (null != mCost)
        {
            mCost.Clear();
        }
    }

    /// <summary>
    /// Resets only the per-row widgets, with the same values as the row part of InfoInit; InitUI
    /// calls it after the sheet is found and before the flushes fill the rows again.
    /// </summary>
    private void ClearBar()
    {
        if (mAttrBar != null)
        {
            for (int i = 0; i < mAttrBar.Length; i++)
            {
                if (mAttrBar[i] == null)
                {
                    continue;
                }
                if (null != mAttrBar[i].AttrName)
                {
                    mAttrBar[i].AttrName.color = PkgSetting.ClassGrey;
                }
                if (null != mAttrBar[i].BarClose)
                {
                    mAttrBar[i].BarClose.gameObject.SetActive(true);
                }
                if (mAttrBar[i] != null)
                {
                    mAttrBar[i].AttrName.color = PkgSetting.ClassGrey;
                }
                if (null != mAttrBar[i].AttrChange)
                {
                    mAttrBar[i].AttrChange.text = string.Empty;
                }
                if (null != mAttrBar[i].BarLabel)
                {
                    mAttrBar[i].BarLabel.text = string.Empty;
                }
                if (null != mAttrBar[i].CurLock && mAttrBar[i].CurLock.transform != null)
                {
                    mAttrBar[i].CurLock.transform.localPosition = new Vector3(158, 0, 0);
                    mAttrBar[i].CurLock.gameObject.SetActive(false);
                }
                if (null != mAttrBar[i].CurBar)
                {
                    mAttrBar[i].CurBar.value = 0;
                    mAttrBar[i].CurBar.gameObject.SetActive(false);
                }
                if (null != mAttrBar[i].CurBarLock)
                {
                    mAttrBar[i].CurBarLock.value = 0;
                    mAttrBar[i].CurBarLock.gameObject.SetActive(false);
                }
            }
        }
    }
    /// <帮助按钮/>
    private void OnClickHelpBtn()
    {
        // Opens the shared help window with this panel's key and section index.
        HelpPanelManager.GetInstance().ShowHelpWindow("fashion_panel", 4);
    }
    /// <装备Icon />
    private void OnButtonIconClicked(UIGameItemEx2 currentItem)
    {
        if (currentItem == null || currentItem.GetSheet() == null)
        {
            return;
        }
        CommonTipsManager.GetInstance().ShowItemToolTip(currentItem.GetSheet(), ShowTipsType.STT_ItemSheet);
    }

    /// <潜能按钮/>
    private void OnClickTrain()
    {
        if (curInfo == null || curInfo.CostItem == null)
        {
            return;
        }
        if (0 < curInfo.CostItem.Length && curInfo.CostItem[0] != null)
        {
            ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(curInfo.CostItem[0].Item);
            if (itemSheet == null)
            {
                return;
            }
            int itemCountInBag = PlayerInvManager.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag);
            if (itemCountInBag < curInfo.CostItem[0].Count)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage("POTENTIAL_NOT_ITEM");
                return;                
            }
        }

		// GetCurGrowUp is true only when the class could be upgraded now; it also rewrites the
		// phase text, bar label and curInfo as side effects.
		if (GetCurGrowUp())
        {
            List<ZentaRix.PBProperty> mlist = FashionAdvanceManager.GetInstance().GetTemProList();
            // Upgradeable with no pending temporary results: the no-notice setting for this
            // consume function decides whether a confirmation is shown before feeding.
            if (mlist == null || mlist.Count == 0)
            {
                //无成长 有上限 没点不用提示天赋是否成长的确认框
                bool bValue = AffrimManager.GetInstance().GetNoNoticeState(Common.TConsumeFunction.enWeaponFashion);

                // The key is added if absent or updated if present, in both cases with the value
                // just read, so it exists afterwards without its value changing.
                bool nIsNotice = AffrimManager.GetInstance().IsHaveNoNoticeKey(Common.TConsumeFunction.enWeaponFashion);
                if (!nIsNotice)
                {
                    AffrimManager.GetInstance().AddNoticeKey(Common.TConsumeFunction.enWeaponFashion, bValue);
                }
                else
                {
                    AffrimManager.GetInstance().ChangeNoNotice(Common.TConsumeFunction.enWeaponFashion, bValue);
                }
                // With no-notice set, a prompt appears only when the pending temporary values
                // total more than the saved ones (Sum > 0), offering SaveAndSureFeed and SureFeed
                // as its two callbacks; otherwise the feed request goes out directly.
                if (bValue)
                {
                    if (Sum > 0)
                    {
                        AffrimManager.GetInstance().ShowAffrimWindowOnClose(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionWeaponUp"), SaveAndSureFeed, SureFeed, Common.TConsumeFunction.None);
                    }
                    else
                    {
                        SureFeed();
                    }
                }
                else
                {
                    // Without no-notice, a prompt is shown with null as its first callback and
                    // SureFeed as its second, tied to the weapon-fashion consume function so its
                    // no-notice choice can be recorded.
                    AffrimManager.GetInstance().ShowAffrimWindowOnClose(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionCanGrowUp"), null, SureFeed, Common.TConsumeFunction.enWeaponFashion);
                }
                return;
            }
        }
        
        // Common path: if the unsaved results would raise the total (Sum > 0) the player is
        // offered saving before the feed, otherwise the feed is sent at once.
        if (Sum > 0)
        {
            AffrimManager.GetInstance().ShowAffrimWindowOnClose(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionWeaponUp"), SaveAndSureFeed, SureFeed, Common.TConsumeFunction.None);
        }
        else
        {
            SureFeed();
        }
    }
    /// <summary>
    /// Sends a single feed when there is no checkbox or it is unchecked. With ten-grow checked and
    /// client settings present, at least one cost item must be in the bag; with settings null the
    /// ten-feed request is sent without that check.
    /// </summary>
    private void SureFeed() 
    { 
        if (mCheckBox == null)
        {
            T3MsgHandle.MsgFashion.SendPotentialFeedRequest();
            return;
        }
        if (mCheckBox.isChecked)
        {
            if (xyjClient.Setting != null)
            {
                if (GetItemNum() > 0)
                {
                    T3MsgHandle.MsgFashion.SendPotentialTenFeedRequest();
                }
                else
                {
                    Common.MessageCodeMgr.GetInstance().ShowMessage("POTENTIAL_NOT_ITEM");
                    return;
                }
            }
            else
            {
                T3MsgHandle.MsgFashion.SendPotentialTenFeedRequest();
            }
        }
        else
        {
            T3MsgHandle.MsgFashion.SendPotentialFeedRequest();
        }
    }
    /// <summary>
    /// Sends the replace request and then the feed request back to back; both results return later
    /// as events.
    /// </summary>
    private void SaveAndSureFeed() 
    {
        SureReplace();
        SureFeed();
    }
    /// <summary>
    /// Bag count of the first cost item of the current class; 0 when curInfo, the cost list, its
    /// first entry or the item sheet is missing.
    /// </summary>
    private int GetItemNum()
    {
        if (curInfo == null || curInfo.CostItem == null)
        {
            return 0;
        }
        if (0 < curInfo.CostItem.Length && curInfo.CostItem[0] != null)
        {
            ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(curInfo.CostItem[0].Item);
            if (itemSheet == null)
            {
                return 0;
            }
            int itemCountInBag = PlayerInvManager.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag);
            return itemCountInBag;
        }
        return 0;
    }
    /// <保存按钮/>
    private void OnClickSave()
    {
        List<ZentaRix.PBProperty> mlist = FashionAdvanceManager.GetInstance().GetTemProList();
		// Saving is refused when there are no temporary results or while ten-grow mode is on.
		if (mlist == null || mlist.Count == 0|| FashionAdvanceManager.GetInstance().mIsTenGrow)
        {
            //提示
            Common.MessageCodeMgr.GetInstance().ShowMessage("POTENTIAL_NOT_SAVE");
            return;
        }
        if (Sum < 0)//减法清法保存提示提示
        {
            // Sum below 0 means the temporary values total less than the saved ones, so a
            // confirmation is required before replacing.
            AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FashionWeaponDown"), SureReplace, null, Common.TConsumeFunction.None);
        }
        else
        {
            SureReplace();
        }
    }
    private void SureReplace()
    {
        // Sends the save request; the refreshed values come back through GEPotentialChange and
        // FlushData.
        T3MsgHandle.MsgFashion.SendPotentialReplaceRequest();
    }
    /// <进阶按钮/>
    private void OnClickUpGrade()
    {
        // Upgrade is sent only when the weapon value has reached curInfo.UpClassValue and the
        // class is below the last sheet index; with 5 rows, class 4 is final and shows
        // POTENTIAL_FULL.
        if (curInfo == null)
        {
            return;
        }
		if (poSheet == null || poSheet.TableList == null)
		{
			return;
		}
		int curvalue = FashionAdvanceManager.GetInstance().GetWeaponValue();

		if (curvalue < curInfo.UpClassValue)
        {
            //提示
            Common.MessageCodeMgr.GetInstance().ShowMessage("POTENTIAL_NOT_UP_CLASS");
            return;
        }
		int currentClass = FashionAdvanceManager.GetInstance().GetWeaponClass();
		if (currentClass == poSheet.TableList.Length -1)
		{
			Common.MessageCodeMgr.GetInstance().ShowMessage("POTENTIAL_FULL");
			return;
		}
        T3MsgHandle.MsgFashion.SendPotentialUpClassRequest();
    }
    /// <变更阶段/>
    private void FlushClass(ClientEvent eve)
    {
        // Handler for GEPotentialUpClass, also run from InitUI: sets the phase text, refreshes the
        // class bar, raises GEPotentialRed and, outside ten-grow mode, redraws the lock bars.
        int mclass = FashionAdvanceManager.GetInstance().GetWeaponClass();
        if (null !=mCurPhase)
        { 
            mCurPhase.text = CurClass(mclass);
        }
        FlushClassEx();
        ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEPotentialRed);
        if (!FashionAdvanceManager.GetInstance().mIsTenGrow)
        {
            SetLockBar(); //锁
        }

        // Upgrade effects are restarted (closed, activated, played) only after the first fill, so
        // opening the panel stays silent.
        if (m_AvatarEffect3 != null && m_AvatarEffect3.gameObject != null && !m_FirstShow)
        {
            m_AvatarEffect3.OnClose();
            m_AvatarEffect3.gameObject.SetActive(true);
            m_AvatarEffect3.OnPlay(-1);
        }
        if (m_UpGradeEffect != null && m_UpGradeEffect.gameObject != null && !m_FirstShow)
        {
            m_UpGradeEffect.OnClose();
            m_UpGradeEffect.gameObject.SetActive(true);
            m_UpGradeEffect.OnPlay(-1);
        }
    }
    /// <结算大阶段进度条/>
    private void FlushClassEx()
    {
		// Recomputes curInfo from the current class and draws the class progress; if the class
		// index is out of range or its row is null, the bar and button are left as they were.
		if (poSheet == null || poSheet.TableList == null)
		{
			return;
		}
		int mclass = FashionAdvanceManager.GetInstance().GetWeaponClass();
		int curvalue = FashionAdvanceManager.GetInstance().GetWeaponValue();
		if (mclass < poSheet.TableList.Length)
		{
			if (poSheet.TableList[mclass] != null)
			{
				curInfo = poSheet.TableList[mclass];
			}
			else
			{
				return;
			}
		}
		else
		{
			return;
		}
        if (null != mbarlabel)
        {
            mbarlabel.text = string.Format("{0}/{1}", curvalue.ToString(), curInfo.UpClassValue.ToString());
        }
		// At the last class the upgrade button and red dot are hidden and mIsCanGrow is cleared;
		// below it they are shown and the flag set only when value >= UpClassValue.
		if (mclass == poSheet.TableList.Length -1)
		{
			if (null != mRedDot)
			{
				mRedDot.SetActive(false);
			}
			if (null != mUpGradeBtn)
			{
				mUpGradeBtn.gameObject.SetActive(false);
			}
			FashionAdvanceManager.GetInstance().mIsCanGrow = false;
		}
		else
		{
			if (curvalue >= curInfo.UpClassValue)
			{
				if (null != mRedDot)
				{
					mRedDot.SetActive(true);
				}
				if (null != mUpGradeBtn)
				{
					mUpGradeBtn.gameObject.SetActive(true);
				}
				FashionAdvanceManager.GetInstance().mIsCanGrow = true;
			}
			else
			{
				if (null != mRedDot)
				{
					mRedDot.SetActive(false);
				}
				if (null != mUpGradeBtn)
				{
					mUpGradeBtn.gameObject.SetActive(false);
				}
				FashionAdvanceManager.GetInstance().mIsCanGrow = false;
			}
		}
		// A zero threshold draws a full bar instead of dividing; otherwise fill is value /
		// threshold, e.g. 30 of 120 gives 0.25.
		if (curInfo.UpClassValue == 0)
		{ 
			if (null != mbar)
			{ 
				mbar.value = 1; 
			}
		}
		else
		{
			float val = (float)curvalue / (float)curInfo.UpClassValue;
			if (null != mbar)
			{ 
				mbar.value = val; 
			}
		}
    }

    /// <summary>
    /// True only when the sheet row for the current class exists, the class is not the last one and
    /// the weapon value has reached UpClassValue; an index at or beyond the table length gives
    /// false.
    /// </summary>
    private bool GetCurGrowUp()
    {
		if (poSheet == null || poSheet.TableList == null)
		{
			return false;
		}
		int mclass = FashionAdvanceManager.GetInstance().GetWeaponClass();
		int curvalue = FashionAdvanceManager.GetInstance().GetWeaponValue();
        if (null != mCurPhase)
        {
            mCurPhase.text = CurClass(mclass);
		}
		if (mclass < poSheet.TableList.Length)
		{
			if (poSheet.TableList[mclass] != null)
			{
				curInfo = poSheet.TableList[mclass];
			}
			else
			{
				return false;
			}
			if (null != mbarlabel)
			{
				mbarlabel.text = string.Format("{0}/{1}", curvalue.ToString(), curInfo.UpClassValue.ToString());
			}
			if (mclass == poSheet.TableList.Length - 1)
			{
				return false;
			}
			else
			{
				if (curvalue >= curInfo.UpClassValue)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
        return false;
    }

    /// <summary>
    /// Draws the locked progress over each row from the manager's lock list; an empty or null list
    /// resets each lock slider to 0 and hides the marker at its base position.
    /// </summary>
    private void SetLockBar()
    {
        List<ZentaRix.PBProperty> mlist = FashionAdvanceManager.GetInstance().GetLockProList();
        if (mlist == null || mlist.Count == 0)
        {
			if ( mAttrBar != null )
			{
				for (int i = 0; i < mAttrBar.Length; i++)
				{
                    if (mAttrBar[i] == null)
                    {
                        continue;
                    }
					if (null == mAttrBar[i].BarClose)
					{			
						mAttrBar[i].BarClose.gameObject.SetActive(true);
					}
                    if (null != mAttrBar[i].CurBarLock)
                    {
                        mAttrBar[i].CurBarLock.value = 0;
                    }
                    if (null != mAttrBar[i].CurLock && mAttrBar[i].CurLock.transform != null)
                    {
                        mAttrBar[i].CurLock.transform.localPosition = new Vector3(158, 0, 0);
                        mAttrBar[i].CurLock.gameObject.SetActive(false);
                    }
				}
			}
        }
        else
        {
            // For each locked entry the name turns to main text color, the label uses the same
            // format as FlushData, and both sliders are shown.
            for (int i = 0; i < mlist.Count; i++)
            {
                if (mlist[i] == null)
                {
                    continue;
                }
                if (i < mAttrBar.Length)
                {
                    if (mAttrBar[i] != null)
                    {
                        if (null != mAttrBar[i].AttrName)
                        {
                            mAttrBar[i].AttrName.color = PkgSetting.MainText;
                        }
                        if (!FashionAdvanceManager.GetInstance().mIsTenGrow)
                        {
                            if (null != mAttrBar[i].AttrChange)
                            {
                                mAttrBar[i].AttrChange.text = string.Empty;
                            }
                        }
                        if (null == mAttrBar[i].BarClose)
                        {
                            mAttrBar[i].BarClose.gameObject.SetActive(false);
                        }
                        int numvalue = 0;
                        int.TryParse(PropertyManager.GetInstance().GetPropertyValueStr((CharPropertyType)mlist[i].funcType, mlist[i].value), out numvalue);
                        int maxvalue = GetMaxProperty(mlist[i].funcType);
                        float fnumvalue = numvalue / (float)MAXFLOAT;
                        float fmaxvalue = maxvalue / (float)MAXFLOAT;
                        if (i == mAttrBar.Length - 1)
                        {
                            if (null != mAttrBar[i].BarLabel)
                            {
                                mAttrBar[i].BarLabel.text = string.Format("{0}/{1}", numvalue.ToString(), maxvalue.ToString());
                            }
                        }
                        else
                        {
                            if (null != mAttrBar[i].BarLabel)
                            {
								mAttrBar[i].BarLabel.text = string.Format("{0}% / {1}%", fnumvalue.ToString(), fmaxvalue.ToString());
                            }
                        }
                        if (null != mAttrBar[i].CurBarLock)
                        {
                            float temf = (float)numvalue / (float)maxvalue;
                            mAttrBar[i].CurBarLock.value = temf;
                            mAttrBar[i].CurBarLock.gameObject.SetActive(true);
                            if (null != mAttrBar[i].CurBar)
                            {
                                mAttrBar[i].CurBar.gameObject.SetActive(true);
                            }
                            if (null != mAttrBar[i].CurLock && mAttrBar[i].CurLock.transform != null)
                            {
                                // The marker slides with the locked fill: x = 158 + 342 * fill, so
                                // a fill of 0.5 puts it at 329.
                                mAttrBar[i].CurLock.transform.localPosition = new Vector3(158 + 342 * temf, 0, 0);
                                mAttrBar[i].CurLock.gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }
        }
    }
    /// <喂食结果/>
    private void FlushFeed(ClientEvent eve)
    {
        if (curInfo == null || mAttrBar == null)
        {
            return;
        }
        if (curInfo.CostItem != null)
        {
            if (0 < curInfo.CostItem.Length && curInfo.CostItem[0] != null)
            {
                ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(curInfo.CostItem[0].Item);
                if (itemSheet == null)
                {
                    // A missing item sheet returns here, before the change texts are cleared or
                    // SetBar runs.
                    return;
                }
                int itemCountInBag = PlayerInvManager.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag);

                if (null != mCost)
                {
                    // The widget gets the bag count and the required count of the first cost item,
                    // so it can show whether there is enough.
                    mCost.SetSheet(itemSheet, itemCountInBag, curInfo.CostItem[0].Count, true);
                }
            }
        }
        else
        {
            if (null != mCost)
            {
                mCost.Clear();
            }
        }

        for (int i = 0; i < mAttrBar.Length; i++)
        {
            if (mAttrBar[i] == null)
            {
                continue;
            }
            if (null != mAttrBar[i].AttrChange)
            {
                mAttrBar[i].AttrChange.text = string.Empty;
            }
        }

        List<ZentaRix.PBProperty> mlist = FashionAdvanceManager.GetInstance().GetCurProList();
        if (null == mlist)
        {
            return;
        }
        SetBar(mlist);

        if (m_AvatarEffect1 != null && m_AvatarEffect1.gameObject != null && !m_FirstShow)
        {
            m_AvatarEffect1.OnClose();
            m_AvatarEffect1.gameObject.SetActive(true);
            m_AvatarEffect1.OnPlay(-1);
        }
    }
    /// <summary>
    /// Compares the saved list with the temporary list row by row and sets the total score label;
    /// with no temporary results it stops after zeroing Sum, leaving the change texts blank.
    /// </summary>
    private void SetBar(List<ZentaRix.PBProperty> mlist)
    {
        if (mlist == null)
        {
            return;
        }
        Sum = 0;
        List<ZentaRix.PBProperty> temlist = FashionAdvanceManager.GetInstance().GetTemProList();
        if (temlist == null || temlist.Count == 0)
        {
            return;
        }
        if (poSheet == null || poSheet.TableList == null)
        {
            return;
        }
        int mclass = FashionAdvanceManager.GetInstance().GetWeaponClass();
        if (mclass < poSheet.TableList.Length)
        {
            if (poSheet.TableList[mclass] != null)
            {
                curInfo = poSheet.TableList[mclass];
            }
        }
        for (int i = 0; i < mlist.Count; i++)
        {
            if (mlist[i] == null)
            {
                continue;
            }
            if (i < mAttrBar.Length)
            {
                if (mAttrBar[i] != null)
                {
                    if (null != mAttrBar[i].AttrName)
                    {
                        mAttrBar[i].AttrName.color = PkgSetting.MainText;
                    }
                    if (null == mAttrBar[i].BarClose)
					{			
						mAttrBar[i].BarClose.gameObject.SetActive(false);
					}
                    int numvalue = 0;
                    int.TryParse(PropertyManager.GetInstance().GetPropertyValueStr((CharPropertyType)mlist[i].funcType, mlist[i].value), out numvalue);
                    // SetDesAndAdd runs in both modes; it writes the row's change text and adds
                    // that row's difference to Sum.
                    if (!FashionAdvanceManager.GetInstance().mIsTenGrow)
                    {
                        numvalue = SetDesAndAdd(numvalue, mlist[i].funcType, mAttrBar[i], i);
                    }
                    else
                    {
                        SetDesAndAdd(numvalue, mlist[i].funcType, mAttrBar[i], i);
                    }
                }
            }
        }
        // Sum totals temporary minus saved values. In normal mode a negative Sum shows "-|Sum|" in
        // red and a positive one "+Sum" in green; ten-grow mode swaps sign and color; 0 shows
        // "--". Example: temporary totals 40 below saved gives "-40" in red.
        if (Sum < 0)
        {
            if (null != mScoreChange)
            {
                if (FashionAdvanceManager.GetInstance().mIsTenGrow)
                {
                    mScoreChange.text = string.Format("+{0}", Mathf.Abs(Sum).ToString());
                    mScoreChange.color = PkgSetting.WeaponGreen;
                }
                else
                {
                    mScoreChange.text = string.Format("-{0}", Mathf.Abs(Sum).ToString());
                    mScoreChange.color = PkgSetting.WeaponRed;
                }
            }
        }
        else if (Sum == 0)
        {
            if (null != mScoreChange)
            {
				mScoreChange.text = "--";
				mScoreChange.color = PkgSetting.WeaponGreen;
            }
        }
        else
        {
            if (null != mScoreChange)
            {
                if (FashionAdvanceManager.GetInstance().mIsTenGrow)
                {
                    mScoreChange.text = string.Format("-{0}", Sum.ToString());
                    mScoreChange.color = PkgSetting.WeaponRed;
                }
                else
                {
                    mScoreChange.text = string.Format("+{0}", Sum.ToString());
                    mScoreChange.color = PkgSetting.WeaponGreen;
                }
            }
        }
        // In ten-grow mode the class bar is refreshed here as well.
        if (FashionAdvanceManager.GetInstance().mIsTenGrow)
        {
            FlushClassEx();
		}
    }
    /// <summary>
    /// temvalue is the saved value of one row, value the parsed temporary value of the first entry
    /// with the same property type (0 if none or unparseable). Writes the change text, plays the
    /// row effect and adds value - temvalue to Sum; returns value, or 0 in the early cases.
    /// </summary>
    private int SetDesAndAdd(int temvalue, int type, AttrBar bar, int index)
	{
		if (mAttrBar == null || bar == null)
        {
            return 0;
        }
        UILabel tem = bar.AttrChange;
        List<ZentaRix.PBProperty> mlist = FashionAdvanceManager.GetInstance().GetTemProList();
        // With no temporary list the saved value itself is shown as a green gain and 0 is returned
        // without touching Sum.
        if (mlist == null)
		{
            if (null != tem)
			{
				//线改为%
                if (index == mAttrBar.Length - 1)
                {
                    tem.text = string.Format("+{0}", temvalue.ToString());
                    tem.color = PkgSetting.WeaponGreen;
                }
                else
                {
                    float fdes = temvalue / (float)MAXFLOAT;
                    tem.text = string.Format("+{0}%", fdes.ToString());
                    tem.color = PkgSetting.WeaponGreen;
                }
			}
			return 0;
        }
        if (mlist.Count == 0)
        {
            if (null != tem)
            {
                tem.text = string.Empty;
            }
            return 0;
        }
        int value = 0;
		for (int i = 0; i <mlist.Count; i++)
        {
            if (mlist[i] == null)
            {
                continue;
            }
            if (mlist[i].funcType == type)
            {
                int.TryParse(PropertyManager.GetInstance().GetPropertyValueStr((CharPropertyType)mlist[i].funcType, mlist[i].value), out value);
                break;
            }
		}

        // Success effect when the temporary value is not lower than the saved one, failure effect
        // otherwise.
        PlayBarEffect(bar, temvalue <= value);

		// Temporary value 0: saved 0 shows "--"; otherwise the whole saved value shows as a red
		// loss in normal mode, e.g. saved 300 on a percent row gives "-3%", or as a green gain in
		// ten-grow mode.
		if (value == 0)
        {
            if (null != tem)
			{
                //线改为%
                if (index == mAttrBar.Length - 1)
                {
                    if (temvalue == 0)
                    {
                        tem.text = "--";
                        tem.color = PkgSetting.WeaponGreen;
                    }
                    else
                    {
                        if (FashionAdvanceManager.GetInstance().mIsTenGrow)
                        {
                            tem.text = string.Format("+{0}", (temvalue - value).ToString());
                            tem.color = PkgSetting.WeaponGreen;
                        }
                        else
                        {
                            tem.text = string.Format("-{0}", (temvalue - value).ToString());
                            tem.color = PkgSetting.WeaponRed;
                        }
                    }
                }
                else
                {
                    float fdes = (temvalue - value) / (float)MAXFLOAT;
                    if (fdes == 0)
                    {
                        tem.text = "--";
                        tem.color = PkgSetting.WeaponGreen;
                    }
                    else
                    {
                        if (FashionAdvanceManager.GetInstance().mIsTenGrow)
                        {
                            tem.text = string.Format("+{0}%", fdes.ToString());
                            tem.color = PkgSetting.WeaponGreen;
                        }
                        else
                        {
                            tem.text = string.Format("-{0}%", fdes.ToString());
                            tem.color = PkgSetting.WeaponRed;
                        }
                    }
                }
			}
            Sum = Sum + (value-temvalue);
			return 0;
        }
        // Remaining cases in normal mode: saved above temporary shows a red loss, equal shows
        // "--", below shows a green gain; e.g. saved 300, temporary 450 gives "+1.5%", Sum grows
        // by 150. Ten-grow mode flips sign and color.
        if (temvalue > value)
        {
            if (null != tem)
            {
                if (index == mAttrBar.Length - 1)
                {
                    if (FashionAdvanceManager.GetInstance().mIsTenGrow)
                    {
                        tem.text = string.Format("+{0}", (temvalue - value).ToString());
                        tem.color = PkgSetting.WeaponGreen;
                    }
                    else
                    {
                        tem.text = string.Format("-{0}", (temvalue - value).ToString());
                        tem.color = PkgSetting.WeaponRed;
                    }
                }
                else
                {
                    float fdes = (temvalue - value) / (float)MAXFLOAT;
                    if (FashionAdvanceManager.GetInstance().mIsTenGrow)
                    {
                        tem.text = string.Format("+{0}%", fdes.ToString());
                        tem.color = PkgSetting.WeaponGreen;
                    }
                    else
                    {
                        tem.text = string.Format("-{0}%", fdes.ToString());
                        tem.color = PkgSetting.WeaponRed;
                    }
                }
            }
        }
        else if (temvalue == value)
        {
            if (null != tem)
            {
                tem.text = "--";
                tem.color = PkgSetting.WeaponGreen;
            }
        }
        else
        {
            if (null != tem)
            {
                if (index == mAttrBar.Length - 1)
                {
                    if (FashionAdvanceManager.GetInstance().mIsTenGrow)
                    {
                        tem.text = string.Format("-{0}", (value - temvalue).ToString());
                        tem.color = PkgSetting.WeaponRed;
                    }
                    else
                    {
                        tem.text = string.Format("+{0}", (value - temvalue).ToString());
                        tem.color = PkgSetting.WeaponGreen;
                    }
                }
                else
                {
                    float fdes = (value - temvalue) / (float)MAXFLOAT;
                    if (FashionAdvanceManager.GetInstance().mIsTenGrow)
                    {
                        tem.text = string.Format("-{0}%", fdes.ToString());
                        tem.color = PkgSetting.WeaponRed;
                    }
                    else
                    {
                        tem.text = string.Format("+{0}%", fdes.ToString());
                        tem.color = PkgSetting.WeaponGreen;
                    }
                }
            }
        }
        Sum = Sum+(value - temvalue);
		return value;
    }

    /// <summary>
    /// Restarts one of the row's two effects by closing, activating and playing it; does nothing
    /// during the first fill or when that effect is missing.
    /// </summary>
    void PlayBarEffect(AttrBar bar, bool bIncrease)
    {
        if (bar == null || m_FirstShow)
        {
            return;
        }
        if (bIncrease && bar.m_EffectSucc != null)
        {
            bar.m_EffectSucc.OnClose();
            bar.m_EffectSucc.gameObject.SetActive(true);
            bar.m_EffectSucc.OnPlay(-1);
        }
        else if (!bIncrease && bar.m_EffectFail != null)
        {
            bar.m_EffectFail.OnClose();
            bar.m_EffectFail.gameObject.SetActive(true);
            bar.m_EffectFail.OnPlay(-1);
        }
    }

    /// <summary>
    /// Maps the 0-based class to a 1-based string key, e.g. class 0 looks up "FashionWeapon1".
    /// </summary>
    private string CurClass(int curvalue)
    {
        string sCurvalue = string.Format("FashionWeapon{0}", (curvalue+1).ToString());
        return T3StringManager.StringManagerParser.instance().GetStaticStringVal(sCurvalue);
    }

    private void OnClickSet()
    {
        // Opens the growth configuration window.
        GameUIManager.instance.ShowWindow("fashion_growconfig_panel");
    }
    /// <summary>
    /// Running total of temporary minus saved values across rows; reset in FlushData, SetBar and
    /// OnClose, read by OnClickTrain and OnClickSave to decide on confirmations.
    /// </summary>
    private int Sum = 0;

    /// <summary>
    /// Copies the checkbox state into the manager so SetBar, SetDesAndAdd, SetLockBar, OnClickSave
    /// and FlushClass all see the same ten-grow mode.
    /// </summary>
    private void OnCheckBoxClicked()
    {
        if (null !=mCheckBox)
        {
            FashionAdvanceManager.GetInstance().mIsTenGrow = mCheckBox.isChecked;
        }
    }
}
