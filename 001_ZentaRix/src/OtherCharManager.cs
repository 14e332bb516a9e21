/*
 * Keeps the latest character-info response the server sent about another player, and turns it into
 * caches, menus and a 3D preview for the UI. Request methods send MsgEntity.SendCharInfoGet with
 * an OtherCharShowType value. Serial reads the response's client_id as that same enum. For the pet
 * type it shows a pet tooltip. For every other type it rebuilds the equipment, mount, magic-pet
 * and XinFa caches from the stored message, then opens the base menu or the full attribute panel.
 * The accessors all read the shared mPBMsgCharInfo field and fall back to defaults when it is
 * missing. OnCharacterGenerateEx relies on the visual-property unions that Serial filled, so a
 * response must be processed before a preview is built.
 */
using System;
using System.Collections.Generic;
using T3Sheets;
using UnityEngine;
using Common;
using FenteDex;
using T3MsgHandle;
using T3Network;
using ZentaRix;
using T3Common.Audio;

/// <summary>
/// Singleton that holds one stored response at a time; each accepted response replaces the data
/// used by every accessor below.
/// </summary>
public class OtherCharManager : FenteDex.Singleton<OtherCharManager>
{
    /// <summary>
    /// The integer values go out as the show-type argument of SendCharInfoGet and are read back
    /// from msg.client_id in Serial, so renumbering them changes how responses are routed.
    /// </summary>
    public enum OtherCharShowType
    {
        enOtherCharAll = 0,
        enOtherCharBase = 1,
        enOtherCharPet = 2,
        enOtherCharMount = 3,
    }

    /// <summary>
    /// XinFa entries grouped by their type. SetXinFaInfo clears and rebuilds it on every non-pet
    /// response, and GetXinFaList reads it.
    /// </summary>
    Dictionary<Common.XinFaType, List<XinFaData>> mPlayerXinFaInfo = null;
    /// <summary>
    /// Char_info of the last response whose ret_code was 1, assigned before its own null check.
    /// Nearly every accessor reads from here.
    /// </summary>
    PBMsgCharInfo mPBMsgCharInfo = null;
    /// <summary>
    /// Created on first use by GetOtherCharInfo; nothing else in this class writes to it.
    /// </summary>
    OtherCharInfo mOtherCharInfo = null;
    /// <summary>
    /// One GameItemEx per non-null entry of the stored item_list, rebuilt by SetEquip and searched
    /// by GetEquip.
    /// </summary>
    private List<GameItemEx> gameItemList = new List<GameItemEx>();
    /// <summary>
    /// Preview entity built by OnCharacterGenerateEx; ClearCharacter removes it and sets it back to
    /// null.
    /// </summary>
    private PlayerEntity mPlayerEntity = null;
    /// <summary>
    /// Passed as the window arguments when function_menu_panel is opened by ShowOtherCharMenu.
    /// </summary>
    private List<string> mArgs = null;
    /// <summary>
    /// Kept between OnCharacterGenerateEx and the spawn-complete callback, which draws the avatar
    /// preview onto it.
    /// </summary>
    private UISlicedSprite mAvatarSprite = null;
    /// <summary>
    /// Replaced only when a response carries gem_cutting_info; a response without it leaves the
    /// previous entries in place for the GetGem* lookups.
    /// </summary>
    private List<PBGemcuttingInfo> mGemCuttingInfoList = new List<PBGemcuttingInfo>();
    /// <summary>
    /// Written from VisualPropC.Sex at the end of OnCharacterGenerateEx.
    /// </summary>
    public ESex m_Sex = ESex.NoSex;
    /// <summary>
    /// Reused across responses: SetMountInfo overwrites its fields, and sets it to null when the
    /// message has no mount.
    /// </summary>
    MountUnit m_OtherMountUnit = null;
    /// <summary>
    /// Written from VisualPropB.Role at the end of OnCharacterGenerateEx.
    /// </summary>
    public ERole m_Role = ERole.unknown;

    /// <summary>
    /// The three 64-bit visual words from char_base.visual_prop are loaded into these unions.
    /// GetRole and the preview read fields such as Role and Sex from them. The pet branch of Serial
    /// does not touch them.
    /// </summary>
    public VisualPropertyInfo.UnionVPA VisualPropA = new VisualPropertyInfo.UnionVPA();
    public VisualPropertyInfo.UnionVPB VisualPropB = new VisualPropertyInfo.UnionVPB();
    public VisualPropertyInfo.UnionVPC VisualPropC = new VisualPropertyInfo.UnionVPC();

    /// <summary>
    /// Reads one PBMsgCharInfoResponse from the stream and gives up quietly when nothing can be
    /// read, so no state changes on a bad packet.
    /// </summary>
    public void Serial(ref BitMemStream stream)
    {
        PBMsgCharInfoResponse msg = stream.ReadPB<PBMsgCharInfoResponse>();
        if (msg == null)
        {
            return;
        }

        // A ret_code of 1 means success. Any other code is passed to MessageCodeMgr as its decimal
        // string, and the stored data is left untouched.
        if (msg.ret_code != 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(msg.ret_code.ToString());
            return;
        }
        
        // Assigned before the null test, so a response with no char_info clears the record; the
        // accessors then return their defaults.
        mPBMsgCharInfo = msg.char_info;
        if (mPBMsgCharInfo == null)
        {
            return;
        }

        // The echoed client_id picks the branch. Values 2 (pet), 1 (base menu) and 0 (full panel)
        // trigger UI; 3 (mount) and any other value only refresh the caches.
        OtherCharShowType showtype = (OtherCharShowType)msg.client_id;
        if (showtype == OtherCharShowType.enOtherCharPet)
        {
            // With no pet data, the "PetFree" text is shown only when the client setting flag
            // IsPetFreeData is on; otherwise the response ends silently.
            if (mPBMsgCharInfo.pet_info == null)
            {
                if (xyjClient.Setting != null  && xyjClient.Setting.IsPetFreeData == true)
                {
                    Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetFree"));
                }
                return;
            }
            
            // The pet branch skips the cache rebuild, but mPBMsgCharInfo already points at this
            // response, so accessors that read char_base now answer from it.
            Singleton<CommonTipsManager>.GetInstance().ShowPetToolTip(mPBMsgCharInfo.pet_info);
        }
        else
        {
            // The list is allocated if needed, cleared, then filled from the message, so entries
            // from an older response never mix with new ones.
            if (mPBMsgCharInfo.gem_cutting_info != null)
            {
                if (mGemCuttingInfoList == null)
                {
                    mGemCuttingInfoList = new List<PBGemcuttingInfo>();
                }
                mGemCuttingInfoList.Clear();
                mGemCuttingInfoList.AddRange(mPBMsgCharInfo.gem_cutting_info);
            }
            // Visual words are copied before the caches and UI steps because the preview and
            // GetRole read the unions rather than the message.
            VisualPropA.VProperty64 = mPBMsgCharInfo.char_base.visual_prop.vpa_value;
            VisualPropB.VProperty64 = mPBMsgCharInfo.char_base.visual_prop.vpb_value;
            VisualPropC.VProperty64 = mPBMsgCharInfo.char_base.visual_prop.vpc_value;
            // Each Set step reads mPBMsgCharInfo, so these calls must stay after the assignment
            // above. Each one rebuilds only its own cache.
            SetEquip();
            SetMountInfo();
            SetMagicPetInfo();
            SetXinFaInfo();
            
            // The window opens only after every cache is rebuilt, so the panels see data from the
            // current response.
            if (showtype == OtherCharShowType.enOtherCharBase)
            {
                ShowOtherCharMenu();
            }
            else if (showtype == OtherCharShowType.enOtherCharAll)
            {
                ShowOtherCharacterAttributePanel();
            }
        }

        
    }


