using System;
using System.Collections.Generic;
using Common;
using T3Network;
using INVENTORY;

namespace T3Sheets
{
    /// <summary>
    /// An item of the item table (eST_Sitem): one DfnSItem record. BuildSheet copies the fields
    /// the game reads most into plain members (name, type, class, icon, models); the rest is read
    /// from the record on demand.
    /// </summary>
    public class ItemSheet : EntitySheet
    {
        /// <summary>
        /// A static effect shown on a weapon or wing: the effect and the bone it hangs on.
        /// </summary>
        public class S_StaticFX
        {
            public string AttachPoint = string.Empty;
            public string FXName = string.Empty;
        }

        private DfnSItem m2Item = new DfnSItem();

        public string m_Name = string.Empty;
        public TItemType m_ItemType;
        public TItemClass ItemClass = TItemClass.White;
        public TChildItemClass ChildItemClass;
        public int userMinLevel = 0;
        public string itemDescription = string.Empty;
        public string m_Atlas = string.Empty;
        public string m_Icon = string.Empty;
        public string m_SmallIcon = string.Empty;
        public SLOTTYPE.EVisualSlot mAttachment;
        public string mItemMesh = string.Empty;
        public string mItemColor = string.Empty;
        public string mItemDropMesh = string.Empty;
        public string mItemDropColor = string.Empty;
        public string mItemDropFx = string.Empty;
        public string mItemEffect = string.Empty;
        public string mItemAnimConfig = string.Empty;
        public string OriginPlace = string.Empty;
        public int GotoType = 0;
        public int m_SellingPrice = 0;
        public bool Saleable = false;
        public int gemLevel = 0;
        public TGemType gemType;
        public int gemBaseType = 0;
        public string gemTarget = string.Empty;
        public int PetDrug = 0;
        public int MagicPetItem = 0;
        public int PetSkillId = 0;
        public int PetSkillLevel = 0;
        public int PetSkillCost = 0;
        public int FashionComsumeMoney = 0;
        public int FashionComsumeLingQi = 0;
        public uint FashionQuality = 0;

        private List<S_StaticFX> mStaticFxs = new List<S_StaticFX>();

        public ItemSheet()
            : base() { }

        public override bool Serial(ref MemStream memStream)
        {
            m2Item.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Sitem;

            DfnItemBasic basic = m2Item.ItemBasic;
            if (basic != null)
            {
                m_ItemType = basic.ItemType;
                ItemClass = basic.ItemClass;
                ChildItemClass = basic.ChildItemClass;
                userMinLevel = basic.UserMinLevel;
                OriginPlace = basic.OriginPlace ?? string.Empty;
                GotoType = basic.GotoType;
                m_SellingPrice = basic.SellPrice;
                Saleable = basic.Saleable == "true";
            }

            DfnItemClient client = m2Item.ItemClient;
            if (client != null)
            {
                m_Name = client.UIName ?? string.Empty;
                itemDescription = client.Description ?? string.Empty;
                m_Atlas = client.Atlas ?? string.Empty;
                m_Icon = client.Icon ?? string.Empty;
                m_SmallIcon = m_Icon;
                mAttachment = (SLOTTYPE.EVisualSlot)client.AttachPoint;
                mItemMesh = client.ItemMesh ?? string.Empty;
                mItemColor = client.ItemColor ?? string.Empty;
                mItemDropMesh = client.DropItemMesh ?? string.Empty;
                mItemDropColor = client.DropItemColor ?? string.Empty;
                mItemDropFx = client.DropItemFx ?? string.Empty;
                mItemEffect = client.Effect ?? string.Empty;
                mItemAnimConfig = client.AnimCfg ?? string.Empty;
            }

            DfnItemGem gem = m2Item.ItemGem;
            if (gem != null)
            {
                gemLevel = gem.GemLevel;
                gemType = gem.GemType;
                gemBaseType = gem.GemBaseType;
                gemTarget = gem.GemTarget ?? string.Empty;
            }

            if (m2Item.ItemPetDrug != null)
            {
                PetDrug = m2Item.ItemPetDrug.AddDrug;
            }
            if (m2Item.ItemMagicPet != null)
            {
                MagicPetItem = m2Item.ItemMagicPet.AddDrug;
            }
            if (m2Item.ItemPetSkillBook != null)
            {
                PetSkillId = m2Item.ItemPetSkillBook.SkillId;
                PetSkillLevel = m2Item.ItemPetSkillBook.Level;
                PetSkillCost = m2Item.ItemPetSkillBook.CostMoney;
            }
            if (m2Item.ItemFashion != null)
            {
                FashionComsumeMoney = m2Item.ItemFashion.ComsumeMoney;
                FashionComsumeLingQi = m2Item.ItemFashion.ComsumeLingQi;
                FashionQuality = m2Item.ItemFashion.Quality;
            }

            mStaticFxs.Clear();
            if (m2Item.Item3d != null && m2Item.Item3d.Fx != null && m2Item.Item3d.Fx.StaticFxs != null)
            {
                DfnItem3DFxStatic[] staticFxs = m2Item.Item3d.Fx.StaticFxs;
                for (int i = 0; i < staticFxs.Length; i++)
                {
                    if (staticFxs[i] == null)
                    {
                        continue;
                    }
                    S_StaticFX fx = new S_StaticFX();
                    fx.AttachPoint = staticFxs[i].AttachPoint ?? string.Empty;
                    fx.FXName = staticFxs[i].FXName ?? string.Empty;
                    mStaticFxs.Add(fx);
                }
            }
            return true;
        }

