/*
 * Loads the combine table sheet into CombineInfo objects when the singleton is constructed, and
 * answers lookups over them by designer, legacy item or target name. Init fetches the sheet from
 * SheetManager by the name in xyjClient.Setting. SetItemCombineListSheet2 then rebuilds two lists:
 * each non-null row goes into mCombineInfoList, and rows whose DesignerType is Equip also go into
 * mEquipCombineInfoList as the same objects. The lookups over mCombineInfoList are linear scans
 * that return the first match in sheet order. Separately, the class keeps the player's current
 * prop selection and its bag slot, which SetPropCombineInfo writes and the getters read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GamesirSDK;

using INVENTORY;
using T3Sheets;
using GameCommon;

using FenteDex;

namespace FenteDex
{
    // 表 ItemCombineListSheet2 管理类
    internal class ItemCombineListSheet2Manager : Singleton<ItemCombineListSheet2Manager>
    {
        /// <summary>
        /// Every non-null sheet row, kept in sheet order; the lookup methods below search this
        /// list.
        /// </summary>
        private List<CombineInfo> mCombineInfoList = new List<CombineInfo>();
        /// <summary>
        /// Holds the rows whose DesignerType is Equip. They are the same object references as in
        /// mCombineInfoList, so a change made through one list shows in the other.
        /// </summary>
        private List<CombineInfo> mEquipCombineInfoList = new List<CombineInfo>();

        /// <summary>
        /// -1 means no item; Clear puts it back to this value and GetItemIndex() returns it.
        /// </summary>
        private int mItemIndex = -1;
        private CombineInfo mLastPropCombineInfo;//道具物品列表界面，玩家选择需要打造的道具信息
        /// <summary>
        /// Bag slot of the selected prop, or -1 when none; SetPropCombineInfo keeps or replaces it
        /// as traced there.
        /// </summary>
        private int mPropSlot = -1;
        private int mEquipSlot = -1;

        public ItemCombineListSheet2Manager()
        {
            // The table is loaded as soon as the instance is built. If the sheet lookup or the
            // as-cast gives null, SetItemCombineListSheet2 returns early and both lists stay
            // empty.
            Init();
        }

        private void Init()
        {
            ItemCombineListSheet2 m2CombineList = Singleton<SheetManager>.GetInstance().GetSheetByName(xyjClient.Setting.CombineList2Name) as ItemCombineListSheet2;
            SetItemCombineListSheet2(m2CombineList);
        }

        public List<CombineInfo> GetCombineInfoList()
        {
            return mCombineInfoList;
        }

        public List<CombineInfo> GetEquipCombineInfoList()
        {
            return mEquipCombineInfoList;
        }

        /// <summary>
        /// 把打造表放到打造管理类里
        /// </summary>
        /// <param name="m2CombineList"></param>
        private void SetItemCombineListSheet2(ItemCombineListSheet2 m2CombineList)
        {
            // A null sheet returns before the lists are cleared, so entries that were loaded
            // earlier survive.
            if (m2CombineList == null)
                return;
            
            // Empties both lists first, so a second load replaces the data instead of appending
            // duplicates.
            MakeSureHasDataContainer();

            bool isIfDataContainerValid=IfDataContainerValid();
            if (isIfDataContainerValid == false)
                return;

            //将打造列表存储起来
            DfnCombineDesigner2[] CombineList = m2CombineList.GetCombineList();
            if (CombineList == null)
                return;

            for (int i = 0; i < CombineList.Length; i++)
            {
                DfnCombineDesigner2 dicfCombineDesigner = CombineList[i];
                if (dicfCombineDesigner == null)
                    continue;
                
                CombineInfo combineInfo = new CombineInfo();
                // String fields are copied only when they are non-empty, so an empty cell leaves
                // the CombineInfo default in place; Cost, the target fields and ID are copied as
                // they are.
                if(string.IsNullOrEmpty(dicfCombineDesigner.CostMoneyType) == false)
                    combineInfo.CostMoneyType = dicfCombineDesigner.CostMoneyType;
                combineInfo.Cost = dicfCombineDesigner.Cost;

                combineInfo.TargetClass = dicfCombineDesigner.TargetClass;
                combineInfo.TargetChildClass = dicfCombineDesigner.TargetChildClass;

                combineInfo.TargetLevel = dicfCombineDesigner.TargetLevel;
                combineInfo.TargetWeight = dicfCombineDesigner.TargetWeight;
                combineInfo.TargetRole = dicfCombineDesigner.TargetRole;

                if (string.IsNullOrEmpty(dicfCombineDesigner.Target) == false)
                    combineInfo.Target = dicfCombineDesigner.Target;
                if (string.IsNullOrEmpty(dicfCombineDesigner.Designer) == false)
                    combineInfo.Designer = dicfCombineDesigner.Designer;
                if (string.IsNullOrEmpty(dicfCombineDesigner.Legacyitem) == false)
                    combineInfo.Legacyitem = dicfCombineDesigner.Legacyitem;

                combineInfo.ID = dicfCombineDesigner.ID;

                if (string.IsNullOrEmpty(dicfCombineDesigner.DesignerName) == false)
                    combineInfo.DesignerName = dicfCombineDesigner.DesignerName;
                if (string.IsNullOrEmpty(dicfCombineDesigner.DesignerType) == false)
                {
                    combineInfo.DesignerType = dicfCombineDesigner.DesignerType;
                    // This is an exact, case-sensitive comparison with the enum member name Equip.
                    // A matching row is also added to mCombineInfoList below, so equip rows appear
                    // in both lists.
                    if (combineInfo.DesignerType.Equals(Common.DesignerType.Equip.ToString()))
                    {
                        mEquipCombineInfoList.Add(combineInfo);
                    }
                }

                // A material is kept only if its entry is non-null, its count is positive and its
                // material is non-null. For the entries (A, 2), (B, 0) and null, only A with count
                // 2 reaches MaterialInfoList.
                for (int j = 0; j < dicfCombineDesigner.MaterialList.Length; j++)
                {
                    MaterialInfo materialInfo = null;
                    if (dicfCombineDesigner.MaterialList[j] != null && 
                        dicfCombineDesigner.MaterialList[j]._Count > 0 &&
                        dicfCombineDesigner.MaterialList[j]._Material != null)
                    {
                        materialInfo = new MaterialInfo();
                        materialInfo.Count = dicfCombineDesigner.MaterialList[j]._Count;
                        materialInfo.Material = dicfCombineDesigner.MaterialList[j]._Material;
                    }

                    if (materialInfo != null)
                    {
                        combineInfo.MaterialInfoList.Add(materialInfo);
                    }
                }

                mCombineInfoList.Add(combineInfo);
            }
        }

        private void MakeSureHasDataContainer() 
        {
            if(mCombineInfoList==null)
                mCombineInfoList = new List<CombineInfo>();

            if(mEquipCombineInfoList==null)
                mEquipCombineInfoList = new List<CombineInfo>();
                
            //先清空当前保存合成表内容
            mCombineInfoList.Clear();
            mEquipCombineInfoList.Clear();
        }

        private bool IfDataContainerValid() 
        {
            if (mCombineInfoList == null || mEquipCombineInfoList == null)
                return false;
            else 
                return true;
        }




        /// <summary>
        /// 清空打造管理类的合成表信息
        /// </summary>
        public void Clear()
        {
            // Empties only the full list. mEquipCombineInfoList and the prop selection keep their
            // contents, and the designer, legacy and target lookups then find nothing.
            mItemIndex = -1;
            if (mCombineInfoList != null)
            {
                mCombineInfoList.Clear();
            }
        }

        public CombineInfo GetCombineInfo(string designerSheet)
        {
            if (mCombineInfoList == null)
                return null;
            // If several rows share a Designer, the first one in sheet order is returned.
            for (int i = 0; i < mCombineInfoList.Count; i++)
            {
                CombineInfo temp = mCombineInfoList[i];
                if (temp == null)
                    continue;
                if (temp.Designer == designerSheet)
                {
                    return mCombineInfoList[i];
                }
            }
            return null;
        }

        public CombineInfo GetCombineInfoByLegacy(string legacyString)
        {
            if (mCombineInfoList == null)
                return null;
            for (int i = 0; i < mCombineInfoList.Count; i++)
            {
                // The string == operator compares ordinally; the first matching row in sheet order
                // is returned.
                if (mCombineInfoList[i].Legacyitem == legacyString)
                {
                    return mCombineInfoList[i];
                }
            }
            return null;
        }

        public CombineInfo GetCombineIngoByTarget(string Target)
        {
            if (mCombineInfoList == null)
                return null;
            for (int i = 0; i < mCombineInfoList.Count; i++)
            {
                // Matches on the Target name, taking the first row in sheet order; returns null
                // when no row produces that target.
                if (mCombineInfoList[i].Target == Target)
                {
                    return mCombineInfoList[i];
                }
            }
            return null;
        }

        //清空缓冲的数据
        public void ClearData()
        {
            // Drops only the remembered prop info; mPropSlot keeps its value.
            mLastPropCombineInfo = null;
        }

		//返回当前打造转换后的道具
        public int GetItemIndex()
        {
            return mItemIndex;
        }

        public void SetItemIndex(int slot)
        {
        }

        public bool IsHaveCombineIngoByLegacy(string legacyString)
        {
            if (mCombineInfoList == null)
                return false;
            for (int i = 0; i < mCombineInfoList.Count; i++)
            {
                // Runs the same scan as GetCombineInfoByLegacy but returns only whether a match
                // exists.
                if (mCombineInfoList[i].Legacyitem == legacyString)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 返回包里排序后第一个道具的slot
        /// </summary>
        /// <param name="itemNeedDesigner"></param>
        /// <returns></returns>
        public int GetItemIndex(string itemNeedDesigner)
        {
            // The result is the slot of the first non-null entry in the sorted bag list filtered
            // by itemNeedDesigner, or -1 when it is empty.
            PlayerInvManager.CItemFilterParam tFilterParam = Singleton<PlayerInvManager>.GetInstance().GetFilterParam(TItemFilterType.enSheetName);
            // Writes the designer sheet name into the sheet-name filter before the sorted bag list
            // is requested, so only bag items from that sheet are listed.
            tFilterParam.SetParam(TItemFilterType.enSheetName, itemNeedDesigner);
            List<INVENTORY.TInvLocation> mBagSortedItems = Singleton<PlayerInvManager>.GetInstance().GetSortedList(tFilterParam, TItemAssemble.enBag, null);
            if (mBagSortedItems == null)
                return -1;
            for (int i = 0; i < mBagSortedItems.Count; i++)
            {
                TInvLocation item = mBagSortedItems[i];
                if (item == null)
                    continue;
                return item.Slot;
            }
            return -1;
        }

        public bool IsPropDesigner(string sheetName)
        {
            if (mCombineInfoList == null)
                return false;
            for (int i = 0, count = mCombineInfoList.Count; i < count; i++)
            {
                CombineInfo tmp = mCombineInfoList[i];
                if (tmp == null)
                    continue;
                // Both conditions must hold on the same row. A Designer match whose DesignerType
                // is anything other than Prop gives false, unless another row for the same sheet
                // is a Prop.
                if (tmp.Designer == sheetName
                    && tmp.DesignerType == Common.DesignerType.Prop.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        public void SetPropCombineInfo(CombineInfo info, int slot = -1)
        {
            mLastPropCombineInfo = info;
            // Resolves the slot in three cases. A null info clears it to -1, a non-negative slot
            // argument then overrides it, and a non-null info with the default -1 keeps the
            // previous slot. Starting from mPropSlot 5: (x) keeps 5, (null) gives -1, and (null,
            // 3) gives 3.
            if (info == null)
            {
                mPropSlot = -1;
            }
            if (slot >= 0)
            {
                mPropSlot = slot;
            }
            SetItemIndex(mPropSlot);
        }

        public void SetEquipCombineInfo(CombineInfo info, int slot = -1, bool clearSlot = false) { }

        public CombineInfo GetPropCombineInfo()
        {
            return mLastPropCombineInfo;
        }


        public int GetEquipSlot()
        {
            return mEquipSlot;
        }

        public int GetPropSlot()
        {
            return mPropSlot;
        }


        public void SetCombineInfo(int slot) { }
    }
}