    /// <summary>
    /// Opens the full attribute window; it is expected to pull its data back from this manager's
    /// accessors.
    /// </summary>
    private void ShowOtherCharacterAttributePanel()
    {
        GameUIManager.instance.ShowWindow("player_background_panel", true);
    }

    /// <summary>
    /// Fills PlayerMenuManager from the caller's summary first, so the menu has name, level and so
    /// on even before any server reply. Returns at once on null input.
    /// </summary>
    public void ShowOtherCharMenuRequest(OtherCharInfo otherCharInfo, bool isOnLine = true)
    {
        if (otherCharInfo == null)
        {
            return;
        }
        
        Singleton<PlayerMenuManager>.GetInstance().InitInfo(otherCharInfo.playerId, otherCharInfo.name, otherCharInfo.teamid,
            otherCharInfo.power, otherCharInfo.guildName, otherCharInfo.camp, otherCharInfo.role, otherCharInfo.sex, otherCharInfo.level,
            isOnLine, otherCharInfo.headName, otherCharInfo.gatewayId);

        // Online targets get a base-info request tagged enOtherCharBase; the reply reaches Serial,
        // which then opens the menu. Offline targets get the menu immediately from cached data
        // alone.
        if (isOnLine)
        {
            List<PBEGetCharInfoType> getTypeList = new List<PBEGetCharInfoType>();
            getTypeList.Add(PBEGetCharInfoType.eGetCharInfo_Base);
            
            // The fourth argument carries the pet entity id in the pet request; 0 is passed here
            // because base info names no pet.
            MsgEntity.SendCharInfoGet(otherCharInfo.playerId, (uint)OtherCharShowType.enOtherCharBase, getTypeList, 0, otherCharInfo.gatewayId);
        }
        else
        {
            ShowOtherCharMenu();
        }
    }

    /// <summary>
    /// Asks only for pet info, tagged enOtherCharPet, so Serial answers with a pet tooltip instead
    /// of the menu.
    /// </summary>
    public void ShowOtherCharPetRequest(ulong fullId, ulong pet_entityId, uint gatewayId)
    {
        List<PBEGetCharInfoType> getTypeList = new List<PBEGetCharInfoType>();
        getTypeList.Add(PBEGetCharInfoType.eGetCharInfo_Pet);
        MsgEntity.SendCharInfoGet(fullId, (uint)OtherCharShowType.enOtherCharPet, getTypeList, pet_entityId, gatewayId);
    }

    /// <summary>
    /// Opens the function menu with mArgs. It is reached from Serial for base responses and
    /// directly for offline players.
    /// </summary>
    void ShowOtherCharMenu()
    {
        GameUIManager.instance.ShowWindow("function_menu_panel", true, mArgs);
    }

    /// <summary>
    /// Lazily creates an empty OtherCharInfo, so callers never get null; this class never fills its
    /// fields.
    /// </summary>
    public OtherCharInfo GetOtherCharInfo()
    {
        if (mOtherCharInfo == null)
        {
            mOtherCharInfo = new OtherCharInfo();
        }

        return mOtherCharInfo;
    }

    #region Accessor