        /// <summary>
        /// The class as a number (White 0 upwards), used to pick name styles.
        /// </summary>
        public int itemClassValue
        {
            get { return (int)ItemClass; }
        }

        /// <summary>
        /// Gift-level experience a magic pet gets from one of these items.
        /// </summary>
        public string ItemMagicPet
        {
            get { return MagicPetItem.ToString(); }
        }

        public string GetNameWithColor()
        {
            string cStr = m_Name;
            ClientCommon.DrawStrWithColor(ref cStr, ItemClass);
            return cStr;
        }

        /// <summary>
        /// The roles bit mask: bit (1 &lt;&lt; role) for each role that may use the item; 0 means
        /// every role.
        /// </summary>
        public uint GetRoleReq()
        {
            return m2Item.ItemBasic != null ? m2Item.ItemBasic.Role : 0;
        }

        /// <summary>
        /// The roles named by the role mask, in role order; empty when every role may use the item.
        /// </summary>
        public List<ERole> GetRolReqList()
        {
            List<ERole> list = new List<ERole>();
            uint mask = GetRoleReq();
            for (int role = (int)ERole.TianMen; role < (int)ERole.NB_ROLES; role++)
            {
                if ((mask & (1u << role)) != 0)
                {
                    list.Add((ERole)role);
                }
            }
            return list;
        }

        /// <summary>
        /// True when role may use the item: the mask is 0 or has the role's bit.
        /// </summary>
        public bool IsRoleFix(ERole role)
        {
            uint mask = GetRoleReq();
            if (mask == 0)
            {
                return true;
            }
            int bit = (int)role;
            return bit >= 0 && bit < 32 && (mask & (1u << bit)) != 0;
        }

        /// <summary>
        /// The equipment slots (equipment inventory) the item goes into; the slot numbers are the
        /// entries of the equip info list. Null when the item is not worn.
        /// </summary>
        public List<TInvLocation> GetEquipLocation()
        {
            if (m2Item.ItemBasic == null || m2Item.ItemBasic.ItemEquipInfo == null || m2Item.ItemBasic.ItemEquipInfo.ItemEquipLimit == null)
            {
                return null;
            }
            int[] slots = m2Item.ItemBasic.ItemEquipInfo.ItemEquipLimit;
            List<TInvLocation> list = new List<TInvLocation>();
            for (int i = 0; i < slots.Length; i++)
            {
                list.Add(new TInvLocation(INVENTORY.TInventory.enEquipment, slots[i]));
            }
            return list;
        }

        public string[] GetItemEquipSlotInfo()
        {
            return m2Item.ItemBasic != null && m2Item.ItemBasic.ItemEquipInfo != null ? m2Item.ItemBasic.ItemEquipInfo.ItemEquipInfo : null;
        }

        public bool TimeLimited()
        {
            return m2Item.ItemBasic != null && m2Item.ItemBasic.TimeLimited;
        }

        public uint LimitTime()
        {
            return m2Item.ItemBasic != null ? m2Item.ItemBasic.LimitTime : 0;
        }

        public uint GetPackItemSlotNum()
        {
            return m2Item.ItemBasic != null ? m2Item.ItemBasic.PackSlotNum : 0;
        }

