/*
 * Fills the tooltip panel's skill section and its role-based avatar preview, and defines a
 * reusable tooltip action button and a small value holder. The skill methods copy the name, damage
 * type, cooldown and effect text from skill config into labels, while keeping the level and MP
 * rows hidden. Each SetAvatarInfo overload resolves an item sheet, stores its role requirement
 * list in the shared reqList field, shows one button per listed role and picks a starting role.
 * SetAvatar then builds the preview for that role from whatever mShowTipsType says mHandleParam or
 * mItemList holds, and ChangeRoleBtnState highlights the matching button. Role button clicks
 * return through OnClickRoleBtn into SetAvatar by index, and TipButton binds a GameObject's label,
 * optional particle effect and click to a slot-number callback.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UICommon;
using ZentaRix;
using Common;
using INVENTORY;
using FenteDex;
using T3Sheets;
using T3StringManager;
using Exchange;
using MiniJSON;
using MountHorseRaceScore;
using ActivityConfigurationSheet;
using IBG.CommonSDK;
using Combat;
using BattleModule;
using SwordOfTheSea;
using Cheat;

public partial class UIToolTipPanel : GameUIPanelBase
{
	// 设置宠物技能图标 (适用于升级)
	void PlushPetSkill(BattleModule.SkillCfgData currData)
	{
		// Shows one skill's current level only; with a null config every label keeps its previous
		// text.
		if (currData == null)
		{
			return;
		}

		BattleModule.SkillCfgData data = null;
		data = currData;

		// data is the same object as currData, so this check only adds the m_UIInfoData guard that
		// all the label reads below need.
		if(data == null || data.m_UIInfoData == null)
		{
			return;
		}

		if (m_SkillName != null)
			m_SkillName.text = data.m_UIInfoData.m_sSkillName;
		
		// The level title and value are hidden, but the value is still formatted with the
		// "BuildLv" pattern, which receives m_nLevel as {0}.
		if (m_SkillLevelTitle != null)
			m_SkillLevelTitle.gameObject.SetActive(false);
		if (m_SkillLevel != null)
			m_SkillLevel.gameObject.SetActive(false);
		if (m_SkillLevel != null)
			m_SkillLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), data.m_nLevel);
		if (m_SkillType != null)
			m_SkillType.text = string.Format("{0}", data.m_UIInfoData.m_sHurtType);
		if (m_SkillTime != null)
		{
			// Cooldown comes only from the first skill unit: m_fCD of 12.5 gives "12.5" followed
			// by the localized "Second" text, and a missing unit gives the localized "Non" text.
			SkillUnitData unitData = data.GetSkillUnitDataByIndex(0);
			if (unitData != null)
				m_SkillTime.text = string.Format("{0}{1}", unitData.m_fCD, StringManagerParser.instance().GetStaticStringVal("Second"));
			else
				m_SkillTime.text = StringManagerParser.instance().GetStaticStringVal("Non");
		}
		// 不显示MP
		if (m_SkillMPTitle != null)
			m_SkillMPTitle.gameObject.SetActive(false);
		// MP is hidden but still filled from unit 0's m_nCostMp below.
		if (m_SkillMP != null)
			m_SkillMP.gameObject.SetActive(false);
		if (m_SkillMP != null)
		{
			SkillUnitData unitData = data.GetSkillUnitDataByIndex(0);
			if (unitData != null)
				m_SkillMP.text = unitData.m_nCostMp.ToString();
			else
				m_SkillMP.text = StringManagerParser.instance().GetStaticStringVal("Non");
		}
		// The description is the skill type text followed by the current effect, formatted with
		// the "SkillCurEffectPart1" pattern.
		StringBuilder strBuilder = new StringBuilder();
		strBuilder.Append(data.m_UIInfoData.m_sSkillTypeDes);

		// currData was checked at the top, so this branch always runs.
		if (currData != null)
		{
			string effectPart = StringManagerParser.instance().GetStaticStringVal("SkillCurEffectPart1");
			string str = string.Format(effectPart, currData.m_UIInfoData.m_sDescription);
			strBuilder.Append(str);
		}
		if (m_SkillDesc != null)
			m_SkillDesc.text = strBuilder.ToString();

		if (m_SkillUIItem != null)
			m_SkillUIItem.SetSkillUIInfo(data.m_UIInfoData, false);
	}

	// 设置宠物技能图标 (适用于升级)
	void PlushNextSkill(BattleModule.SkillCfgData currData, BattleModule.SkillCfgData nextData)
	{
		// Both configs are required; if either is null nothing on the panel changes, not even the
		// current-level part.
		if (currData == null || nextData == null)
		{
			return;
		}

        BattleModule.SkillCfgData data = null;
        data = currData;

		if (data == null || data.m_UIInfoData == null)
		{
			return;
		}

		// The name, level, type, cooldown, MP and icon all come from currData; nextData only adds
		// text to the description.
		if (m_SkillName != null)
			m_SkillName.text = data.m_UIInfoData.m_sSkillName;

		if (m_SkillLevelTitle != null)
			m_SkillLevelTitle.gameObject.SetActive(false);
		if (m_SkillLevel != null)
			m_SkillLevel.gameObject.SetActive(false);
		if (m_SkillLevel != null)
			m_SkillLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), data.m_nLevel);
		if (m_SkillType != null)
			m_SkillType.text = string.Format("{0}", data.m_UIInfoData.m_sHurtType);
		if (m_SkillTime != null)
		{
			SkillUnitData unitData = data.GetSkillUnitDataByIndex(0);
			if (unitData != null)
				m_SkillTime.text = string.Format("{0}{1}", unitData.m_fCD, StringManagerParser.instance().GetStaticStringVal("Second"));
			else
				m_SkillTime.text = StringManagerParser.instance().GetStaticStringVal("Non");
		}
		if (m_SkillMPTitle != null)
			m_SkillMPTitle.gameObject.SetActive(false);
		if (m_SkillMP != null)
			m_SkillMP.gameObject.SetActive(false);
		if (m_SkillMP != null)
		{
			SkillUnitData unitData = data.GetSkillUnitDataByIndex(0);
			if (unitData != null)
				m_SkillMP.text = unitData.m_nCostMp.ToString();
			else
				m_SkillMP.text = StringManagerParser.instance().GetStaticStringVal("Non");
		}
        StringBuilder strBuilder = new StringBuilder();
        strBuilder.Append(data.m_UIInfoData.m_sSkillTypeDes);

		if (currData != null)
		{
			// This uses the "SkillCurEffectPart" pattern, not the "SkillCurEffectPart1" pattern
			// used by PlushPetSkill, and then appends the next level's description through
			// "SkillNxtEffectPart".
			string effectPart = StringManagerParser.instance().GetStaticStringVal("SkillCurEffectPart");
			string str = string.Format(effectPart, currData.m_UIInfoData.m_sDescription);
			strBuilder.Append(str);
		}
		if (nextData != null)
		{
			string twoEffectPart = StringManagerParser.instance().GetStaticStringVal("SkillNxtEffectPart");
			string str = string.Format(twoEffectPart, nextData.m_UIInfoData.m_sDescription);
			strBuilder.Append(str);
		}
		if (m_SkillDesc != null)
			m_SkillDesc.text = strBuilder.ToString();

		if (m_SkillUIItem != null)
			m_SkillUIItem.SetSkillUIInfo(data.m_UIInfoData, false);
	}

    // 设置宠物技能图标 (适用于升级)
    void PlushPetSkill(BattleModule.SkillUIInfoDataForTips currData)
    {
        // Overload for tip-only skill data: it has no skill unit, so the cooldown is always the
        // "Non" text and the MP value is only hidden, never filled.
        if (currData == null || currData.m_UiInfo == null)
        {
            return;
        }

        if (m_SkillName != null)
            m_SkillName.text = currData.m_UiInfo.m_sSkillName;

        if (m_SkillLevelTitle != null)
            m_SkillLevelTitle.gameObject.SetActive(false);
        if (m_SkillLevel != null)
            m_SkillLevel.gameObject.SetActive(false);
        // The level comes from m_Level and is converted to a string before it is formatted.
        if (m_SkillLevel != null)
            m_SkillLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), currData.m_Level.ToString());
        if (m_SkillType != null)
            m_SkillType.text = string.Format("{0}", currData.m_UiInfo.m_sHurtType);
        if (m_SkillTime != null)
        {
            m_SkillTime.text = StringManagerParser.instance().GetStaticStringVal("Non");
        }
        // 不显示MP
        if (m_SkillMPTitle != null)
            m_SkillMPTitle.gameObject.SetActive(false);
        if (m_SkillMP != null)
            m_SkillMP.gameObject.SetActive(false);
        
        StringBuilder strBuilder = new StringBuilder();
        strBuilder.Append(currData.m_UiInfo.m_sSkillTypeDes);

        if (currData != null)
        {
            string effectPart = StringManagerParser.instance().GetStaticStringVal("SkillCurEffectPart1");
            string str = string.Format(effectPart, currData.m_UiInfo.m_sDescription);
            strBuilder.Append(str);
        }
        if (m_SkillDesc != null)
            m_SkillDesc.text = strBuilder.ToString();

        if (m_SkillUIItem != null)
            m_SkillUIItem.SetSkillUIInfo(currData.m_UiInfo, false);
    }
    
	/// <summary>
	/// Looks the item up in the player's inventory; a missing location, item or sheet leaves the
	/// role buttons as they were.
	/// </summary>
	void SetAvatarInfo(TInvLocation invLoc)
	{
		if (invLoc == null)
		{
			return;
		}

		GameItemSlot item = PlayerInvManager.GetInstance().GetItem(invLoc);

		if (item == null)
		{
			return;
		}

		ItemSheet sheet = item.GetSheet();
		if (sheet == null)
		{
			return;
		}

		// reqList is a field that ChangeRoleBtnState and OnClickRoleBtn read later, and it is
		// assigned before the button arrays are checked.
		reqList = sheet.GetRolReqList();
		if(reqList == null || reqList.Count == 0)
		{
			return;
		}

		if(m_RoleBtn == null || m_RoleName == null)
		{
			return;
		}

        // When the player's own role is in the list, the first-role fallback inside the loop is
        // skipped and the player's role is applied after the loop.
        bool bHasSetDefaultRole = false;
		UserEntity player = EntityManager.GetInstance().GetUserEntity();
		if(player != null && reqList.Contains(player.mPlayerRole))
		{
            bHasSetDefaultRole = true;
		}

		// i is declared outside the loop so the second loop hides the buttons from where the first
		// stopped: with 2 roles and 4 buttons, buttons 0 and 1 are shown and 2 and 3 are hidden.
		int i = 0;
		for(; i < reqList.Count; ++i)
		{
			// Roles beyond the shorter of the two arrays get no button.
			if(i >= m_RoleBtn.Length || i >= m_RoleName.Length)
			{
				break;
			}

			// A null slot is skipped but keeps its index, so button i always stands for
			// reqList[i].
			if(m_RoleBtn[i] == null || m_RoleName[i] == null)
			{
				continue;
			}

			NGUITools.SetActiveSelf(m_RoleBtn[i].gameObject, true);
			// The click is bound to OnClickRoleBtn with this index, which it uses to look up
			// reqList.
			EventDelegate.Set(m_RoleBtn[i].onClick, OnClickRoleBtn, i);
			// The role's enum name is used as the localization key.
			m_RoleName[i].text = StringManagerParser.instance().GetStaticStringVal(reqList[i].ToString());

            // The fallback applies only at index 0, so if button 0 or its label is null, no
            // default role is set here.
            if (!bHasSetDefaultRole && i == 0)
            {
                SetAvatar(reqList[i]);
            }
		}

		for(; i < m_RoleBtn.Length; ++i)
		{
			if(m_RoleBtn[i] != null)
			{
				NGUITools.SetActiveSelf(m_RoleBtn[i].gameObject, false);
			}
		}
		
		// SetAvatar returns at once if this role is already m_CurrentRole.
		if(player != null && reqList.Contains(player.mPlayerRole))
		{
			SetAvatar(player.mPlayerRole);
		}
	}

	/// <summary>
	/// Same flow for an item from a message; the sheet is found by slot_info.sheet_id, and a sheet
	/// that is not an ItemSheet casts to null and stops here.
	/// </summary>
	void SetAvatarInfo(PBMsgItem item)
	{
		if (item == null || item.slot_info == null)
		{
			return;
		}

		ItemSheet sheet = SheetManager.GetInstance().GetSheetByID(item.slot_info.sheet_id) as ItemSheet;
		if (sheet == null)
		{
			return;
		}

		reqList = sheet.GetRolReqList();
		if (reqList == null || reqList.Count == 0)
		{
			return;
		}

		if (m_RoleBtn == null || m_RoleName == null)
		{
			return;
		}

        bool bHasSetDefaultRole = false;
		UserEntity player = EntityManager.GetInstance().GetUserEntity();
		if (player != null && reqList.Contains(player.mPlayerRole))
		{
            bHasSetDefaultRole = true;
		}

		int i = 0;
		i = 0;
		for (; i < reqList.Count; ++i)
		{
			if (i >= m_RoleBtn.Length || i >= m_RoleName.Length)
			{
				break;
			}

			if (m_RoleBtn[i] == null || m_RoleName[i] == null)
			{
				continue;
			}

			NGUITools.SetActiveSelf(m_RoleBtn[i].gameObject, true);
			EventDelegate.Set(m_RoleBtn[i].onClick, OnClickRoleBtn, i);
			m_RoleName[i].text = StringManagerParser.instance().GetStaticStringVal(reqList[i].ToString());
			if (!bHasSetDefaultRole && i == 0)
			{
				SetAvatar(reqList[i]);
			}
		}

		for (; i < m_RoleBtn.Length; ++i)
		{
			if (m_RoleBtn[i] != null)
			{
				NGUITools.SetActiveSelf(m_RoleBtn[i].gameObject, false);
			}
		}

		if (player != null && reqList.Contains(player.mPlayerRole))
		{
			SetAvatar(player.mPlayerRole);
		}
	}

	/// <summary>
	/// Same flow, starting directly from a sheet.
	/// </summary>
	void SetAvatarInfo(ItemSheet sheet)
	{
		if (sheet == null)
		{
			return;
		}

		reqList = sheet.GetRolReqList();
		if (reqList == null || reqList.Count == 0)
		{
			return;
		}

		if (m_RoleBtn == null || m_RoleName == null)
		{
			return;
		}

        bool bHasSetDefaultRole = false;
		UserEntity player = EntityManager.GetInstance().GetUserEntity();
		if (player != null && reqList.Contains(player.mPlayerRole))
		{
            bHasSetDefaultRole = true;
		}

		int i = 0;
		for (; i < reqList.Count; ++i)
		{
			if (i >= m_RoleBtn.Length || i >= m_RoleName.Length)
			{
				break;
			}

			if (m_RoleBtn[i] == null || m_RoleName[i] == null)
			{
				continue;
			}

			NGUITools.SetActiveSelf(m_RoleBtn[i].gameObject, true);
			EventDelegate.Set(m_RoleBtn[i].onClick, OnClickRoleBtn, i);
			m_RoleName[i].text = StringManagerParser.instance().GetStaticStringVal(reqList[i].ToString());
			if (!bHasSetDefaultRole && i == 0)
			{
				SetAvatar(reqList[i]);
			}
		}

		for (; i < m_RoleBtn.Length; ++i)
		{
			if (m_RoleBtn[i] != null)
			{
				NGUITools.SetActiveSelf(m_RoleBtn[i].gameObject, false);
			}
		}

		if (player != null && reqList.Contains(player.mPlayerRole))
		{
			SetAvatar(player.mPlayerRole);
		}
	}

    // 设置捏脸信息
    void SetAvatar(ERole role)
    {
        // Asking again for the current role does nothing, not even the button highlight.
        if (m_CurrentRole == role)
        {
            return;
        }

        // The role is recorded before the item source is checked, so any return below still counts
        // it as current.
        m_CurrentRole = role;

        ItemSheet chestSheet = null;
        ItemSheet fashionSheet = null;
        ItemSheet wingSheet = null;

        uint chestStyleId = 0;
        uint fashionStyleId = 0;
        byte wingStyleId = 0;

        // The item source depends on mShowTipsType. Each branch fills at most one of the chest,
        // fashion or wing slots with its style id, and other item types leave all three null.
        if (mShowTipsType == ShowTipsType.STT_CheckPlayer)
        {
            // Here mHandleParam is expected to be a PBMsgItem. Unlike the other branches, its wing
            // sheet is used as is, not passed through GetCurStageWingSheet.
            PBMsgItem msgItem = mHandleParam as PBMsgItem;
            if (msgItem == null || msgItem.slot_info == null)
            {
                return;
            }
            ItemSheet sheets = SheetManager.GetInstance().GetSheetByID(msgItem.slot_info.sheet_id) as ItemSheet;
            if (sheets == null)
            {
                return;
            }

            if (sheets.m_ItemType == TItemType.LtArm || sheets.m_ItemType == TItemType.MiArm
                || sheets.m_ItemType == TItemType.HeArm || sheets.m_ItemType == TItemType.Fashion_Raiment)
            {
                chestSheet = sheets;
                chestStyleId = msgItem.slot_info.color_style_id;
            }
            else if (sheets.m_ItemType == TItemType.BeginFashion)
            {
                fashionSheet = sheets;
                fashionStyleId = msgItem.slot_info.color_style_id;
            }
            else if (sheets.m_ItemType == TItemType.Fashion_Wing)
            {
                wingSheet = sheets;
                // The style id is truncated to a byte; in the default unchecked context 300
                // becomes 44.
                wingStyleId = (byte)msgItem.slot_info.color_style_id;
            }
        }
        else if (mShowTipsType == ShowTipsType.STT_Compare
            || mShowTipsType == ShowTipsType.STT_Package)
        {
            // Compare and package tips take the first entry of mItemList and read the style id
            // from the inventory slot.
            TInvLocation invLoc = null;
            GameItemSlot itemSlot = null;
            ItemSheet itemSheet = null;

            if (mItemList == null || mItemList.Count <= 0 || mItemList[0] == null)
            {
                return;
            }
            invLoc = mItemList[0];

            if (invLoc == null)
            {
                return;
            }

            itemSlot = PlayerInvManager.GetInstance().GetItem(invLoc);

            if (itemSlot == null)
            {
                return;
            }
            itemSheet = itemSlot.GetSheet();

            if (itemSheet == null)
            {
                return;
            }

            if (itemSheet.m_ItemType == TItemType.LtArm || itemSheet.m_ItemType == TItemType.MiArm
                || itemSheet.m_ItemType == TItemType.HeArm || itemSheet.m_ItemType == TItemType.Fashion_Raiment)
            {
                chestSheet = itemSheet;
                chestStyleId = itemSlot.GetColorStyleId();
            }
            else if (itemSheet.m_ItemType == TItemType.BeginFashion)
            {
                fashionSheet = itemSheet;
                fashionStyleId = itemSlot.GetColorStyleId();
            }
            else if (itemSheet.m_ItemType == TItemType.Fashion_Wing)
            {
                wingSheet = CFashionWingManager.GetInstance().GetCurStageWingSheet(itemSheet);
                wingStyleId = (byte)itemSlot.GetColorStyleId();
            }
        }
        else if (mShowTipsType == ShowTipsType.STT_ItemSheet)
        {
            // For a bare sheet there is no slot, so style ids come from CreatePlayerManager. Only
            // Fashion_Raiment counts as chest here, and each type also needs a non-empty role
            // list.
            ItemSheet sheet = mHandleParam as ItemSheet;
            if (sheet == null)
            {
                return;
            }

            if (sheet.m_ItemType == TItemType.Fashion_Raiment)
            {
                // This local reqList hides the field of the same name inside this block.
                List<ERole> reqList = sheet.GetRolReqList();
                if (reqList != null && reqList.Count > 0)
                {
                    chestSheet = sheet;
                    chestStyleId = CreatePlayerManager.GetInstance().GetStyleIdBySheet(sheet);
                }
            }
            else if (sheet.m_ItemType == TItemType.BeginFashion)
            {
                List<ERole> reqList = sheet.GetRolReqList();
                if (reqList != null && reqList.Count > 0)
                {
                    fashionSheet = sheet;
                    fashionStyleId = CreatePlayerManager.GetInstance().GetStyleIdBySheet(sheet);
                }
            }
            else if (sheet.m_ItemType == TItemType.Fashion_Wing)
            {
                List<ERole> reqList = sheet.GetRolReqList();
                if (reqList != null && reqList.Count > 0)
                {
					wingSheet = CFashionWingManager.GetInstance().GetCurStageWingSheet(sheet);
                    wingStyleId = (byte)CreatePlayerManager.GetInstance().GetStyleIdBySheet(sheet);
                }
            }
        }
        else if (mShowTipsType == ShowTipsType.STT_MyMallItem)
        {
            // For own mall items, mHandleParam holds a consign tooltip response whose item carries
            // the sheet id and style id.
            PBMsgConsignToolTipResponse msg = mHandleParam as PBMsgConsignToolTipResponse;
            if (msg == null || msg.item == null || msg.item.slot_info == null)
            {
                return;
            }
            PBMsgItem msgItem = msg.item;

            if (msgItem == null)
            {
                return;
            }
            ItemSheet sheets = SheetManager.GetInstance().GetSheetByID(msgItem.slot_info.sheet_id) as ItemSheet;

            if (sheets == null)
            {
                return;
            }

            if (sheets.m_ItemType == TItemType.LtArm || sheets.m_ItemType == TItemType.MiArm
               || sheets.m_ItemType == TItemType.HeArm || sheets.m_ItemType == TItemType.Fashion_Raiment)
            {
                chestSheet = sheets;
                chestStyleId = msgItem.slot_info.color_style_id;
            }
            else if (sheets.m_ItemType == TItemType.BeginFashion)
            {
                fashionSheet = sheets;
                fashionStyleId = msgItem.slot_info.color_style_id;
            }
            else if (sheets.m_ItemType == TItemType.Fashion_Wing)
            {
                wingSheet = CFashionWingManager.GetInstance().GetCurStageWingSheet(sheets);
                wingStyleId = (byte)msgItem.slot_info.color_style_id;
            }
        }
        else if (mShowTipsType == ShowTipsType.STT_GuildStore)
        {
            // Guild store tips resolve an inventory location, but take style ids from the sheet
            // through CreatePlayerManager rather than from the slot.
            TInvLocation invLoc = mHandleParam as TInvLocation;
            if (invLoc == null)
            {
                return;
            }

            GameItemSlot itemSlot = PlayerInvManager.GetInstance().GetItem(invLoc);

            if (itemSlot == null)
            {
                return;
            }

            ItemSheet itemSheet = itemSlot.GetSheet();
            if (itemSheet == null)
            {
                return;
            }

            if (itemSheet == null)
            {
                return;
            }

            if (itemSheet.m_ItemType == TItemType.LtArm || itemSheet.m_ItemType == TItemType.MiArm
                || itemSheet.m_ItemType == TItemType.HeArm || itemSheet.m_ItemType == TItemType.Fashion_Raiment)
            {
                chestSheet = itemSheet;
                chestStyleId = CreatePlayerManager.GetInstance().GetStyleIdBySheet(itemSheet);
            }
            else if (itemSheet.m_ItemType == TItemType.BeginFashion)
            {
                fashionSheet = itemSheet;
                fashionStyleId = CreatePlayerManager.GetInstance().GetStyleIdBySheet(itemSheet);
            }
            else if (itemSheet.m_ItemType == TItemType.Fashion_Wing)
            {
				wingSheet = CFashionWingManager.GetInstance().GetCurStageWingSheet(itemSheet);
                wingStyleId = (byte)CreatePlayerManager.GetInstance().GetStyleIdBySheet(itemSheet);
            }
        }

        // GECloseAvatar is raised before the new preview is sent.
        ClientEventManager.GetInstance().AddEvent(GameEventID.GECloseAvatar);
        // If the role has no sex of its own, the player's sex is used, or Male when there is no
        // user entity.
        ESex sex = CreatePlayerManager.GetInstance().GetRoleSexByType((int)role);
        if (sex == ESex.NoSex)
        {
            UserEntity player = EntityManager.GetInstance().GetUserEntity();
            if (player != null)
                sex = player.mPlayerSex;
            else
                sex = ESex.Male;
        }

        // 没有翅膀， 默认使用战翼
		if (wingSheet == null)
        {
			wingSheet = this.GetWingSheet() ;
        }
        // The preview is drawn into m_AvatarSprite with whichever chest, fashion and wing sheets
        // were found.
        CommonTipsManager.GetInstance().SetAvatar(role, sex, chestSheet, chestStyleId,
                                            fashionSheet, fashionStyleId, m_AvatarSprite, wingSheet, wingStyleId);
        ChangeRoleBtnState(role);
    }

	/// <summary>
	/// Returns null when there is no user entity or the player has no wing.
	/// </summary>
	private ItemSheet GetWingSheet()
	{

		UserEntity player = EntityManager.GetInstance().GetUserEntity();
		if (player == null)
		{
			return null;
		}
		WingEntity wing = player.GetWing();
		if (wing == null)
		{
			return null;
		}
		return wing.WingSheet;
	}

    // 修改捏脸按钮的状态
    void ChangeRoleBtnState(ERole role)
    {
        // An empty normal or pressed sprite name turns the highlight off entirely.
        if (reqList == null || m_RoleBtn == null || m_RoleBtnNormalSprite == string.Empty
            || m_RoleBtnPressedSprite == string.Empty)
        {
            return;
        }
        // Buttons past reqList.Count keep their sprite. If role equals reqList[1], button 1 gets
        // the pressed sprite and button 0 gets the normal one.
        for (int i = 0, cnt = m_RoleBtn.Length; i < cnt; ++i )
        {
            if (i >= reqList.Count)
            {
                continue;
            }
            if (m_RoleBtn[i] != null)
            {
                m_RoleBtn[i].normalSprite = role == reqList[i] ? m_RoleBtnPressedSprite : m_RoleBtnNormalSprite;
            }
        }
    }

    // 点击物品捏脸按钮
    void OnClickRoleBtn(int index)
    {
        // index comes from the value bound in SetAvatarInfo; only the upper bound is checked.
        if (reqList == null)
        {
            return;
        }
        if (index >= reqList.Count)
        {
            return;
        }
        SetAvatar(reqList[index]);
    }

    // 关闭窗口
    void CloseWindow()
    {
        // Closes the tips panel through the UI manager's rollback path.
        GameUIManager.instance.CloseWindowToRollback("tips_panel");
    }

    // 拖动
    void OnDragObjectStarted()
    {
        // All three drag-start handlers set the same m_IsDrag flag; nothing in these members
        // clears it.
        m_IsDrag = true;
    }
	//拖动
	void OnDragEquipStarted()
	{
		m_IsDrag = true;
	}
	//拖动
	void OnDragCompareStarted()
	{
		m_IsDrag = true;
	}
	
    // 点击关闭按钮
    void OnClickCloseBtn()
    {
        CloseWindow();
    }

    // 点击来源按钮
    void OnClickDefaultItemBtn(UIGameItemEx2 currentSelect)
    {
        
    }

    // 点击交易按钮
    void OnClickJiaoyiBtn()
    {
        // Does nothing until m_JiaoyiSheet is set.
        if (m_JiaoyiSheet == null)
        {
            return;
        }

        // The mall panel gets three string arguments: two fixed values, then the sheet id's name.
        List<string> list = new List<string>();
        list.Add(4.ToString());
        list.Add("0");
        list.Add(m_JiaoyiSheet.sheetID.Name);

        GameUIManager.instance.ShowWindow("mall_panel", true, list, null);

    }

    //////////////
    // ENUM
    //////////////
    private enum TConsumeBtn
    {
        /// <summary>
        /// With no explicit values, the members run from 0 for Obtain to 5 for Potential.
        /// </summary>
        Obtain,
        TryEquip,
        Compare,
        Preview,
        Zhenyan,
		Potential,
    }
}

/// <summary>
/// Wraps a tooltip action button: Init caches its child label and optional particle effect, SetInfo
/// assigns the text, slot and handler, and a click calls the handler with the slot.
/// </summary>
public class TipButton
{
    public GameObject m_Obj;
    UILabel m_Name;
	ParticleSystem m_Effect;
	public int mSlot;
	public HandleOnClicked mHandle;

    /// <summary>
    /// Init must run before SetInfo or Clear, since they rely on the cached object, label and
    /// effect.
    /// </summary>
    public TipButton() { }

    public void Init(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        m_Obj = obj;

        m_Name = ObjectCommon.GetChildUILabel(obj, "Label");
		
		// The effect child is optional and starts hidden.
		GameObject go = ObjectCommon.GetChild(obj, "effect/u_dazaoanniu", false);
		
		if(go != null)
		{
			m_Effect = go.GetComponent<ParticleSystem>() ;
			m_Effect.gameObject.SetActive(false) ;
		}

        UIButton btn = obj.GetComponent<UIButton>();
        if (btn != null)
        {
            // Clicks go through OnClickBtn, so the handle and slot are read at click time and
            // SetInfo can rebind them without registering again.
            EventDelegate.Set(btn.onClick, OnClickBtn);
        }
    }

    // 设置数据
	public void SetInfo(string name, int slot, HandleOnClicked handle, object mHandleParam)
    {
        // A null handle or empty name returns early and leaves the previous handle, slot, text and
        // effect state unchanged.
        if (handle == null || String.IsNullOrEmpty(name))
        {
            return;
        }
		
		bool bEffectHandled = false;
		// The effect is decided here only for the "Jinjie" and "EquipGuide" buttons when the
		// parameter is an inventory location.
		if(mHandleParam is INVENTORY.TInvLocation)
		{
			INVENTORY.TInvLocation invLoc = mHandleParam as INVENTORY.TInvLocation ;
			if(name == "Jinjie" || name == "EquipGuide")
			{
				GameItemSlot item = PlayerInvManager.GetInstance().GetItem(invLoc);

				if (item == null)
				{
					if(m_Effect != null)
					{
						m_Effect.gameObject.SetActive(false) ;
					}
				}
				else
				{
					ItemSheet sheet = item.GetSheet();
					if (sheet == null)
					{
						if(m_Effect != null)
						{
							m_Effect.gameObject.SetActive(false) ;
						}
					}
					else if(sheet.m_ItemType == TItemType.BeginFashion || sheet.m_ItemType == TItemType.Fashion_Raiment
				         || sheet.m_ItemType == TItemType.Fashion_Arm || sheet.m_ItemType == TItemType.Fashion_Wing)
					{
						if(m_Effect != null)
						{
							m_Effect.gameObject.SetActive(true) ;
							m_Effect.Play(true);
						}
					}
					else
					{
						bool isCanProduce = EquipAtlasManager.GetInstance().IsCanProduce(sheet);
						if(isCanProduce)
						{
							if(m_Effect != null)
							{
								m_Effect.gameObject.SetActive(true) ;
								m_Effect.Play(true);
							}
						}
						else
						{
							if(m_Effect != null)
							{
								m_Effect.gameObject.SetActive(false) ;
							}
						}
					}
				}
				
				// A missing item or sheet still counts as handled, since the effect was already
				// hidden.
				bEffectHandled = true;
			}
		}
		
		// Every other button hides the effect, so a reused button does not keep one left from an
		// earlier item.
		if(!bEffectHandled && m_Effect != null)
		{
			m_Effect.gameObject.SetActive(false) ;
		}

        mHandle = handle;
        mSlot = slot;
		if (m_Name != null)
		{
			// name is also the localization key for the label text.
			m_Name.text = StringManagerParser.instance().GetStaticStringVal(name);
		}
    }

    // 清除数据
    public void Clear()
    {
        // Requires Init to have set m_Obj; the -1 slot marks the button as unassigned.
        m_Obj.gameObject.SetActive(false);
        mHandle = null;
		mSlot = -1;
    }

	void OnClickBtn()
	{
        // A click after Clear, or before SetInfo, is ignored.
        if (mHandle != null)
		{
			mHandle(mSlot);
		}
    }
	
	/// <summary>
	/// Receives the slot given to SetInfo.
	/// </summary>
	public delegate void HandleOnClicked(int nSlot);
}

/// <summary>
/// Plain value holder whose m_Value starts as an empty string rather than null.
/// </summary>
public class ProData
{
    public int m_ProFuc;
    public int m_Quality;
    public string m_Value = String.Empty;
}