    /// <summary>
    /// Like most char_base accessors below, returns an empty string, 0 or NoSex when there is no
    /// stored response or it has no char_base.
    /// </summary>
    public string GetGuildName()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return string.Empty;
        }
        return mPBMsgCharInfo.char_base.guild_name;
    }

    public ESex GetSex()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return ESex.NoSex;
        }

        return (ESex)mPBMsgCharInfo.char_base.sex;
    }

    public string GetHeadIcon()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return string.Empty;
        }
        return mPBMsgCharInfo.char_base.head_icon;
    }

    public string GetServerName()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return string.Empty;
        }
        // Server name comes from ServiceManager using the gateway id cast to int; GetServerId
        // returns the raw id.
        return Singleton<ServiceManager>.GetInstance().GetShortServerNameByGWID((int)mPBMsgCharInfo.char_base.gatewayid);
    }

    public uint GetServerId()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return 0;
        }
        return mPBMsgCharInfo.char_base.gatewayid;
    }

    /// <summary>
    /// Returns the same head_icon field as GetHeadIcon.
    /// </summary>
    public string GetCustomIcon()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return string.Empty;
        }

        return mPBMsgCharInfo.char_base.head_icon;
    }

    public int GetTeamMemberCount()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return 0;
        }

        return mPBMsgCharInfo.char_base.teamMemberCount;
    }

    /// <summary>
    /// Returns the VIP level as text, so a missing record gives an empty string while a real level
    /// 0 gives "0".
    /// </summary>
    public string GetVIP()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return string.Empty;
        }
        return mPBMsgCharInfo.char_base.vip_level.ToString();
    }

    public string GetName()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return string.Empty;
        }
        return mPBMsgCharInfo.char_base.char_name;
    }

    public string GetTitle()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return string.Empty;
        }

        // Title text comes from the title sheet found by title_sheet_id. An empty string is
        // returned when the sheet is missing, not a TitleSheet, or has no title info.
        TitleSheet sheet = Singleton<SheetManager>.GetInstance().GetSheetByID(mPBMsgCharInfo.char_base.title_sheet_id) as TitleSheet;
        if (sheet != null && sheet.GetTitleInfo() != null)
        {
            return sheet.GetTitleInfo().TitleName;
        }

        return string.Empty;
    }

    /// <summary>
    /// Reads the role from VisualPropB, not char_base, so only mPBMsgCharInfo is null-checked.
    /// After a pet response it still shows the role from the last non-pet response.
    /// </summary>
    public ERole GetRole()
    {
        if (mPBMsgCharInfo == null)
        {
            return ERole.unknown;
        }
        return (ERole)VisualPropB.Role;
    }

    public int GetLevel()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return 0;
        }

        return mPBMsgCharInfo.char_base.level;
    }

    public int GetCamp()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return 0;
        }
        return mPBMsgCharInfo.char_base.camp;
    }

    /// <summary>
    /// Camps 1 to 4 map to string keys "SSCamp1" to "SSCamp4". Everything else, including 0 and no
    /// data, maps to "Non". For example, camp 3 gives "SSCamp3" and camp 7 is reset to 0 and gives
    /// "Non".
    /// </summary>
    public string GetCampInfo()
    {
        int camp = GetCamp();
        if (camp <= 0 || camp >= 5)
        {
            camp = 0;
        }

        string key = camp == 0 ? "Non" : "SSCamp" + camp.ToString();
        return T3StringManager.StringManagerParser.instance().GetStaticStringVal(key);
    }

    public uint GetUserID()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return 0;
        }

        return mPBMsgCharInfo.char_base.user_id;
    }

    public ulong GetCharacterId()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return 0;
        }

        return mPBMsgCharInfo.char_base.char_id;
    }

    public int GetJustice()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return 0;
        }

        return mPBMsgCharInfo.char_base.justice;
    }

    public int GetEvil()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return 0;
        }

        return mPBMsgCharInfo.char_base.evil;
    }

    public string GetPaterName()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return string.Empty;
        }
        return mPBMsgCharInfo.char_base.partner_name;
    }

    public PBMsgCharProperty GetPBMsgCharProperty()
    {
        if (mPBMsgCharInfo == null)
        {
            return null;
        }

        return mPBMsgCharInfo.prop_info;
    }

    public PBPetInfo GetPBPetInfo()
    {
        if (mPBMsgCharInfo == null)
        {
            return null;
        }

        return mPBMsgCharInfo.pet_info;
    }

    public PBCharPetGuardInfo GetGuardPetInfo()
    {
        if (mPBMsgCharInfo == null)
        {
            return null;
        }
        return mPBMsgCharInfo.guard_pet_info as PBCharPetGuardInfo;
    }

    /// <summary>
    /// Maps a CharPropertyType to one field of the stored prop_info. The value starts at 0, so
    /// cases without an assignment, types not listed, and a missing prop_info all return 0, just
    /// like a real zero.
    /// </summary>
    public uint GetPropertyValue(CharPropertyType type)
    {
        PBMsgCharProperty proInfo = GetPBMsgCharProperty();
        uint value = 0;

        if (proInfo == null)
        {
            return value;
        }

        switch (type)
        {
            case CharPropertyType.CPT_CurHP:
                value = proInfo.CurHP;
                break;
            case CharPropertyType.CPT_CurMP:
                value = proInfo.CurMP;
                break;
            case CharPropertyType.CPT_CurAP:
                value = proInfo.CurAP;
                break;
            // Level is not mapped here and returns 0; GetLevel reads it from char_base.
            case CharPropertyType.CPT_Level:
                break;
            case CharPropertyType.CPT_Con:
                value = proInfo.Con;
                break;
            case CharPropertyType.CPT_Wis:
                value = proInfo.Wis;
                break;
            case CharPropertyType.CPT_Str:
                value = proInfo.Str;
                break;
            case CharPropertyType.CPT_Sta:
                value = proInfo.Sta;
                break;
            case CharPropertyType.CPT_Spr:
                value = proInfo.Spr;
                break;
            case CharPropertyType.CPT_MaxHP:
                value = proInfo.MaxHP;
                break;
            case CharPropertyType.CPT_MaxMP:
                value = proInfo.MaxMP;
                break;
            case CharPropertyType.CPT_MaxAP:
                value = proInfo.MaxAP;
                break;
            case CharPropertyType.CPT_PDefence:
                value = proInfo.PDefence;
                break;
            case CharPropertyType.CPT_MDefence:
                value = proInfo.MDefence;
                break;
            case CharPropertyType.CPT_PAttackMax:
                value = proInfo.PAttackMax;
                break;
            case CharPropertyType.CPT_PAttackMin:
                value = proInfo.PAttackMin;
                break;
            case CharPropertyType.CPT_MAttackMax:
                value = proInfo.MAttackMax;
                break;
            case CharPropertyType.CPT_MAttackMin:
                value = proInfo.MAttackMin;
                break;
            case CharPropertyType.CPT_PhyDodge:
                value = proInfo.PhyDodge;
                break;
            case CharPropertyType.CPT_MagDodge:
                value = proInfo.MagDodge;
                break;
            case CharPropertyType.CPT_PhyAccurate:
                value = proInfo.PhyAccurate;
                break;
            case CharPropertyType.CPT_MagAccurate:
                value = proInfo.MagAccurate;
                break;
            // Enum names and message field names differ from here on: PAPhyBonus reads PhyBonus,
            // PABreak reads BreakValue, PAParry reads Parry.
            case CharPropertyType.CPT_PAPhyBonus:
                value = proInfo.PhyBonus;
                break;
            case CharPropertyType.CPT_PAMagBonus:
                value = proInfo.MagBonus;
                break;
            case CharPropertyType.CPT_PABreak:
                value = proInfo.BreakValue;
                break;
            case CharPropertyType.CPT_PAParry:
                value = proInfo.Parry;
                break;
            case CharPropertyType.CPT_PALuckyScore:
                break;
            case CharPropertyType.CPT_PAHealInc:
                value = proInfo.HealInc;
                break;
            case CharPropertyType.CPT_PAPhyAttack:
                break;
            case CharPropertyType.CPT_PAMagAttack:
                break;
            // None of the Force* status cases are mapped, so they all return 0.
            case CharPropertyType.CPT_ForceDazed:
                break;
            case CharPropertyType.CPT_ForceSleep:
                break;
            case CharPropertyType.CPT_ForceChaos:
                break;
            case CharPropertyType.CPT_ForceSlient:
                break;
            case CharPropertyType.CPT_ForceBound:
                break;
            case CharPropertyType.CPT_ForceFasten:
                break;
            case CharPropertyType.CPT_ForceFox:
                break;
            case CharPropertyType.CPT_ForcePetrify:
                break;
            // Status resistance reads the matching ReduceXTime field. Only dazed (vertigo), chaos
            // (confusion), silent and fasten are mapped; sleep, bound, fox and petrify stay 0.
            case CharPropertyType.CPT_ResistantDazed:
                value = proInfo.ReduceVertigoTime;
                break;
            case CharPropertyType.CPT_ResistantSleep:
                break;
            case CharPropertyType.CPT_ResistantChaos:
                value = proInfo.ReduceConfusionTime;
                break;
            case CharPropertyType.CPT_ResistantSlient:
                value = proInfo.ReduceSilentTime;
                break;
            case CharPropertyType.CPT_ResistantBound:
                break;
            case CharPropertyType.CPT_ResistantFasten:
                value = proInfo.ReduceFastenTime;
                break;
            case CharPropertyType.CPT_ResistantFox:
                break;
            case CharPropertyType.CPT_ResistantPetrify:
                break;
            case CharPropertyType.CPT_ResistantIce:
                value = proInfo.ResistantIce;
                break;
            case CharPropertyType.CPT_ResistantPoison:
                value = proInfo.ResistantPoison;
                break;
            case CharPropertyType.CPT_ResistantElect:
                value = proInfo.ResistantElect;
                break;
            case CharPropertyType.CPT_ResistantFire:
                value = proInfo.ResistantFire;
                break;
            case CharPropertyType.CPT_ResistantWind:
                value = proInfo.ResistantWind;
                break;
            case CharPropertyType.CPT_ResistantLight:
                break;
            case CharPropertyType.CPT_ResistantFancy:
                break;
            case CharPropertyType.CPT_ResistantSoil:
                value = proInfo.ResistantSoil;
                break;
            // Physical and magic resistance read the critical-resistance fields
            // ResistantPhyCritical and ResistantMagCritical.
            case CharPropertyType.CPT_ResistantPhy:
                value = proInfo.ResistantPhyCritical;
                break;
            case CharPropertyType.CPT_ResistantMagic:
                value = proInfo.ResistantMagCritical;
                break;
            // Ignore* status cases read IgnoreReduceXTime, while the element Ignore* cases below
            // read AtkXIgnore. The two groups come from different message fields.
            case CharPropertyType.CPT_IgnoreDazed:
                value = proInfo.IgnoreReduceVertigoTime;
                break;
            case CharPropertyType.CPT_IgnoreSleep:
                break;
            case CharPropertyType.CPT_IgnoreChaos:
                value = proInfo.IgnoreReduceConfusionTime;
                break;
            case CharPropertyType.CPT_IgnoreSlient:
                value = proInfo.IgnoreReduceSilentTime;
                break;
            case CharPropertyType.CPT_IgnoreBound:
                break;
            case CharPropertyType.CPT_IgnoreFasten:
                value = proInfo.IgnoreReduceFastenTime;
                break;
            case CharPropertyType.CPT_IgnoreFox:
                break;
            case CharPropertyType.CPT_IgnorePetrify:
                break;
            case CharPropertyType.CPT_IgnoreIce:
                value = proInfo.AtkIceIgnore;
                break;
            case CharPropertyType.CPT_IgnorePoison:
                value = proInfo.AtkPoisonIgnore;
                break;
            case CharPropertyType.CPT_IgnoreElect:
                value = proInfo.AtkElectricityIgnore;
                break;
            case CharPropertyType.CPT_IgnoreFire:
                value = proInfo.AtkFireIgnore;
                break;
            case CharPropertyType.CPT_IgnoreWind:
                value = proInfo.AtkWindIgnore;
                break;
            case CharPropertyType.CPT_IgnoreLight:
                value = proInfo.AtkLightIgnore;
                break;
            case CharPropertyType.CPT_IgnoreFancy:
                value = proInfo.AtkFancyIgnore;
                break;
            case CharPropertyType.CPT_IgnoreSoil:
                value = proInfo.AtkSoilIgnore;
                break;
            // Fend* cases read the AddXTime fields, again only for vertigo, confusion, silent and
            // fasten.
            case CharPropertyType.CPT_FendDazed:
                value = proInfo.AddVertigoTime;
                break;
            case CharPropertyType.CPT_FendSleep:
                break;
            case CharPropertyType.CPT_FendChaos:
                value = proInfo.AddConfusionTime;
                break;
            case CharPropertyType.CPT_FendSlient:
                value = proInfo.AddSilentTime;
                break;
            case CharPropertyType.CPT_FendBound:
                break;
            case CharPropertyType.CPT_FendFasten:
                value = proInfo.AddFastenTime;
                break;
            case CharPropertyType.CPT_FendFox:
                break;
            case CharPropertyType.CPT_FendPetrify:
                break;
            case CharPropertyType.CPT_AtkIce:
                value = proInfo.AtkIce;
                break;
            case CharPropertyType.CPT_AtkPoison:
                value = proInfo.AtkPoison;
                break;
            case CharPropertyType.CPT_AtkElectricity:
                value = proInfo.AtkElectricity;
                break;
            case CharPropertyType.CPT_AtkFire:
                value = proInfo.AtkFire;
                break;
            case CharPropertyType.CPT_AtkWind:
                value = proInfo.AtkWind;
                break;
            case CharPropertyType.CPT_AtkLight:
                value = proInfo.AtkLight;
                break;
            case CharPropertyType.CPT_AtkFancy:
                value = proInfo.AtkFancy;
                break;
            case CharPropertyType.CPT_AtkSoil:
                value = proInfo.AtkSoil;
                break;
            // The aggregate and L1 to L4 types have no source field here and return 0.
            case CharPropertyType.CPT_DefAll:
                break;
            case CharPropertyType.CPT_CharAll:
                break;
            case CharPropertyType.CPT_L1:
                break;
            case CharPropertyType.CPT_L2:
                break;
            case CharPropertyType.CPT_L3:
                break;
            case CharPropertyType.CPT_L4:
                break;
            // Chance values: each control effect has a base, a reduce and an ignore-reduce field,
            // mapped one to one.
            case CharPropertyType.CPT_AddVertigoPro:
                value = proInfo.VertigoPro;
                break;
            case CharPropertyType.CPT_AddReduceVertigoPro:
                value = proInfo.ReduceVertigoPro;
                break;
            case CharPropertyType.CPT_AddIgnoreReduceVertigoPro:
                value = proInfo.IgnoreReduceVertigoPro;
                break;
            case CharPropertyType.CPT_AddConfusionPro:
                value = proInfo.ConfusionPro;
                break;
            case CharPropertyType.CPT_AddReduceConfusionPro:
                value = proInfo.ReduceConfusionPro;
                break;
            case CharPropertyType.CPT_AddIgnoreReduceConfusionPro:
                value = proInfo.IgnoreReduceConfusionPro;
                break;
            case CharPropertyType.CPT_AddSilentPro:
                value = proInfo.SilentPro;
                break;
            case CharPropertyType.CPT_AddReduceSilentPro:
                value = proInfo.ReduceSilentPro;
                break;
            case CharPropertyType.CPT_AddIgnoreReduceSilentPro:
                value = proInfo.IgnoreReduceSilentPro;
                break;
            case CharPropertyType.CPT_AddFastenPro:
                value = proInfo.FastenPro;
                break;
            case CharPropertyType.CPT_AddReduceFastenPro:
                value = proInfo.ReduceFastenPro;
                break;
            case CharPropertyType.CPT_AddIgnoreReduceFastenPro:
                value = proInfo.IgnoreReduceFastenPro;
                break;
        }

        return value;
    }

    /// <summary>
    /// The as-cast gives null when the stored collection is not a List&lt;int&gt;, the same result
    /// as when no properties were sent.
    /// </summary>
    public List<int> GetCharacterAttribute()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.prop_info == null)
        {
            return null;
        }

        return mPBMsgCharInfo.prop_info.character_attribute as List<int>;
    }

    public List<int> GetCharacterScores()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.prop_info == null)
        {
            return null;
        }
        return mPBMsgCharInfo.prop_info.character_scores as List<int>;
    }


    /// <summary>
    /// Battle score comes from char_base, unlike the list accessors around it, which read
    /// prop_info.
    /// </summary>
    public int GetBattleScore()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.char_base == null)
        {
            return 0;
        }

        return mPBMsgCharInfo.char_base.battle_score;
    }

    public List<int> GetCharacterBattlePro()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.prop_info == null)
        {
            return null;
        }

        return mPBMsgCharInfo.prop_info.character_battle_pro as List<int>;
    }

    public List<int> GetCharacterSpecialFroce()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.prop_info == null)
        {
            return null;
        }

        return mPBMsgCharInfo.prop_info.character_special_froce as List<int>;
    }

    public List<int> GetCharacterSpecialFend()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.prop_info == null)
        {
            return null;
        }

        return mPBMsgCharInfo.prop_info.character_special_fend as List<int>;
    }

    /// <summary>
    /// Linear search of gem_info for the first entry matching both type and index; null entries are
    /// skipped and no match returns null.
    /// </summary>
    public PBGemState GetGem(uint type, uint index)
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.gem_info == null)
        {
            return null;
        }

        for (int i = 0; i < mPBMsgCharInfo.gem_info.Count; i++)
        {
            // A direct cast is used here, unlike the as-casts elsewhere, so an entry of another
            // type throws instead of being skipped.
            PBGemState gemInfo = (PBGemState)mPBMsgCharInfo.gem_info[i];
            if (gemInfo == null)
            {
                continue;
            }

            if (type == gemInfo.gem_type && index == gemInfo.gem_index)
            {
                return gemInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first item in gameItemList whose sheet item type belongs to the slot's set. Left
    /// and right wrists and fingers share a set, so with two rings both GemSlotFingerL and
    /// GemSlotFingerR return the first ring in the list.
    /// </summary>
    public GameItemEx GetEquip(TGemSlotType equipSlotType)
    {
        if (gameItemList == null)
        {
            return null;
        }
        for (int i = 0; i < gameItemList.Count; i++)
        {
            // Every item's sheet is read before the slot is matched, so each GameItemEx must have
            // loaded a sheet.
            TItemType itemType = gameItemList[i].GetItemSheet().m_ItemType;
            switch (equipSlotType)
            {
                case TGemSlotType.GemSlotWeapon:
                    if (itemType == TItemType.BeginTotalEquip || itemType == TItemType.Bow || itemType == TItemType.Staff || itemType == TItemType.Pestle || itemType == TItemType.NewAddBeginTotleEquip)
                    {
                        return gameItemList[i];
                    }
                    break;
                case TGemSlotType.GemSlotHead:
                    if (itemType == TItemType.BeginArmor || itemType == TItemType.MiHel || itemType == TItemType.HeHel)
                    {
                        return gameItemList[i];
                    }
                    break;
                // The shield slot also accepts a Cuff item; whichever comes first in the list
                // wins.
                case TGemSlotType.GemSlotShield:
                    if (itemType == TItemType.Shield)
                    {
                        return gameItemList[i];
                    }
                    else if (itemType == TItemType.Cuff)
                    {
                        return gameItemList[i];
                    }
                    break;
                case TGemSlotType.GemSlotNecklace:
                    if (itemType == TItemType.BeginPendant)
                    {
                        return gameItemList[i];
                    }
                    break;
                case TGemSlotType.GemSlotChest:
                    if (itemType == TItemType.LtArm || itemType == TItemType.MiArm || itemType == TItemType.HeArm)
                    {
                        return gameItemList[i];
                    }
                    break;
                case TGemSlotType.GemSlotArms:
                    if (itemType == TItemType.Glove)
                    {
                        return gameItemList[i];
                    }
                    break;
                case TGemSlotType.GemSlotWristL:
                case TGemSlotType.GemSlotWristR:
                    if (itemType == TItemType.Bracelet)
                    {
                        return gameItemList[i];
                    }
                    break;
                case TGemSlotType.GemSlotFingerL:
                case TGemSlotType.GemSlotFingerR:
                    if (itemType == TItemType.Ring)
                    {
                        return gameItemList[i];
                    }
                    break;
                case TGemSlotType.GemSlotLegs:
                    if (itemType == TItemType.Belt)
                    {
                        return gameItemList[i];
                    }
                    break;
                case TGemSlotType.GemSlotFeet:
                    if (itemType == TItemType.Boots)
                    {
                        return gameItemList[i];
                    }
                    break;
            }
        }
        return null;
    }
    #endregion
    #region 角色装备

    /// <summary>
    /// 设置角色装备
    /// </summary>
    public void SetEquip()
    {
        // Reads mPBMsgCharInfo without a null test, so it must only run after a response is
        // stored, as Serial does. With no item_list it returns early and keeps the previous
        // equipment.
        if (mPBMsgCharInfo.item_list == null)
        {
            return;
        }
        if (gameItemList == null)
        {
            gameItemList = new List<GameItemEx>();
        }
        else
        {
            gameItemList.Clear();
        }
        for (int i = 0; i < mPBMsgCharInfo.item_list.Count; i++)
        {
            if (mPBMsgCharInfo.item_list[i] == null)
            {
                continue;
            }
            // Each non-null message item is wrapped in a new GameItemEx through LoadFromPB; list
            // order follows the message.
            GameItemEx item = new GameItemEx();
            item.LoadFromPB(mPBMsgCharInfo.item_list[i]);
            gameItemList.Add(item);
        }
    }

    #endregion
    #region 坐骑
    /// <summary>
    /// Copies mount_info into the reused MountUnit. A response without a mount sets the unit to
    /// null, which GetMountInfo later reports as no mount.
    /// </summary>
    void SetMountInfo()
    {
        if (mPBMsgCharInfo == null)
        {
            return;
        }

        PBMsgMount msgMount = mPBMsgCharInfo.mount_info;
        if (msgMount == null)
        {
            m_OtherMountUnit = null;
            return;
        }

        if (m_OtherMountUnit == null)
        {
            m_OtherMountUnit = new MountUnit();
        }

        m_OtherMountUnit.m_MsgMount = msgMount;

        m_OtherMountUnit.m_sheetId = msgMount.sheet_id;
        m_OtherMountUnit.m_level = msgMount.level;
        m_OtherMountUnit.m_exp = msgMount.exp;
        m_OtherMountUnit.m_ShowIndex = msgMount.show_idx;
        m_OtherMountUnit.m_BattleScore = msgMount.battle_score;
        // The message has one battle score, and it is copied into both score fields of the unit.
        m_OtherMountUnit.m_MountBattleScore = msgMount.battle_score;

        // The class-up and level-up sheets are looked up only when the mount sheet is found,
        // because their table names come from that sheet.
        m_OtherMountUnit.m_Sheet = Singleton<SheetManager>.GetInstance().GetMountSheet(m_OtherMountUnit.m_sheetId);
        if (m_OtherMountUnit.m_Sheet != null)
        {
            m_OtherMountUnit.m_classUpTableName = m_OtherMountUnit.m_Sheet.classUpTable;
            m_OtherMountUnit.m_ClassUpSheet = Singleton<SheetManager>.GetInstance().GetMountClassUpSheet(m_OtherMountUnit.m_classUpTableName);
            m_OtherMountUnit.m_LevelpUpSheet = Singleton<SheetManager>.GetInstance().GetMountLevelUpSheet(m_OtherMountUnit.m_Sheet.levelUpTable);            
        }

        // When rune_slot is present, the rune list is cleared and rebuilt. Runes that
        // GenerateRuneUnit cannot build are skipped, so the list can be shorter than rune_item.
        PBMsgRuneSlot msgRuneSlot = msgMount.rune_slot;
        if (msgRuneSlot != null)
        {
            m_OtherMountUnit.m_MaxCanEquipRuneCnt = (int)msgRuneSlot.open_slot_num;
            m_OtherMountUnit.m_CurLotterySlotId = (int)msgRuneSlot.cur_lottery_id;
            m_OtherMountUnit.m_RuneList.Clear();
            for (int i = 0; i < msgRuneSlot.rune_item.Count; ++i)
            {
                PBMsgRuneItem item = msgRuneSlot.rune_item[i];
                PBMsgItem msgItem = msgRuneSlot.rune_item[i].item as PBMsgItem;

                RuneUnit runeUnit = MountManager.GenerateRuneUnit(msgItem, (int)item.rune_index);
                if (runeUnit == null)
                {
                    continue;
                }

                m_OtherMountUnit.m_RuneList.Add(runeUnit);
            }
        }
    }

    /// <summary>
    /// If no unit is cached, it tries to rebuild one from the stored message. It still returns null
    /// when that message has no mount.
    /// </summary>
    public MountUnit GetMountInfo()
    {
        if (m_OtherMountUnit == null)
        {
            SetMountInfo();
        }

        return m_OtherMountUnit;
    }

    /// <summary>
    /// Delegates to the cached mount; null when there is none.
    /// </summary>
    public DfnMountLevelUpInfo GetCurLevelDfn()
    {
        if (m_OtherMountUnit == null)
        {
            return null;
        }

        return m_OtherMountUnit.GetCurLevelDfn();
    }

    /// <summary>
    /// Searches the raw message items, not gameItemList, for the first one whose slot_info.slot
    /// equals the given slot. Items without slot info are skipped, and null is returned when
    /// nothing matches.
    /// </summary>
    public PBMsgItem GetMsgItemBySlot(int slot)
    {
        PBMsgItem result = null;
        List<PBMsgItem> list = GetEquipList();
        if (list != null)
        {
            PBMsgItem item = null;
            for (int i = 0, count = list.Count; i < count; i++)
            {
                item = list[i];
                if (item == null || item.slot_info == null)
                {
                    continue;
                }

                if (item.slot_info.slot == slot)
                {
                    return item;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the item_list of the stored response, or null when none is stored.
    /// </summary>
    public List<PBMsgItem> GetEquipList()
    {
        if (mPBMsgCharInfo == null)
        {
            return null;
        }

        return mPBMsgCharInfo.item_list;
    }
    #endregion
    #region XinFa
    /// <summary>
    /// Rebuilds the grouping from scratch on each call. For example, items a1 and a2 of type A and
    /// b1 of type B give A→[a1, a2] and B→[b1]. Items equal by Contains within a type are added
    /// once.
    /// </summary>
    void SetXinFaInfo()
    {
        if (mPlayerXinFaInfo == null)
        {
            mPlayerXinFaInfo = new Dictionary<Common.XinFaType, List<XinFaData>>();
        }
        mPlayerXinFaInfo.Clear();

        if (mPBMsgCharInfo == null || mPBMsgCharInfo.xinfa_info == null ||
                mPBMsgCharInfo.xinfa_info.item_list == null)
        {
            return;
        }

        for (int i = 0; i < mPBMsgCharInfo.xinfa_info.item_list.Count; i++)
        {
            PBXinfaItem msgItem = mPBMsgCharInfo.xinfa_info.item_list[i] as PBXinfaItem;
            if (msgItem == null)
            {
                continue;
            }

            // Converts each message item through XinFaManager; items it cannot convert (null) are
            // skipped.
            XinFaData xinfaData = Singleton<XinFaManager>.GetInstance().ExchangeDataFromPB(msgItem, null);
            if (xinfaData == null)
            {
                continue;
            }

            if (mPlayerXinFaInfo.ContainsKey(xinfaData.m_Type))
            {
                List<XinFaData> xinfaList = mPlayerXinFaInfo[xinfaData.m_Type];
                if (xinfaList != null && !xinfaList.Contains(xinfaData))
                {
                    xinfaList.Add(xinfaData);
                }
            }
            else
            {
                List<XinFaData> xinfaList = new List<XinFaData>();
                xinfaList.Add(xinfaData);
                mPlayerXinFaInfo.Add(xinfaData.m_Type, xinfaList);
            }
        }
    }

    /// <summary>
    /// Returns null for a type with no entries rather than an empty list, so callers must check.
    /// </summary>
    public List<XinFaData> GetXinFaList(Common.XinFaType type)
    {
        if (mPlayerXinFaInfo == null)
        {
            return null;
        }
        if (!mPlayerXinFaInfo.ContainsKey(type))
        {
            return null;
        }

        return mPlayerXinFaInfo[type];
    }

    /// <summary>
    /// Total XinFa score as sent by the server, not a sum of the cached entries.
    /// </summary>
    public uint GetXinFaBattleScore()
    {
        if (mPBMsgCharInfo == null || mPBMsgCharInfo.xinfa_info == null)
        {
            return 0;
        }
        return mPBMsgCharInfo.xinfa_info.total_battle_score;
    }

    
    #endregion

    #region Character
    /// <summary>
    /// Removes the preview entity and the AvatarManager game object; safe to call when no preview
    /// exists.
    /// </summary>
    public void ClearCharacter()
    {
        if (mPlayerEntity != null)
        {
            mPlayerEntity.OnRemoveOldEntity();
            mPlayerEntity = null;
        }

        Singleton<AvatarManager>.GetInstance().RemoveGameObject();
    }

    /// <summary>
    /// Builds a preview model. The body sheet comes from the local GameClient's selected character,
    /// while the appearance comes from the unions that Serial filled, so a response must already be
    /// processed.
    /// </summary>
    public void OnCharacterGenerateEx(UISlicedSprite avatarSprite)
    {
        if (avatarSprite == null)
        {
            return;
        }
        mAvatarSprite = avatarSprite;

        // ClearCharacter leaves mPlayerEntity null, so the check below always creates a fresh
        // entity.
        ClearCharacter();

        CharSummary charsum = Singleton<GameClient>.GetInstance().GetSelectChar();
        if (charsum == null)
        {
            return;
        }

        if (mPlayerEntity == null)
        {
            mPlayerEntity = new PlayerEntity();
        }

        CharacterSheet charSheet = Singleton<SheetManager>.GetInstance().GetSheetByID(charsum.SheetID) as CharacterSheet;
        if (charSheet == null)
        {
            return;
        }

        // The entity is built with lighting loading off and in normal mode before its spawn data
        // is read.
        mPlayerEntity.LoadLight = false;
        mPlayerEntity.BuildEntity((byte)254, charSheet as EntitySheet);
        mPlayerEntity.SetMode(MBEHAV.EMode.NORMAL);
        PlayerSpawn p = mPlayerEntity.EntitySpawn as PlayerSpawn;
        if (p == null)
        {
            return;
        }

        // The completion callback is registered before the visual properties are applied, and
        // UpdateUserStatusEx unregisters it later.
        p.RegisterLoadCompleteEvent(OnPlayerSpawnCompleteEx);

        // Applies the three stored visual words to the new entity in A, B, C order.
        mPlayerEntity.UpdateVisualPropertyVpa(0, (long)VisualPropA.VProperty64, (long)0);
        mPlayerEntity.UpdateVisualPropertyVpb(0, (long)VisualPropB.VProperty64, (long)0);
        mPlayerEntity.UpdateVisualPropertyVpc(0, (long)VisualPropC.VProperty64, (long)0);


        // Records role and sex from the same unions for other UI to read.
        m_Role = (ERole)VisualPropB.Role;
        m_Sex = (ESex)VisualPropC.Sex;
    }

    /// <summary>
    /// Runs when spawn loading finishes. It first lets UpdateUserStatusEx finish creation, then
    /// activates the entity, resets its rotation, and hands the object to AvatarManager on the
    /// "User" layer. The preview is drawn into the sprite saved in OnCharacterGenerateEx.
    /// </summary>
    void OnPlayerSpawnCompleteEx(int result)
    {
        UpdateUserStatusEx();
        if (mPlayerEntity == null)
        {
            return;
        }
        mPlayerEntity.SetActive(true);

        GameObject finalobj = mPlayerEntity.GetInstance().InstanceObject;
        if (finalobj == null)
        {
            return;
        }

        finalobj.transform.localRotation = Quaternion.identity;

        Singleton<AvatarManager>.GetInstance().InitAvatarObj(finalobj, LayerMask.NameToLayer("User"), CharacterLight.CharacterType.Player);
        Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(mAvatarSprite);
    }
    /// <summary>
    /// Finishes character creation only when no instance object exists yet and the spawn status is
    /// READY; it unregisters the callback first so completion is not handled twice.
    /// </summary>
    void UpdateUserStatusEx()
    {
        if (mPlayerEntity == null)
        {
            return;
        }

        if (mPlayerEntity.GetInstance() == null || mPlayerEntity.GetInstance().InstanceObject == null)
        {
            if (mPlayerEntity.EntitySpawn.Status == SpawnData.SpawnStatus.READY)
            {
                mPlayerEntity.EntitySpawn.UnRegisterLoadCompleteEvent(OnPlayerSpawnCompleteEx);
                mPlayerEntity.OnCharacterCreated();
            }
        }
    }
    #endregion

    #region GemInfo

    /// <summary>
    /// First gem-cutting entry whose gem_type matches, skipping null entries; null if none match.
    /// </summary>
    public PBGemcuttingInfo GetGemInfo(int type)
    {
        if (mGemCuttingInfoList == null)
        {
            return null;
        }

        for (int i = 0; i < mGemCuttingInfoList.Count; i++)
        {
            if (mGemCuttingInfoList[i] == null)
            {
                continue;
            }
            if (mGemCuttingInfoList[i].gem_type == type)
            {
                return mGemCuttingInfoList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Uses only the first buff of the first matching entry that has one. Entries with no usable
    /// buff are skipped, so a later entry of the same type can still match; 0 means not found.
    /// </summary>
    public int GetGemPower(int type)
    {
        if (mGemCuttingInfoList == null || mGemCuttingInfoList.Count == 0)
        {
            return 0;
        }

        for (int i = 0; i < mGemCuttingInfoList.Count; i++)
        {
            if (mGemCuttingInfoList[i] == null || mGemCuttingInfoList[i].buff_info == null
                 || mGemCuttingInfoList[i].buff_info.Count == 0 || mGemCuttingInfoList[i].buff_info[0] == null)
            {
                continue;
            }
            if (mGemCuttingInfoList[i].gem_type == type)
            {
                return mGemCuttingInfoList[i].buff_info[0].battale_score;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same search as GetGemPower, but returns the first buff's buff_value.
    /// </summary>
    public uint GetGemBuffValue(int type)
    {
        if (mGemCuttingInfoList == null || mGemCuttingInfoList.Count == 0)
        {
            return 0;
        }

        for (int i = 0; i < mGemCuttingInfoList.Count; i++)
        {
            if (mGemCuttingInfoList[i] == null || mGemCuttingInfoList[i].buff_info == null
                 || mGemCuttingInfoList[i].buff_info.Count == 0 || mGemCuttingInfoList[i].buff_info[0] == null)
            {
                continue;
            }
            if (mGemCuttingInfoList[i].gem_type == type)
            {
                return mGemCuttingInfoList[i].buff_info[0].buff_value;
            }
        }
        return 0;
    }

    /// <summary>
    /// Builds one display string per entry whose first buff has a non-zero value. Returns null when
    /// the list is empty, but an empty list when no entry qualifies.
    /// </summary>
    public List<string> GetOtherGemAttList()
    {
        if (mGemCuttingInfoList == null || mGemCuttingInfoList.Count == 0)
        {
            return null;
        }

        List<string> attList = new List<string>();
        string attStr = string.Empty;
        for (int i = 0, count = mGemCuttingInfoList.Count; i < count; i++)
        {
            if (mGemCuttingInfoList[i] == null || mGemCuttingInfoList[i].buff_info == null
                 || mGemCuttingInfoList[i].buff_info.Count == 0 || mGemCuttingInfoList[i].buff_info[0].buff_value == 0)
            {
                continue;
            }
            // Each line joins the attribute name for the buff type with the formatted value and
            // addition from GemSlotManager.
            attStr = Singleton<GemSlotManager>.GetInstance().GetGemAttStr((TGemType)mGemCuttingInfoList[i].buff_info[0].buff_type) +
                    Singleton<GemSlotManager>.GetInstance().GetGemAddInfoNum(mGemCuttingInfoList[i].buff_info[0].buff_value, mGemCuttingInfoList[i].buff_info[0].buff_addition);
            attList.Add(attStr);
        }

        return attList;
    }
    #endregion

    #region 魔法书
    /// <summary>
    /// Magic pets of the viewed player; after a non-pet response it holds the message's
    /// magic_pet_list, or an empty list if none was sent.
    /// </summary>
    public List<PBMagicPetItem> mOtherMagicPetList = null;
    /// <summary>
    /// Empties the current list first, so a response without magic_pet_info leaves no old entries
    /// behind.
    /// </summary>
    void SetMagicPetInfo()
    {
        if (mOtherMagicPetList == null)
        {
            mOtherMagicPetList = new List<PBMagicPetItem>();
        }
        mOtherMagicPetList.Clear();

        if (mPBMsgCharInfo == null || mPBMsgCharInfo.magic_pet_info == null)
        {
            return;
        }
        mOtherMagicPetList = mPBMsgCharInfo.magic_pet_info.magic_pet_list;
    }

    /// <summary>
    /// Index lookup that returns null for a negative index, an index past the end, or no list.
    /// </summary>
    public PBMagicPetItem GetMagicInfoByIndex(int index)
    {
        if (mOtherMagicPetList == null)
        {
            return null;
        }
        if (index >= 0 && index < mOtherMagicPetList.Count)
        {
            return mOtherMagicPetList[index];
        }
        return null;
    }

    #endregion
}