        /// <summary>
        /// True for items that stand for a currency: their type lies in the money range
        /// (BeginMoney to EndMondy).
        /// </summary>
        public bool IsCurrency()
        {
            return m_ItemType >= TItemType.BeginMoney && m_ItemType <= TItemType.EndMondy;
        }

        public string GetItemShowType()
        {
            return m2Item.ItemClient != null ? m2Item.ItemClient.ShowType : string.Empty;
        }

        public string GetItemBackGroundDescription()
        {
            return m2Item.ItemClient != null ? m2Item.ItemClient.BkgDes : string.Empty;
        }

        public string[] GetSelectableGift()
        {
            return m2Item.ItemClient != null ? m2Item.ItemClient.SelectableGiftList : null;
        }

        public bool GetGiftIsProbability()
        {
            return m2Item.ItemClient != null && m2Item.ItemClient.GiftIsProbability;
        }

        public string GetStyleIdEx()
        {
            return m2Item.ItemClient != null ? m2Item.ItemClient.StyleIdEx : string.Empty;
        }

        public uint GetDyaPart()
        {
            return m2Item.ItemClient != null ? m2Item.ItemClient.DyaPart : 0;
        }

        /// <summary>
        /// The quality frame sprite of the item class, e.g. "quality_3".
        /// </summary>
        public string GetItemQualitySprite()
        {
            return string.Format("quality_{0}", (int)ItemClass);
        }

        /// <summary>
        /// The tooltip text: the coloured name, the description and, when withPrice, the selling
        /// price, laid out by the format css ({0} name, {1} description, {2} price).
        /// </summary>
        public string GetTooltip(string css, bool withPrice)
        {
            string price = withPrice ? m_SellingPrice.ToString() : string.Empty;
            if (string.IsNullOrEmpty(css))
            {
                return string.Format("{0}\n{1}", GetNameWithColor(), itemDescription);
            }
            return string.Format(css, GetNameWithColor(), itemDescription, price);
        }

        public string GetTooltip(string css)
        {
            return GetTooltip(css, false);
        }

        public int Endurance()
        {
            return m2Item.BestProperty != null ? m2Item.BestProperty.Endurance : 0;
        }

        public int EnduranceRecover()
        {
            return m2Item.BestProperty != null ? m2Item.BestProperty.Endurance_recover : 0;
        }

        public DfnProperty[] GetBestPropertys()
        {
            return m2Item.BestProperty != null ? m2Item.BestProperty.BestProperty : null;
        }

        public DfnProperty[] GetRunePropertys()
        {
            return m2Item.ItemRune != null ? m2Item.ItemRune.PropertyEx : null;
        }

        /// <summary>
        /// The basic record of the item (class, level, quality...); null for a sheet read without one.
        /// </summary>
        public DfnItemBasic GetDfnItemBasic()
        {
            return m2Item.ItemBasic;
        }

        public int GetRuneLevel()
        {
            return m2Item.ItemRune != null ? m2Item.ItemRune.Level : 0;
        }

        public string GetRunemLevelUpTable()
        {
            return m2Item.ItemRune != null ? m2Item.ItemRune.LevelUpList : string.Empty;
        }

        public DfnEquipRune GetEquipRune()
        {
            return m2Item.EquipRune;
        }

        public DfnGemExcavate[] GetOpenRuneSlotCost()
        {
            return m2Item.OpenRuneSlotCost;
        }

        public int GetGemCuttingExp()
        {
            return m2Item.GemCuttingStone != null ? m2Item.GemCuttingStone.gemCuttingExp : 0;
        }

        public DfnItemEnchantOneCost GetItemEnchantOneCost()
        {
            return m2Item.ItemEnchantOneCost;
        }

        public ItemSoulStarDfn GetSoulDfn()
        {
            return m2Item.ItemSoul;
        }

        public DfnItemFashion GetItemFashion()
        {
            return m2Item.ItemFashion;
        }

        public WingDfn[] GetWings()
        {
            return m2Item.Wings;
        }

        public string GetWeaponTrail()
        {
            return m2Item.Item3d != null && m2Item.Item3d.Fx != null ? m2Item.Item3d.Fx.Trail : string.Empty;
        }

        public List<S_StaticFX> GetStaticFxs()
        {
            return mStaticFxs;
        }

        /// <summary>
        /// The index-th static effect, or null when there is none.
        /// </summary>
        public S_StaticFX GetFX(int index)
        {
            if (index < 0 || index >= mStaticFxs.Count)
            {
                return null;
            }
            return mStaticFxs[index];
        }
    }
}
