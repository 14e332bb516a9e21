    /*
     * A row of the pet growth list, which shows one growth property's name and its value for the
     * pet currently held by PetManager. Awake finds the child sprite, labels and effect by name,
     * hides the effect and subscribes to the growth-success event. OnInitItem fills the labels
     * from the pet's data and its PetSheet. SetSelect writes the row index into PetManager, and
     * FreshEffect later compares against that index so that only the selected row plays its
     * effect. OnDestroy removes the subscription.
     */
    using Common;
    using T3Sheets;
    using Engine.Utility;
    using ZentaRix;
    using FenteDex;
    using T3StringManager;

    using UnityEngine;
    using System.Collections.Generic;
    // using GC.String;  (names no namespace; a GC namespace would hide System.GC)
    using xyj.data;
    using T3MsgHandle;

    class CPetGrowthItem : UIListItem
    {
        //选中灰
        private const string WEIXUAN = "di22";
        //选中黄
        private const string XUAN = "di11";

        private UISprite mSelectSprite;
        private UILabel mPropLab;
        private UILabel mValueLab;

        private UIDynamicEffect mEffect;

        /// <summary>
        /// Tracks whether FreshEffect is registered, so SetEventListen never adds or removes it
        /// twice.
        /// </summary>
        private bool mEveListen;

        private void Awake()
        {
            mSelectSprite = ObjectCommon.GetChildUISprite(gameObject, "Background");
            if (null != mSelectSprite)
            {
                // Every row starts with the unselected sprite until SetSelect(true) swaps it.
                mSelectSprite.spriteName = WEIXUAN;
            }

            mPropLab = ObjectCommon.GetChildUILabel(gameObject, "l2");
            if (mPropLab != null)
            {
                mPropLab.text = string.Empty;
            }
            mValueLab = ObjectCommon.GetChildUILabel(gameObject, "l1");
            if (mValueLab != null)
            {
                mValueLab.text = string.Empty;
            }

            mEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "effect");
            // The effect stays hidden from creation until a growth success reaches the selected
            // row.
            IsActiveEffect(false, mEffect);

            // The row subscribes in Awake and unsubscribes only in OnDestroy, so it keeps
            // listening while the panel is closed.
            SetEventListen(true);
        }

        void OnDestroy()
        {
            SetEventListen(false);
            mSelectSprite = null;
            mPropLab = null;
            mValueLab = null;

            mEffect = null;
        }


        public override void OnInitItem()
        {
            if (mPropLab == null)
            {
                return;
            }

            // The enum value is the zero-based row index plus one, so row 0 maps to the member
            // with value 1. An index that matches none of the listed cases gets an empty name.
            PetGrowthPropType type = (PetGrowthPropType)(mIndex + 1);
            switch (type)
            {
                case PetGrowthPropType.enPetGrowth_Con:
                    {
                        mPropLab.text = StringManagerParser.instance().GetStaticStringVal("m_PetCon");
                    }
                    break;
                case PetGrowthPropType.enPetGrowth_Spr:
                    {
                        mPropLab.text = StringManagerParser.instance().GetStaticStringVal("m_PetSpr");
                    }
                    break;
                case PetGrowthPropType.enPetGrowth_Str:
                    {
                        mPropLab.text = StringManagerParser.instance().GetStaticStringVal("m_PetStr");
                    }
                    break;
                case PetGrowthPropType.enPetGrowth_Wis:
                    {
                        mPropLab.text = StringManagerParser.instance().GetStaticStringVal("m_PetWis");
                    }
                    break;
                case PetGrowthPropType.enPetGrowth_Sta:
                    {
                        mPropLab.text = StringManagerParser.instance().GetStaticStringVal("m_PetSta");
                    }
                    break;
                case PetGrowthPropType.enPetGrowth_Grow:
                    {
                        mPropLab.text = StringManagerParser.instance().GetStaticStringVal("m_PetZha");
                    }
                    break;
				default:
                    {
                        mPropLab.text = string.Empty;
                    }
                    break;
            }

            if (PetManager.GetInstance().m_CurPetInfo == null)
            {
                return;
            }
            // Rows 0 to 4 show a property value from the pet's grow_pro list. Any index of 5 or
            // above shows battle growth as current/max instead.
            if (mIndex < 5)
            {
                InitPropValue(mIndex);
            }
            else
            {
                // Both battle-growth values are stored scaled by 10000, so 12500 is shown as 1.25.
                float battle_grow = PetManager.GetInstance().m_CurPetInfo.grow_battle / 10000f;
                float battle_grow_max = PetManager.GetInstance().m_CurPetInfo.grow_battle_max / 10000f;

                if (mValueLab != null)
                {
                    mValueLab.text = string.Format("{0}/{1}", battle_grow, battle_grow_max);
                }
            }

        }

        //选中状态发生改变调用该函数
        public override void SetSelect(bool state)
        {
            base.SetSelect(state);

            if (state)
            {
                // The selected index is stored in PetManager. The panel reads it to choose the
                // cost and the remaining times, and FreshEffect reads it to pick which row plays
                // the effect.
                PetManager.GetInstance().SetCurSelectGrowthProp(mIndex);
            }

            if (mSelectSprite == null)
            {
                return;
            }
            mSelectSprite.spriteName = state ? XUAN : WEIXUAN;
        }

        //设置事件监听
        void SetEventListen(bool bListen)
        {
            // Repeated calls with the same state do nothing, which keeps the subscription balanced
            // between Awake and OnDestroy.
            if (bListen == mEveListen)
            {
                return;
            }

            if (bListen)
            {
                Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetGrowthSuccess, FreshEffect);
                mEveListen = true;
            }
            else
            {
                Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetGrowthSuccess, FreshEffect);
                mEveListen = false;
            }
        }

        /// <summary>
        /// 初始化属性值
        /// </summary>
        void InitPropValue(int index)
        {
            if (mValueLab == null)
            {
                return;
            }
            // On any missing data the label keeps its previous text, which is empty if it was
            // never filled.
            if (PetManager.GetInstance().m_CurPetInfo == null || PetManager.GetInstance().m_CurPetInfo.grow_pro == null)
            {
                return;
            }
            List<int> vales = PetManager.GetInstance().m_CurPetInfo.grow_pro.property;

            if (vales == null || vales.Count <= index)
            {
                return;
            }

            PetSheet petSheet = SheetManager.GetInstance().GetSheetByID(PetManager.GetInstance().m_CurPetInfo.sheet_id) as PetSheet;
            if (petSheet == null || petSheet.BaseProperty == null)
            {
                return;
            }
            // This stays 0 when no BaseProperty entry has a matching GrowType, so the label then
            // ends in "/0".
            int maxGrow = 0;            //培养上限

            for (int i = 0; i < petSheet.BaseProperty.Length; i++)
            {
                if (petSheet.BaseProperty[i] == null)
                    continue;
                // The zero-based row index is compared directly with GrowType, without the +1
                // offset used for the enum in OnInitItem.
                if (index == petSheet.BaseProperty[i].GrowType)
                {
                    maxGrow = petSheet.BaseProperty[i].GrowIninMax;
                    break;
                }
            }

            // Integer division truncates both values. For example, 157 and 300 display as "15/30".
            mValueLab.text = string.Format("{0}/{1}", vales[index] / 10, maxGrow / 10);
        }

        void FreshEffect(ClientEvent evt)
        {
            // Every row receives the same event, so this check limits the effect to the selected
            // row.
            if (mIndex != PetManager.GetInstance().mCurSelectPropIndex)
            {
                return;
            }
            IsActiveEffect(true, mEffect);
        }

        /// <summary>
        /// The click goes through the list view, which handles the selection.
        /// </summary>
        void OnClick()
        {
            if (listView != null)
            {
                listView.SetSelectByIndex(mIndex);
            }
        }

        void IsActiveEffect(bool b, UIDynamicEffect effect)
        {
            if (effect == null)
            {
                return;
            }
            // The effect object is activated before OnPlay, and it is only deactivated when b is
            // false.
            NGUITools.SetActiveSelf(effect.gameObject, b);
            if (b)
            {
                effect.OnPlay();
            }
        }
    }
