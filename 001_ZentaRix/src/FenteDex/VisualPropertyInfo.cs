/*
 * Keeps a character's visible appearance, decoded from four packed 64-bit values, and reports
 * changes through delegate callbacks. Each public UpdateVPx takes the new and old raw values and
 * wraps them in bit-field structs. It then compares field by field and only resolves changed
 * fields, or all fields when create is set, into sheets through VisualSlotManager and
 * SheetManager. The resulting mesh names, colours and sheets go into the public properties. With
 * create set, the equipment, weapon, mount and wing callbacks are skipped; the mount fly state,
 * show info and magic pet callbacks follow their own conditions. SetDefaultClothe supplies the
 * fallback clothes used when a clothes slot resolves to no sheet.
 */
using System;

namespace FenteDex
{
    using UnityEngine;
    using T3Sheets;

    public class VisualPropertyInfo
    {
        /// <summary>
        /// Callbacks invoked by the UpdateVPx methods when a decoded appearance field changes.
        /// </summary>
        public delegate void UpdateShowInfo();
        public UpdateShowInfo OnUpdateShowInfo;

        public delegate void ChangeEquipmentInfo(string partName, string modelName, string[] colorName);
        public ChangeEquipmentInfo OnChangeEquipmentInfo;

        public delegate void ChangeWeaponInfo(ItemSheet itemSheet,ItemSheet.S_StaticFX fx);
        public ChangeWeaponInfo OnChangeWeaponInfo;

        public delegate void ChangeWingInfo(ItemSheet itemSheet);
        public ChangeWingInfo OnChangeWingInfo;

        public delegate void ChangeMountInfo(MountSheet mountSheet, uint fashionSlotId);
        public ChangeMountInfo OnChangeMountInfo;

        public delegate void ChangeMountFlyState(byte highFlying);
        public ChangeMountFlyState OnChangeMountFlyState;

        public delegate void ChangeMagicPetInfo(MagicPetSheet magicPetSheet);
        public ChangeMagicPetInfo OnChangeMagicPetInfo;
        
        public delegate void ChangeMagicPetGifteffcet(string effect_name);
        public ChangeMagicPetGifteffcet OnChangeMagicPetGifteffcet;

        public string DefaultClothe;
        public string[] DefaultClotheColor;

        #region 虚拟属性结构体
        //当前装备的虚拟属性
        private UnionVPA mCurVPA;
        private UnionVPB mCurVPB;
        private UnionVPC mCurVPC;

        #region 虚拟属性域结构体
        /// <summary>
        /// Bits 0-15 hold the weapon, 16-31 the clothes, 32-63 the clothes style. Each setter
        /// clears its field and adds the value, which acts as a bitwise OR because the field is
        /// zero after masking.
        /// </summary>
        public struct UnionVPA
        {
            public ulong VProperty64;
            //2byte 武器类型
            public ushort WeaponRight
            {
                get { return (ushort)VProperty64; }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFFFFFF0000;
                    VProperty64 = VProperty64 + temp;
                }
            }

            //2byte 衣服类型
            public ushort Clothe
            {
                get { return (ushort)(VProperty64 >> 16); }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFF0000FFFF;
                    VProperty64 = VProperty64 + (temp << 16); 
                }
            }

