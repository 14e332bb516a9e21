/*
 * Shows another character's magic pets: a list with one OtMagicPetItem per entry of
 * OtherCharManager.mOtherMagicPetList, and a detail area. Selecting a row raises GEMagicPetItem
 * with that PBMagicPetItem. While the panel is shown, FlushMagicInfo(ClientEvent) receives the
 * event, stores the pet and its MagicPetSheet, and redraws the avatar, name, score, type, stars,
 * aptitude bars, level bar and skill icons. Awake caches the widgets that all the refresh methods
 * use. With no pets, SetMagicPetNone(false) hides the detail parts and shows the "right0" object
 * instead.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using Common;
using T3StringManager;

public class CPlayerMagicPetPanel : GameUIPanelBase
{
    /// <summary>
    /// MAXBAR is the number of aptitude bars and skill icons looked up; MAXSTAR is the number of
    /// star sprites looked up.
    /// </summary>
    const int MAXBAR = 5;
    const int MAXSTAR = 8;

    private UIListView mMagicList;
    private UILabel mMagicName;
    private UILabel mMagicPower;
    private UILabel mMagicType;
    private UISlicedSprite mAvatarSprite;
    private List<UISprite> mStarSprite = new List<UISprite>();
    private List<MagicBar> mMagicAptArray = new List<MagicBar>();
    private UISlider mMagicLevelBr;
    private UILabel mMagicLevelLbl;
    private List<UIGameItemEx2> mSkillItem = new List<UIGameItemEx2>();
    private bool mEveListen = false;
    /// <summary>
    /// mCurMagicPet and magicPetSheet are written by the event handler and read by both refresh
    /// methods and OnClickSkill.
    /// </summary>
    private PBMagicPetItem mCurMagicPet = null;
    private T3Sheets.MagicPetSheet magicPetSheet = null;

    private GameObject mMagicP1Obj;
    private GameObject mMagicInfoObj;
    private GameObject mMagicBgObj;
    private GameObject mMagicNoneObj;

    /// <summary>
    /// All widget paths are relative to "Anchor"; if it is missing, nothing is cached. If "shengji"
    /// is missing, Awake returns before the bars, level bar, skills and the four toggled objects
    /// are found, and SetMagicPetNone then changes nothing.
    /// </summary>
    void Awake()
    {
        GameObject go = ObjectCommon.GetChild(gameObject, "Anchor", false);
        if (null == go)
        {
            return;
        }

        mMagicList = ObjectCommon.GetChildUIListView(go, "Bgwindow/listview/ListView");

        mMagicName = ObjectCommon.GetChildUILabel(go, "P1/name");
        if (null != mMagicName)
        {
            mMagicName.text = string.Empty;
        }
        mMagicPower = ObjectCommon.GetChildUILabel(go, "P1/fight");
        if (null != mMagicPower)
        {
            mMagicPower.text = string.Empty;
        }
        mMagicType = ObjectCommon.GetChildUILabel(go, "P1/lable");

        GameObject child = null;
        mAvatarSprite = ObjectCommon.AddChildComponent<UISlicedSprite>(go, "P1/Show/Renwuguadian");
        // The sprite is registered with AvatarManager under its key here; CreateMagicPetAvatar
        // later draws the selected pet into it.
        FenteDex.Singleton<FenteDex.AvatarManager>.GetInstance().AddUserAvatarSprite(mAvatarSprite, "magicpet_player_panel", true);

        UISprite sprite;
        for (int i = 0; i < MAXSTAR; ++i)
        {
            sprite = ObjectCommon.GetChildUISprite(go, "P1/Star/bg" + i);
            if (null == sprite)
            {
                continue;
            }
            if (mStarSprite == null)
            {
                mStarSprite = new List<UISprite>();
            }
            mStarSprite.Add(sprite);
        }

        mMagicInfoObj = ObjectCommon.GetChild(go, "shengji", false);
        if (null == mMagicInfoObj)
        {
            return;
        }
        // Every bar is added even when its slider is missing. This keeps mMagicAptArray[i] aligned
        // with "P0/Bar{i}" and pro_list[i].
        for (int i = 0; i < MAXBAR; ++i)
        {
            MagicBar bar = new MagicBar();
            bar.mAptitude = ObjectCommon.GetChildUISlider(mMagicInfoObj, "P0/Bar" + i);
            bar.mAptitudeTitle = null;
            bar.mAptitudeNum = null;
            if (null != bar.mAptitude)
            {
                bar.mAptitudeTitle = ObjectCommon.GetChildUILabel(bar.mAptitude.gameObject, "Title");
                bar.mAptitudeNum = ObjectCommon.GetChildUILabel(bar.mAptitude.gameObject, "Label");
            }
            if (mMagicAptArray == null)
            {
                mMagicAptArray = new List<MagicBar>();
            }
            mMagicAptArray.Add(bar);
        }

        mMagicLevelBr = ObjectCommon.GetChildUISlider(mMagicInfoObj, "P1/lvBar");
        if (null != mMagicLevelBr)
        {
            mMagicLevelLbl = ObjectCommon.GetChildUILabel(mMagicLevelBr.gameObject, "Label");
        }

        for (int i = 0; i < MAXBAR; ++i)
        {
            child = ObjectCommon.GetChild(mMagicInfoObj, "P2/it" + i, false);
            if (null != child)
            {
                UIGameItemEx2 item = child.AddComponent<UIGameItemEx2>();
                if (null != item)
                {
                    item.SetOnClicked(OnClickSkill);
                    // Stores the child number i so that OnClickSkill can map a click to
                    // skill_slot_list[i].
                    item.SetUIIndex(i);
                }
                if (mSkillItem == null)
                {
                    mSkillItem = new List<UIGameItemEx2>();
                }
                mSkillItem.Add(item);
            }
        }
        mMagicP1Obj = ObjectCommon.GetChild(go, "P1", false);
        mMagicBgObj = ObjectCommon.GetChild(go, "Bgwindow", false);
        mMagicNoneObj = ObjectCommon.GetChild(go, "right0", false);
        if (null != mMagicNoneObj)
        {
            // Hidden at start; SetMagicPetNone shows it only when there is nothing to list.
            mMagicNoneObj.SetActive(false);
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Registers before the list is built, so the handler is in place when the first row raises
        // its selection event.
        SetEventListen(true);

        List<PBMagicPetItem> list = FenteDex.Singleton<OtherCharManager>.GetInstance().mOtherMagicPetList;
        if (null == list || list.Count == 0)
        {
            // No pets, or no list view, shows the placeholder instead of the detail parts.
            SetMagicPetNone(false);
            return;
        }

        if (null == mMagicList)
        {
            SetMagicPetNone(false);
            return;
        }
        SetMagicPetNone(true);

        mMagicList.Clear();
        mMagicList.AddItem<OtMagicPetItem>(list.Count);
        // Selecting index 0 lets that row, in OnInitItem, call OnClickBtn and raise the event that
        // fills the details.
        mMagicList.SetSelectByIndex(0);
    }

    /// <summary>
    /// Drops the cached widgets. Aptitude bars and skill icons are cleared first so that their own
    /// references are released.
    /// </summary>
    public override void OnRemove()
    {
        mMagicList = null;
        mMagicInfoObj = null;
        if (mMagicAptArray != null)
        {
            for (int i = 0; i < MAXBAR; ++i)
            {
                if (mMagicAptArray[i] == null)
                {
                    continue;
                }
                mMagicAptArray[i].Clear();
            }
        }
        mMagicName = null;
        mMagicPower = null;
        mMagicType = null;
        mAvatarSprite = null;
        if (mStarSprite != null)
        {
            mStarSprite.Clear();
        }
        mMagicLevelBr = null;
        mMagicLevelLbl = null;
        if (mSkillItem != null)
        {
            for (int i = 0; i < mSkillItem.Count; ++i)
            {
                if (null == mSkillItem[i])
                {
                    continue;
                }
                mSkillItem[i].Clear();
                mSkillItem[i] = null;
            }
        }
        mEveListen = false;
        mCurMagicPet = null;
        magicPetSheet = null;
        mMagicP1Obj = null;
        mMagicBgObj = null;
        mMagicNoneObj = null;
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    /// <summary>
    /// true shows the detail objects and hides the placeholder; false does the reverse. Missing
    /// objects are skipped.
    /// </summary>
    private void SetMagicPetNone(bool state)
    {
        if (null != mMagicInfoObj)
        {
            mMagicInfoObj.SetActive(state);
        }
        if (null != mMagicP1Obj)
        {
            mMagicP1Obj.SetActive(state);
        }
        if (null != mMagicBgObj)
        {
            mMagicBgObj.SetActive(state);
        }
        if (null != mMagicNoneObj)
        {
            mMagicNoneObj.SetActive(!state);
        }
    }

    void SetEventListen(bool bListen)
    {
        // Returns when already in the requested state, so FlushMagicInfo is never added twice.
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMagicPetItem, FlushMagicInfo);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMagicPetItem, FlushMagicInfo);
            mEveListen = false;
        }
    }

    /// <summary>
    /// A tooltip appears only for unlocked slots (is_unlock &gt; 0). A missing, out-of-range or
    /// locked slot does nothing.
    /// </summary>
    private void OnClickSkill(UIGameItemEx2 obj)
    {
        if (null == obj)
        {
            return;
        }
        PBMagicPetSkillSlot skillSlot = GetMagicPetSkillSlotByIndex(obj.GetUIIndex);
        if (skillSlot == null)
        {
            return;
        }
        if (skillSlot.is_unlock > 0)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(skillSlot);
        }
    }

    void FlushMagicInfo(ClientEvent eve)
    {
        // The event must carry at least one parameter; parameter 0 is the selected pet.
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        // mCurMagicPet is replaced before the sheet check. If no sheet is found, the pet is stored
        // but nothing is redrawn.
        eve.GetParameter<PBMagicPetItem>(ref mCurMagicPet, 0);
        if (mCurMagicPet == null)
        {
            return;
        }
        magicPetSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetMagicPetSheet(mCurMagicPet.sheet_name);
        if (magicPetSheet == null)
        {
            return;
        }

        FlushMagicPetAvatarShow();
        FlushMagicInfo();
    }

    void FlushMagicPetAvatarShow()
    {
        if (mCurMagicPet == null || magicPetSheet == null)
        {
            return;
        }
        FenteDex.Singleton<FenteDex.AvatarManager>.GetInstance().CreateMagicPetAvatar(mAvatarSprite, magicPetSheet);
        if (null != mMagicName)
        {
            mMagicName.text = magicPetSheet.GetName();
        }
        if (null != mMagicPower)
        {
            mMagicPower.text = string.Format(StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), mCurMagicPet.battle_score.ToString());
        }
        if (null != mMagicType)
        {
            mMagicType.text = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetMagicTypeStr(magicPetSheet.mMagicType);
        }  
        if (mStarSprite != null)
        {
            for (int i = 0; i < mStarSprite.Count; ++i)
            {
                if (null == mStarSprite[i])
                {
                    continue;
                }
                // The first star_level sprites get one sprite name and the rest get the other. For
                // example, star_level 3 with 8 sprites gives positions 0 to 2 the first name and 3
                // to 7 the second.
                if (i < mCurMagicPet.star_level)
                {
                    mStarSprite[i].spriteName = "xing1";
                }
                else
                {
                    mStarSprite[i].spriteName = "xing2";
                }
            }
        }
    }

    /// <summary>
    /// Bar i takes pro_list[i]. Bars without a matching entry keep their previous text and value.
    /// </summary>
    void FlushMagicInfo()
    {
        if (mCurMagicPet == null || mMagicAptArray == null)
        {
            return;
        }
        for (int i = 0; i < mMagicAptArray.Count; ++i)
        {
            if (mMagicAptArray[i] == null)
            {
                continue;
            }
            PBMagicPetProItem mpProItem = GetMagicPetProByIndex(i);
            if (mpProItem == null)
            {
                continue;
            }
            if (null != mMagicAptArray[i].mAptitudeTitle)
            {
                mMagicAptArray[i].mAptitudeTitle.text = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)mpProItem.func_type);
            }
            if (null != mMagicAptArray[i].mAptitudeNum)
            {
                mMagicAptArray[i].mAptitudeNum.text = string.Format("{0}/{1}", mpProItem.value.ToString(), mpProItem.max.ToString());
            }
            if (null != mMagicAptArray[i].mAptitude)
            {
                // A zero max would make the float division give NaN or Infinity, so the bar is set
                // to 0 instead. For example, value 30 and max 120 show "30/120" and fill 0.25.
                if (mpProItem.max == 0)
                {
                    mMagicAptArray[i].mAptitude.value = 0;
                }
                else
                {
                    float percent = (float)((float)mpProItem.value / (float)mpProItem.max);
                    mMagicAptArray[i].mAptitude.value = percent;
                }
            }
        }
        if (null != mMagicLevelLbl)
        {
            mMagicLevelLbl.text = string.Format("Lv.{0}", mCurMagicPet.cur_level.ToString());
        }
        if (null != mMagicLevelBr)
        {
            // Same guard for experience: cur_exp 50 and max_exp 200 give 0.25, while max_exp 0
            // gives an empty bar.
            if (mCurMagicPet.max_exp == 0)
            {
                mMagicLevelBr.value = 0;
            }
            else
            {
                float percent = (float)((float)mCurMagicPet.cur_exp / (float)mCurMagicPet.max_exp);
                mMagicLevelBr.value = percent;
            }
        }

        // With no skill list, the icons keep what the previous pet showed. Otherwise each icon is
        // cleared before it is refilled.
        if (mCurMagicPet.skill_slot_list == null)
        {
            return;
        }
        for (int i = 0; i < mSkillItem.Count; ++i)
        {
            if (null == mSkillItem[i])
            {
                continue;
            }
            mSkillItem[i].Clear();
            PBMagicPetSkillSlot mpSKillSlot = GetMagicPetSkillSlotByIndex(i);
            if (mpSKillSlot == null)
            {
                continue;
            }
            BattleModule.SkillCfgData skillData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(mpSKillSlot.skill_id, mpSKillSlot.slot_level);
            // Only unlocked slots get the skill drawn; locked slots show just the lock.
            if (mpSKillSlot.is_unlock > 0)
            {
                mSkillItem[i].SetSkill(skillData, EPetSkillType.e_PetSkill_Self);
                mSkillItem[i].SetLock(false);
            }
            else
            {
                mSkillItem[i].SetLock(true);
            }
        }
    }

    /// <summary>
    /// Returns null for no pet, no list, a negative index or an index past the end. This lets
    /// callers loop over more widgets than entries.
    /// </summary>
    private PBMagicPetProItem GetMagicPetProByIndex(int index)
    {
        if (mCurMagicPet == null || mCurMagicPet.pro_list == null)
        {
            return null;
        }
        if (index >= 0 && index < mCurMagicPet.pro_list.Count)
        {
            return mCurMagicPet.pro_list[index];
        }
        return null;
    }

    /// <summary>
    /// Same bounds rule as GetMagicPetProByIndex, applied to skill_slot_list.
    /// </summary>
    private PBMagicPetSkillSlot GetMagicPetSkillSlotByIndex(int index)
    {
        if (mCurMagicPet == null || mCurMagicPet.skill_slot_list == null)
        {
            return null;
        }
        if (index >= 0 && index < mCurMagicPet.skill_slot_list.Count)
        {
            return mCurMagicPet.skill_slot_list[index];
        }
        return null;
    }
}

/// <summary>
/// One row of the pet list. It draws name, level and icon from OtherCharManager by index and raises
/// GEMagicPetItem when clicked or when it is the selected row.
/// </summary>
class OtMagicPetItem : UIListItem
{
    const string WEIXUAN = "weixuanzhong";
    const string XUAN = "xuanzhong";

    UILabel mMagicName;
    UILabel mMagicLevel;
    UIGameItemEx2 mMagicItem;
    UISprite mBg;

    void Awake()
    {
        mMagicName = ObjectCommon.GetChildUILabel(gameObject, "name");
        mMagicLevel = ObjectCommon.GetChildUILabel(gameObject, "lv");
        GameObject go = ObjectCommon.GetChild(gameObject, "it0", false);
        if (null != go)
        {
            mMagicItem = go.AddComponent<UIGameItemEx2>();
        }
        mBg = ObjectCommon.GetChildUISprite(gameObject, "bg");
        if (null != mBg)
        {
            // Rows start with the unselected background; SetSelect switches it.
            mBg.spriteName = WEIXUAN;
        }
        UIButton btn = gameObject.GetComponent<UIButton>();
        if (null != btn)
        {
            EventDelegate.Set(btn.onClick, OnClickBtn);
        }
    }

    void OnDestroy()
    {
        mMagicName = null;
        mMagicLevel = null;
        mBg = null;
        if (null != mMagicItem)
        {
            mMagicItem.Clear();
            mMagicItem = null;
        }
    }

    public override void OnInitItem()
    {
        if (mIndex > -1)
        {
            // Rows with a negative mIndex are skipped. The pet and its sheet must both be found,
            // or the row stays blank.
            PBMagicPetItem mpItem = FenteDex.Singleton<OtherCharManager>.GetInstance().GetMagicInfoByIndex(index);
            if (mpItem == null)
            {
                return;
            }
            T3Sheets.MagicPetSheet mpSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetMagicPetSheet(mpItem.sheet_name);
            if (mpSheet == null)
            {
                return;
            }
            if (null != mMagicName)
            {
                mMagicName.text = mpSheet.GetName();
            }
            // Locked pets show the "NoPropClass" string. Unlocked pets show the "BuildLv" format
            // filled with cur_level.
            if (!mpItem.is_unlock)
            {
                if (null != mMagicLevel)
                {
                    mMagicLevel.text = StringManagerParser.instance().GetStaticStringVal("NoPropClass");
                }
            }
            else if (null != mMagicLevel)
            {
                mMagicLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), mpItem.cur_level.ToString());
            }
            if (null != mMagicItem)
            {

                mMagicItem.SetMagicPet(mpSheet);
            }
            // The selected row pushes its pet to the panel as soon as it is filled; this is how
            // the initial SetSelectByIndex(0) populates the details.
            if (mSelectIndex == mIndex)
            {
                OnClickBtn();
            }
        }
    }

    /// <summary>
    /// Switches the background between the two sprite-name constants; true uses XUAN.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (mBg != null)
        {
            if (state)
            {
                mBg.spriteName = XUAN;
            }
            else
            {
                mBg.spriteName = WEIXUAN;
            }
        }

    }

    /// <summary>
    /// Marks this row as selected, then raises GEMagicPetItem with the pet attached as parameter 0.
    /// FlushMagicInfo in the panel reads that parameter.
    /// </summary>
    void OnClickBtn()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(index);
        }
        PBMagicPetItem mpItem = FenteDex.Singleton<OtherCharManager>.GetInstance().GetMagicInfoByIndex(index);
        if (mpItem == null)
        {
            return;
        }
        ClientEvent eve = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMagicPetItem);
        if (eve != null)
        {
            eve.AddParameter(mpItem);
        }
    }
}
