/*
 * Draws one row of the magic-pet skill list from `MagicPetManager.GetAllSkillListTemp` by row
 * index, using the level-1 skill config for its name and icon. Locked skills show their unlock
 * star requirement and hide the equip button. Clicking the icon shows a level-1 tooltip. Clicking
 * equip sends a request to put the skill into `CMagicpetBackgroundPanel.mCurGridSlot` for the
 * manager's current pet.
 */
using System.Collections.Generic;
using UnityEngine;

internal class UIMagicSkillItem : UIListItem
{
    private UILabel mName;
    private UILabel mLevel;
    private UIGameItemEx2 mSkillItem;
    private UIButton mbtn;
    /// <summary>
    /// Skill entry drawn by the last `OnInitItem`; the icon click reads its `skill_id`.
    /// </summary>
    private ZentaRix.PBMagicPetSkillItem skillinfo;

    public UIMagicSkillItem()
    {

    }

    private void Awake()
    {
        mName = ObjectCommon.GetChildUILabel(gameObject, "name");
        mLevel = ObjectCommon.GetChildUILabel(gameObject, "state");
        GameObject item = ObjectCommon.GetChild(gameObject, "it0", false);
        if(null != item)
        {
            mSkillItem = item.AddComponent<UIGameItemEx2>();
            if(null != mSkillItem)
            {
                mSkillItem.SetOnClicked(OnItemClick);
            }
        }

        mbtn = ObjectCommon.GetChildUIButton(gameObject, "but0");
        if(null != mbtn)
        {
            EventDelegate.Set(mbtn.onClick, OnClickEquip);
        }
    }

    private void OnDestroy()
    {
        mName = null;
        mLevel = null;
        if(null != mSkillItem)
        {
            mSkillItem.Clear();
            mSkillItem = null;
        }
        mbtn = null;
        skillinfo = null;
    }
    
    public override void OnInitItem()
    {
        List<ZentaRix.PBMagicPetSkillItem> TempSkillList = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetAllSkillListTemp();
        if(null == TempSkillList)
        {
            return;
        }

        // Positions outside the temporary skill list leave the row unchanged.
        if(mIndex>-1 && mIndex < TempSkillList.Count)
        {
            skillinfo = TempSkillList[mIndex];
            if(null == skillinfo)
            {
                return;
            }
             BattleModule.SkillCfgData data = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(skillinfo.skill_id, 1);
            if (null == data || null == data.m_UIInfoData)
            {
                return;
            }
            if (null != mName)
            {
                mName.text = data.m_UIInfoData.m_sSkillName;
            }
            // A locked skill formats "UnlockStarDes" with `unlock_star` and hides the equip
            // button. An unlocked skill clears that text and shows the button again.
            if(!skillinfo.is_unlock)
            {
                if(null != mLevel)
                {
                    mLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("UnlockStarDes"), skillinfo.unlock_star.ToString());
                }
                if(null != mbtn)
                {
                    mbtn.gameObject.SetActive(false);
                }
            }else
            {
                if(null != mLevel)
                {
                    mLevel.text = string.Empty;
                }
                if(null != mbtn)
                {
                    mbtn.gameObject.SetActive(true);
                }
            }
            if(null != mSkillItem)
            {
                mSkillItem.SetSkill(data, Common.EPetSkillType.enPetSkill_Normal);
                mSkillItem.SetLock(!skillinfo.is_unlock);
            }

        }
    }

    private void OnItemClick(UIGameItemEx2 obj)
    {
        ZentaRix.PBMagicPetSkillSlot skill = new ZentaRix.PBMagicPetSkillSlot();
        // The tooltip always describes the skill at slot level 1, with 2 as the next level.
        skill.skill_id = skillinfo.skill_id;
        skill.slot_level = 1;
        skill.next_level = skill.slot_level + 1;
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(skill);
    }

    private void OnClickEquip()
    {
        List<ZentaRix.PBMagicPetSkillItem> TempSkillList = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetAllSkillListTemp();
        // Equipping needs both the skill list and a current pet, because the request is keyed by
        // the pet sheet's `mMagicPetID`.
        if(null == TempSkillList || null == FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().mCurMagicPet)
        {
            return;
        }
        T3Sheets.MagicPetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetMagicPetSheet(FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().mCurMagicPet.sheet_name);
        if(null == sheet)
        {
            return;
        }

        if(index < TempSkillList.Count)
        {
            if(null != TempSkillList[index])
            {
                ZentaRix.PBMagicPetSkillItem data = TempSkillList[index];
                T3MsgHandle.MsgPet.SendMagicPetSkillSlotEquipRequest(sheet.mMagicPetID, data.skill_id, CMagicpetBackgroundPanel.mCurGridSlot);
            }
        }
    }
}
