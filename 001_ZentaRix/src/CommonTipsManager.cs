using System.Collections.Generic;
using Common;

/// <summary>
/// Opens the tooltips. A Show... call queues what the tip shows (a TipShowParam: the kind of tip,
/// the item, skill or pet, its buttons) and shows the tip window; the window takes the queued
/// parameter in its OnShow with FetchTipShowParam (and closes itself when there is none). Items
/// and skills go to "tips_panel", pets to "pet_tips_ex_panel", mount runes to "rune_tips_panel".
/// </summary>
public partial class CommonTipsManager : Singleton<CommonTipsManager>
{
    public const string TipsWindow = "tips_panel";
    public const string PetTipsWindow = "pet_tips_ex_panel";
    public const string RuneTipsWindow = "rune_tips_panel";

    /// <summary>What the shared text input window is open for.</summary>
    public ECommonInputType m_ECommonInputType;

    private readonly Queue<TipShowParam> mParams = new Queue<TipShowParam>();

    public void Init()
    {
        mParams.Clear();
    }

    public void Free()
    {
        mParams.Clear();
    }

    /// <summary>The oldest queued tip parameter (taken off the queue), or null.</summary>
    public TipShowParam FetchTipShowParam()
    {
        return mParams.Count > 0 ? mParams.Dequeue() : null;
    }

    private void Show(string window, ShowTipsType type, object data, object next, UIToolTipManagerEx.CTipBtnCSS buttons)
    {
        TipShowParam param = new TipShowParam();
        param.m_ShowTipsType = type;
        param.mHandleParam = data;
        param.mNextParam = next;
        param.mTipButtons = buttons;
        INVENTORY.TInvLocation loc = data as INVENTORY.TInvLocation;
        if (loc != null)
        {
            param.mItemList = new List<INVENTORY.TInvLocation> { loc };
        }
        Show(window, param);
    }

    private void Show(string window, TipShowParam param)
    {
        // A tip not taken yet (its window never opened) is dropped: only the newest one is shown.
        mParams.Clear();
        mParams.Enqueue(param);
        if (GameUIManager.instance != null)
        {
            GameUIManager.instance.ShowWindow(window, true);
        }
    }

    /// <summary>
    /// The tip of an item: a sheet (STT_ItemSheet, STT_Obtain), a bag location (STT_TInvLocation,
    /// STT_LocationObtain) or a message item, as type says.
    /// </summary>
    public void ShowItemToolTip(object item, ShowTipsType type = ShowTipsType.STT_ItemSheet)
    {
        Show(TipsWindow, type, item, null, null);
    }

    /// <summary>
    /// The tip of a mount rune: a rune of the rune bag (STT_RunePackSlot, its GameItemSlot) or of
    /// the mount's rune slots (STT_RuneInlaySlot, its RuneUnit), with the mount rune place's
    /// buttons for the rune at loc.
    /// </summary>
    public void ShowRuneToolTip(object rune, ShowTipsType type, INVENTORY.TInvLocation loc)
    {
        Show(RuneTipsWindow, type, rune, null,
            Singleton<UIToolTipManagerEx>.GetInstance().GetTipButton(UIToolTipManagerEx.TTipPlaceType.enMountRune, loc));
    }

    /// <summary>An item tip with these buttons.</summary>
    public void ShowItemToolTip(object item, UIToolTipManagerEx.CTipBtnCSS buttons, ShowTipsType type)
    {
        Show(TipsWindow, type, item, null, buttons);
    }

    /// <summary>An item another player has (seen as that player's role and sex).</summary>
    public void ShowItemToolTip(object item, ERole role, ESex sex)
    {
        ShowItemToolTipEx(item, null, role, sex, ShowTipsType.STT_CheckPlayer);
    }

    /// <summary>A wardrobe item (seen as that role and sex), with these buttons.</summary>
    public void ShowItemToolTipEx(object item, UIToolTipManagerEx.CTipBtnCSS buttons, ERole role, ESex sex)
    {
        ShowItemToolTipEx(item, buttons, role, sex, ShowTipsType.STT_Wardrobe);
    }

    private void ShowItemToolTipEx(object item, UIToolTipManagerEx.CTipBtnCSS buttons, ERole role, ESex sex, ShowTipsType type)
    {
        TipShowParam param = new TipShowParam();
        param.m_ShowTipsType = type;
        param.mHandleParam = item;
        param.mTipButtons = buttons;
        param.m_PlayerRole = role;
        param.m_PlayerSex = sex;
        Show(TipsWindow, param);
    }

    /// <summary>The tip of an item of the guild store (its location), with these buttons.</summary>
    public void ShowGuildStoreItemToolTip(INVENTORY.TInvLocation loc, UIToolTipManagerEx.CTipBtnCSS buttons)
    {
        Show(TipsWindow, ShowTipsType.STT_GuildStore, loc, null, buttons);
    }

    /// <summary>The tip of a rune sheet seen from an equipment's rune slot.</summary>
    public void ShowItemToolTipByEquipRune(object sheet, UIToolTipManagerEx.CTipBtnCSS buttons)
    {
        Show(TipsWindow, ShowTipsType.STT_EquipRune, sheet, null, buttons);
    }

    /// <summary>
    /// A skill tip; the kind follows the data: a skill message (STT_Skill), a skill config
    /// (STT_PetSkill, or STT_Skill2Next with the next level's config), the UI data of a pet skill
    /// (STT_PetSkill2) or a magic pet's skill slot (STT_MagicSkill).
    /// </summary>
    public void ShowSkillToolTip(object data, object next = null)
    {
        if (data == null)
        {
            return;
        }
        ShowTipsType type;
        switch (data.GetType().Name)
        {
            case "PBSkillInfo":
                type = ShowTipsType.STT_Skill;
                break;
            case "SkillCfgData":
                type = next != null ? ShowTipsType.STT_Skill2Next : ShowTipsType.STT_PetSkill;
                break;
            case "SkillUIInfoDataForTips":
                type = ShowTipsType.STT_PetSkill2;
                break;
            case "PBMagicPetSkillSlot":
                type = ShowTipsType.STT_MagicSkill;
                break;
            default:
                UnityEngine.Debug.LogWarning("no skill tip for " + data.GetType().Name);
                return;
        }
        Show(TipsWindow, type, data, next, null);
    }

    /// <summary>The tip of a skill not fixed yet (a skill message).</summary>
    public void ShowSkillToolTip2(object data)
    {
        Show(TipsWindow, ShowTipsType.STT_UnFixSkill, data, null, null);
    }

    /// <summary>A pet's tip (its info message or its sheet).</summary>
    public void ShowPetToolTip(object pet)
    {
        Show(PetTipsWindow, ShowTipsType.STT_PetSheet, pet, null, null);
    }

    /// <summary>The preview of a pet (after a change or an inheritance), without action buttons.</summary>
    public void ShowPetToolTipNotWindow(object pet)
    {
        Show(PetTipsWindow, ShowTipsType.STT_PetPreCheck, pet, null, null);
    }
}