            public uint ClotheStyleId
            {
                get { return (uint)(VProperty64 >> 32); }
                set
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xffffffff;
                    VProperty64 = VProperty64 + (temp << 32);
                }
            }

            /// <summary>
            /// Accepts only the four clothes item types; anything else or null returns false and
            /// leaves Clothe untouched.
            /// </summary>
            public bool SetCloth(ItemSheet itemSheet)
            {
                if (itemSheet == null)
                {
                    return false;
                }

                //衣服只有两种涉及外观
                if (itemSheet.m_ItemType != Common.TItemType.LtArm &&
                    itemSheet.m_ItemType != Common.TItemType.MiArm &&
                    itemSheet.m_ItemType != Common.TItemType.HeArm &&
                    itemSheet.m_ItemType != Common.TItemType.Fashion_Raiment
                    )
                {
                    return false;
                }

                ushort avatarInfo = (ushort)VisualSlotManager.GetInstance().GetSlotIdBySheet(itemSheet);
                // Encoding: slot id shifted left one bit, low bit 1 for fashion items, e.g. slot 5
                // fashion gives 11, plain gives 10. Slot ids above 0x7FFF lose their top bit in
                // this ushort.
                avatarInfo <<= 1;
                if (Common.ItemTypeSupport.isFashion(itemSheet.m_ItemType))
                {
                    avatarInfo |= 0x01;
                }
                Clothe = avatarInfo;

                return true;
            }
        };

        /// <summary>
        /// Layout: Role bits 0-7, Mount 8-15, MountInfo 16-23, HighFlying bit 24, SSCampType 25-31,
        /// MaxEquipQuality 32-39, WingType bit 40, Wing 41-55, WingStyleID 56-63.
        /// </summary>
        public struct UnionVPB
        {
            public ulong VProperty64;
            //1byte 玩家角色
            public byte Role
            {
                get { return (byte)VProperty64; }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFFFFFFFF00;
                    VProperty64 = VProperty64 + temp;
                }
            }

            //1byte 坐骑
            public byte Mount
            {
                get { return (byte)(VProperty64 >> 8); }
                set 
                { 
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFFFFFF00FF;
                    VProperty64 = VProperty64 + (temp << 8);
                }
            }

            //1byte 坐骑信息
            public byte MountInfo
            {
                get { return (byte)(VProperty64 >> 16); }
                set 
                { 
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFFFF00FFFF;
                    VProperty64 = VProperty64 + (temp << 16);
                }
            }

            //Bit1 high flying state
            public byte HighFlying
            {
                get { return (byte)((VProperty64 >> 24) & 0x01); }
                set { 
                    // Only 0 or 1 fits here; a larger value is added past bit 24 into the
                    // SSCampType bits.
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFFFEFFFFFF;
                    VProperty64 = VProperty64 + (temp << 24);
                }
            }

            //Bit7 sscamp type
            public byte SSCampType
            {
                get { return (byte)((VProperty64 >> 25) & 127); }
                set
                {
                    // Values above 127 are added past bit 31 into MaxEquipQuality.
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFF01FFFFFF;
                    VProperty64 = VProperty64 + (temp << 25);
                }
            }

            //1byte 玩家装备等级
            public byte MaxEquipQuality
            {
                get { return (byte)(VProperty64 >> 32); }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFF00FFFFFFFF;
                    VProperty64 = VProperty64 + (temp << 32);
                }
            }

            //1bit 翅膀风格类型
            public byte WingType
            {
                get { return (byte)((VProperty64 >> 40) & 0x1); }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFEFFFFFFFFFF;
                    VProperty64 = VProperty64 + (temp << 40);
                }
            }

            //15bit 翅膀id
            public ushort Wing
            {
                get { return (ushort)((VProperty64 >> 41) & 0x7fff); }
                set 
                {
                    // Wing ids above 0x7FFF are added past bit 55 into WingStyleID.
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFF0001FFFFFFFFFF;
                    VProperty64 = VProperty64 + (temp << 41);
                }
            }

            public byte WingStyleID
            {
                get { return (byte)(VProperty64 >> 56); }
                set
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0x00ffffffffffffff;
                    VProperty64 = VProperty64 + (temp << 56);
                }
            }
        };

        //玩家角色附魂信息
        public struct UnionVPC
        {
            public ulong VProperty64;
            //1byte 玩家法宝信息
            public byte MagicPet
            {
                get { return (byte)VProperty64; }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFFFFFFFF00;
                    VProperty64 = VProperty64 + temp;
                }
            }

            public byte Sex
            {
                get { return (byte)(VProperty64 >> 8); }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFFFFFF00FF;
                    VProperty64 = VProperty64 + (temp << 8);
                }
            }
            public byte LingBaoGift
            {
                get { return (byte)(VProperty64 >> 16); }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFFFF00FFFF;
                    VProperty64 = VProperty64 + (temp << 16);
                }
            }
            //1byte 玩家脸型
            public byte Face
            {
                // Face is an auto-property outside VProperty64, so it is not carried by the packed
                // value.
                get;
                set;
            }
            //1byte 玩家脸型颜色
            public byte FaceColor
            {
                get { return (byte)(VProperty64 >> 24); }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFF00FFFFFF;
                    VProperty64 = VProperty64 + (temp << 24);
                }
            }
            //2byte 头发类型
            public ushort HairStyleID
            {
                get { return (ushort)(VProperty64 >> 32); }
                set
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFF0000FFFFFFFF;
                    VProperty64 = VProperty64 + (temp << 32);
                }
            }
            public ushort Hair
            {
                get { return (ushort)(VProperty64 >> 48); }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0x0000FFFFFFFFFFFF;
                    VProperty64 = VProperty64 + (temp << 48);
                }
            }

            /// <summary>
            /// Same slot-id-plus-fashion-bit encoding as SetCloth, but only the BeginFashion item
            /// type is accepted.
            /// </summary>
            public bool SetHair(ItemSheet itemSheet)
            {
                if (itemSheet == null)
                {
                    return false;
                }

                //头只有一种涉及外观
                if (itemSheet.m_ItemType != Common.TItemType.BeginFashion)
                {
                    return false;
                }

                ushort avatarInfo = (ushort)VisualSlotManager.GetInstance().GetSlotIdBySheet(itemSheet);
                avatarInfo <<= 1;
                if (Common.ItemTypeSupport.isFashion(itemSheet.m_ItemType))
                {
                    avatarInfo |= 0x01;
                }
                Hair = avatarInfo;

                return true;
            }
        };

        /// <summary>
        /// Layout: TargetId bits 0-31, State bits 32-39; the remaining bits are unused by these
        /// accessors.
        /// </summary>
        public struct UnionVPD
        {
            public ulong VProperty64;
            //4byte 目标Id
            public UInt32 TargetId
            {
                get { return (uint)VProperty64; }
                set 
                {
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFFFF00000000;
                    VProperty64 = VProperty64 + temp;
                }
            }
            //1byte 拥抱状态
            public byte State
            {
                get { return (byte)(VProperty64 >> 32); }
                set 
                { 
                    ulong temp = value;
                    VProperty64 = VProperty64 & 0xFFFFFF00FFFFFFFF;
                    VProperty64 = VProperty64 + (temp << 32);
                }
            }
        };
        #endregion  
        #endregion

        #region 可获得属性
        //player
        public string Face { get; set; }
        public string[] FaceColor { get; set; }
        public string Accessory { get; set; }
        public string AccessoryColor { get; set; }
        public string Clothe { get; set; }
        public string[] ClotheColor { get; set; }
        public uint ClothStyleID { get; set; }
        public ushort HairStyleID { get; set; }
        public byte WingStyleID { get; set; }
        public string Eyelid { get; set; }
        public string EyelidColor { get; set; }
        public ItemSheet AttachWeaponSheet { get; set; }
        public ItemSheet AttachWingSheet { get; set; }
        public MountSheet AttachMountSheet { get; set; }
        public MagicPetSheet AttackMagicPetSheet { get; set; }

        //activity
        public string HelMet { get; set; }
        public string[] HelMetColor { get; set; }
        public string Hair { get; set; }
        public string[] HairColor { get; set; }
        public string Head { get; set; }
        public string[] HeadColor { get; set; }
        public ItemSheet.S_StaticFX WeaponFX { get; set; }
        public ItemSheet.S_StaticFX WingFX { get; set; }
        public uint MountFashionSlotId { get; set; }
        public VisualPropertyInfo.UnionVPA CurVPA { get { return mCurVPA; } }
        public VisualPropertyInfo.UnionVPB CurVPB { get { return mCurVPB; } }
        public VisualPropertyInfo.UnionVPC CurVPC { get { return mCurVPC; } }
        //monster
        protected string Wing { get; set; }
        protected string[] WingColor { get; set; }
        #endregion

        //为了显示武器挂点的 脚下显示
        private bool mWeaponFootShow = false;

        public bool GetFootShow()
        {
            return mWeaponFootShow;
        }

        /// <summary>
        /// A single colour becomes a one-element array in both the default and current colours; a
        /// null colour keeps the previous colour arrays.
        /// </summary>
        public void SetDefaultClothe(string clothe, string clotheColor)
        {
            DefaultClothe = clothe;
            Clothe = clothe;

            if (clotheColor == null)
            {
                return;
            }
            int itemNum = 1;
            if(itemNum > 0)
            {
                DefaultClotheColor = new string[itemNum];
                DefaultClotheColor[0] = clotheColor;
                ClotheColor = new string[itemNum];
                ClotheColor[0] = clotheColor;
            }
        }

        public void SetDefaultClothe(string clothe, string[] clotheColor)
        {
            DefaultClothe = clothe;
            Clothe = clothe;

            if (clotheColor == null)
            {
                return;
            }
            // An empty array also keeps the previous colours.
            int itemNum = clotheColor.Length;
            if (itemNum > 0)
            {
                DefaultClotheColor = new string[itemNum];
                // Both colour properties end up referencing the caller's array itself, so later
                // edits to that array show in both.
                DefaultClotheColor = clotheColor;
                ClotheColor = new string[itemNum];
                ClotheColor = clotheColor;
            }
        }

        public void SetDefaultWeapon(ItemSheet itemSheet) 
        {
            AttachWeaponSheet = itemSheet;
        }

        //上层的第一个参数是角色节点
        public void UpdateVPA(EntityCL characterEntity, ulong newVPValue, ulong oldVPValue, bool create = false)
        {
            // Wraps the raw values so UpdateVPA can compare the decoded fields.
            UnionVPA newVP = new UnionVPA();
            UnionVPA Oldvp = new UnionVPA();
            newVP.VProperty64 = newVPValue;
            Oldvp.VProperty64 = oldVPValue;
            UpdateVPA(newVP, Oldvp, create);
        }

        public void UpdateVPA(UnionVPA newVP, UnionVPA Oldvp, bool create)
        {
            // Stored before any comparison, so CurVPA reflects the new value even if a lookup
            // later fails.
            mCurVPA.VProperty64 = newVP.VProperty64;  //记录当前的VPA信息

            if (newVP.WeaponRight != Oldvp.WeaponRight || create)
            {
                int temp = newVP.WeaponRight;
                int tempOld = Oldvp.WeaponRight;
                if (temp != tempOld || create)
                {
                    // Low bit chooses the slot type, the rest is the slot id, e.g. 11 gives id 5
                    // in FASHION_ARM_SLOT and 10 gives id 5 in RIGHT_HAND_SLOT.
                    int id = temp >> 1;
                    int type = temp & 0x01;

                    uint Sheetid = 0;
                    if ( type == 0)
                    {
                       Sheetid = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.RIGHT_HAND_SLOT, id);
                    }
                    else
                    {
                        Sheetid = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.FASHION_ARM_SLOT, id);
                    }

                    ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(Sheetid);
                    if (itemSheet != null)
                    {
                        AttachWeaponSheet = itemSheet;
                        WeaponFX = itemSheet.GetFX(0);
                    }
                    else
                    {
                        // WeaponFX is not cleared here and keeps the effect of the previous
                        // weapon.
                        AttachWeaponSheet = null;
                    }

                    if (!create)
                    {
                        //人物已经NewPlayerEntity了
                        OnChangeWeaponInfo(AttachWeaponSheet, WeaponFX);
                    }
                }
            }

            // A style-only change also reloads the clothes sheet so ClothStyleID is updated.
            if (newVP.Clothe != Oldvp.Clothe || create || newVP.ClotheStyleId != Oldvp.ClotheStyleId)
            {
                int id = newVP.Clothe >> 1;
                // Subtracting id shifted back equals the low bit, e.g. Clothe 11 gives id 5 and
                // type 1.
                int type = newVP.Clothe - (id << 1);
                uint Sheetid = 0;

                if (type == 1)
                {
                    Sheetid = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.FASHION_RAIMENT_SLOT, id);
                }
                else
                {
                    Sheetid = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.CHEST_SLOT, id);
                }

                ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(Sheetid);
                if (itemSheet != null)
                {
                    Clothe = itemSheet.mItemMesh;
                    ClotheColor = new string[1];
                    ClotheColor[0] = itemSheet.mItemColor;

                    ClothStyleID = newVP.ClotheStyleId;
                }
                else
                {
                    // No sheet for the slot falls back to the defaults from SetDefaultClothe;
                    // ClothStyleID keeps its previous value.
                    Clothe = DefaultClothe;
                    ClotheColor = DefaultClotheColor;
                }

                if (!create && OnChangeEquipmentInfo != null)
                {
                    // Listeners receive the part name "body" with the resolved mesh and colours.
                    OnChangeEquipmentInfo("body", Clothe, ClotheColor);
                }

            }
        }

        public void UpdateVPB(EntityCL characterEntity, ulong newVPValue, ulong oldVPValue, bool create = false)
        {
            PlayerEntity player = characterEntity as PlayerEntity;
            UnionVPB newVP = new UnionVPB();
            UnionVPB Oldvp = new UnionVPB();
            mCurVPB.VProperty64 = newVPValue;
            newVP.VProperty64 = newVPValue;
            Oldvp.VProperty64 = oldVPValue;

            //重要bug!!!!!!!!  旧的角色是bely拉的，新的角色仍是bely拉，也会触发此处!!!!!!!!!!
            if (player != null)
            {
                // Role is written on every call, whether or not it changed.
                player.mPlayerRole = (Common.ERole)newVP.Role;
            }

            if (newVP.Mount != Oldvp.Mount || newVP.MountInfo != Oldvp.MountInfo || create)
            {
                // Mount sheets are resolved only for the local player, or for any player entity on
                // create.
                if (player != null && (player.IsPlayer() || create))
                {
                    // MountInfo packs the fashion slot in the high nibble and the coat in the low
                    // nibble, e.g. 0x23 gives fashion slot 2 and coat 3.
                    int fashionID = newVP.MountInfo >> 4;
                    int coatId = newVP.MountInfo & 0xf;
                    //外化
                    AttachMountSheet = MountManager.GetInstance().GetMountSheet((int)newVP.Mount, coatId);
                    MountFashionSlotId = (uint)fashionID;
                    if (!create)
                    {
                        if (OnChangeMountInfo != null)
                        {
                            OnChangeMountInfo(AttachMountSheet, MountFashionSlotId);
                        }
                    }
                }
                else
                {
                    //如果不是主角，则不进行是否换上坐骑的检测
                    //将下次可以检查坐骑换上的时间设置为0，当轮到主角，会立刻更正
                    MountManager.GetInstance().SetNextCanChangeMountTime();
                }

                //装备之后触发坐骑的状态检测
                if (player != null && newVP.Mount != 0)
                {
                    // Runs for any player with a nonzero mount, including entities whose mount
                    // sheet was not resolved above.
                    player.CheckIsInitMount();
                }
            }

            if (newVP.HighFlying != Oldvp.HighFlying || create)
            {
                // Unlike most callbacks here, this one also fires on create.
                if (OnChangeMountFlyState != null)
                {
                    OnChangeMountFlyState(newVP.HighFlying);
                }
            }

            if ( player != null )
            {
                // The camp type is stored every call, but head info is refreshed only when it
                // differs from the old value.
                player.mSSCampType = newVP.SSCampType;
                if (newVP.SSCampType != Oldvp.SSCampType)
                {
                    player.OnUpdateHeadInfo(true);
                }

                player.FlushMaxEquipQuality((int)newVP.MaxEquipQuality);
            }

            if (newVP.Wing != Oldvp.Wing || create || newVP.WingStyleID != Oldvp.WingStyleID)
            {
                // The wing id is used directly as the slot id; WingType is not read here.
                uint Sheetid = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.FASHION_WING_SLOT, newVP.Wing);
                ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(Sheetid);
                if (itemSheet != null)
                {
                    AttachWingSheet = itemSheet;
                    WingStyleID = newVP.WingStyleID;
                    WingFX = itemSheet.GetFX(0);
                }
                else
                {
                    // WingStyleID and WingFX keep their previous values when no sheet is found.
                    AttachWingSheet = null;
                }

                if (!create)
                {
                    if (OnChangeWingInfo != null)
                    {
                        // Listeners get the looked-up sheet, which is null when the slot has no
                        // sheet.
                        OnChangeWingInfo(itemSheet);
                    }
                }
            }
        }

        private void UpdateVPC(PlayerEntity player, UnionVPC newVP, UnionVPC Oldvp, bool create = false)
        {
            // Stored first, so CurVPC is current even if a later step throws and the public
            // wrapper logs it.
            mCurVPC.VProperty64 = newVP.VProperty64;//记录当前的VPC信息
            if (newVP.Hair != Oldvp.Hair || create || newVP.HairStyleID != Oldvp.HairStyleID)
            {
                //高位是选择位，低位是没装备或者没配置
                int id = newVP.Hair >> 1;
                int type = newVP.Hair - (id << 1);
                uint Sheetid = 0;
                if (type == 1)
                {
                    Sheetid = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.FASHION_HEADGEAR_SLOT, id);
                }
                else
                {
                    Sheetid = VisualSlotManager.GetInstance().GetSheetID(SLOTTYPE.EVisualSlot.HEAD_SLOT, id);
                }

                ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(Sheetid);
                // When no sheet is found, Hair and HairColor keep their previous values and the
                // callback below still sends them.
                if (itemSheet != null)
                {
                    Hair = itemSheet.mItemMesh;
                    HairColor = new string[1];
                    HairColor[0] = itemSheet.mItemColor;

                    HairStyleID = newVP.HairStyleID;
                }

                if (!create)
                {
                    OnChangeEquipmentInfo("hair", Hair, HairColor);
                }
            }

            //点击头像，如果穿的是特装但不是特装发型则需要显示已有发型
            if (OnUpdateShowInfo != null && create)
            {
                OnUpdateShowInfo();
            }

            #region 法宝状态信息变化更新
            // Magic pet changes are compared even on create, so equal old and new ids do not fire
            // the callback.
            if (newVP.MagicPet != Oldvp.MagicPet)
            {
                string pName = MagicPetManager.GetInstance().GetMagicPetSheetNameById(newVP.MagicPet);
                MagicPetSheet magicPetSheet = SheetManager.GetInstance().GetMagicPetSheet(pName);
                if (magicPetSheet != null)
                {
                    AttackMagicPetSheet = magicPetSheet;
                }
                else
                {
                    AttackMagicPetSheet = null;
                }
                if(OnChangeMagicPetInfo != null)
                {
                    OnChangeMagicPetInfo(AttackMagicPetSheet);
                }
            }
            #endregion

            #region 灵宝附加状态信息变化更新
            // Gift effects are skipped while mIsCreateAtMagicPetUI is set.
            if (newVP.LingBaoGift != Oldvp.LingBaoGift
                && !MagicPetManager.GetInstance().mIsCreateAtMagicPetUI)
            {

                int magicpetIndex = newVP.LingBaoGift;
                string effect = MagicPetManager.GetInstance().GetEffectById(magicpetIndex);
                if(OnChangeMagicPetGifteffcet != null)
                {
                    OnChangeMagicPetGifteffcet(effect);
                }
            }
            // The flag is cleared after every call, so it suppresses the gift effect for one
            // update only.
            MagicPetManager.GetInstance().mIsCreateAtMagicPetUI = false;
            #endregion
        }

        public void UpdateVPC(EntityCL characterEntity, ulong newVPValue, ulong oldVPValue, bool create=false)
        {
            if (characterEntity == null)
            {
                return;
            }

            //特殊效果这里处理，明显不是玩家
            if (characterEntity.GetEntityType() != EntityType.Player
                && characterEntity.GetEntityType() != EntityType.User
                && characterEntity.GetEntityType() != EntityType.Statue
                )
            {
                return;
            }

            // Identical values are ignored unless this is the initial build.
            if (newVPValue == oldVPValue && !create)
            {
                return;
            }

            // The cast sits outside the try, so only failures inside the private update are caught
            // and logged.
            PlayerEntity pcEntity = (PlayerEntity)characterEntity;
            UnionVPC newVP = new UnionVPC();
            UnionVPC Oldvp = new UnionVPC();
            newVP.VProperty64 = newVPValue;
            Oldvp.VProperty64 = oldVPValue;
            // Sex is applied before the other fields so it is set even if the private update
            // throws.
            pcEntity.mPlayerSex = (Common.ESex)newVP.Sex;
            try
            {
                UpdateVPC(pcEntity, newVP, Oldvp, create);
            }
            catch (System.Exception ex)
            {
                Debug.LogWarning("UpdateVPC " + ex.ToString());
            }
        }

        private void UpdateVPD(PlayerEntity player, UnionVPD newVP, UnionVPD Oldvp, bool create = false)
        {
            if (player == null)
            {
                return;
            }

            // A target change alone also re-runs the state handling, e.g. holding a different
            // player.
            if (newVP.State != Oldvp.State || create || newVP.TargetId != Oldvp.TargetId)
            {
                CharacterEntity.HugState curState = (CharacterEntity.HugState)newVP.State;
                // States other than the four handled cases do nothing here.
                switch (curState)
                {
                    case CharacterEntity.HugState.HugState_HoldOther:
                        // The target id identifies the player being held.
                        HoldManager.GetInstance().RegisterHugRelation(player.GetDatasetId(), newVP.TargetId);
                        break;

                    case CharacterEntity.HugState.HugState_None:
                        CInteractionManager.GetInstance().CancelVPTreeSysInteraction(player);
                        HoldManager.GetInstance().RemoveHugRelationByReason(player.GetDatasetId(), Common.EmRemoveHugRelationReason.VPTree);
                        BambooManager.GetInstance().DownBambooByVPTree(player, true);
                        break;

                    case CharacterEntity.HugState.Boating_Leader:
                    case CharacterEntity.HugState.Boating_Member:
                        CInteractionManager.GetInstance().CancelExpressionInteraction(player);
                        BambooManager.GetInstance().SynBambooDataByVPTree(newVP.State, player, newVP.TargetId);
                        break;
                    case CharacterEntity.HugState.Interaction:
                        //到达指定的时间节点进行触发
                        CInteractionManager.GetInstance().ExpressionInteraction(player, (int)newVP.TargetId);
                        break;
                }
            }

        }

        public void UpdateVPD(EntityCL characterEntity, ulong newVPValue, ulong oldVPValue, bool create=false)
        {
            if (characterEntity == null)
            {
                return;
            }
            // Unlike UpdateVPC, Statue entities are excluded here.
            if (characterEntity.GetEntityType() != EntityType.Player
                && characterEntity.GetEntityType() != EntityType.User
                )
            {
                return;
            }

            if (newVPValue == oldVPValue && !create)
            {
                return;
            }

            // No current-value field is kept for this struct; only the relation managers receive
            // the decoded values.
            PlayerEntity pcEntity = (PlayerEntity)characterEntity;
            UnionVPD newVP = new UnionVPD();
            UnionVPD Oldvp = new UnionVPD();
            newVP.VProperty64 = newVPValue;
            Oldvp.VProperty64 = oldVPValue;
            try
            {
                UpdateVPD(pcEntity, newVP, Oldvp, create);
            }
            catch (System.Exception ex)
            {
                Debug.LogWarning("UpdateVPD " + ex.ToString());
            }
        }


    }
}
