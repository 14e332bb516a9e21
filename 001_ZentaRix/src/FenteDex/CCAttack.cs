/*
 * Wraps attack config sheets for skills. CAttack turns the effect-set sheet names of one
 * CAttackSheet into AnimationFxSet objects, built lazily on property read. CAttackListEntry pairs
 * a CAttackIDSheet with its CAttack and compares entries by that ID, CAttackList builds entries
 * from an AttackListSheet, and the CAttackListManager singleton keeps lists in AttackMap by an int
 * key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography;
using Common.BulletSys;
using BulletManagerModule;
using Battle;
using T3Sheets;

namespace FenteDex
{
    public class CAttack
    {
        public T3Sheets.CAttackSheet Sheet;

        /// <summary>
        /// False until BuildAttcak runs; every property checks it and builds all seven sets on the
        /// first read.
        /// </summary>
        bool mIsBuild = false;

        #region FxSet
        AnimationFxSet mAttackBeginFX;
        AnimationFxSet mAttackLoopFX;
        AnimationFxSet mAttackEndFX;
        AnimationFxSet mAttackStaticObjectCastFX;
        AnimationFxSet mAttackFailFX;

        AnimationFxSet mProjectileFX;
        AnimationFxSet mImpactFX;

        #endregion

        #region Properties
        public AnimationFxSet AttackBeginFX { get { if (!mIsBuild) BuildAttcak(); return mAttackBeginFX; } }
        public AnimationFxSet AttackLoopFX { get { if (!mIsBuild) BuildAttcak(); return mAttackLoopFX; } }
        public AnimationFxSet AttackEndFX { get { if (!mIsBuild) BuildAttcak(); return mAttackEndFX; } }
        public AnimationFxSet AttackStaticObjectCastFX { get { if (!mIsBuild) BuildAttcak(); return mAttackStaticObjectCastFX; } }
        public AnimationFxSet AttackFailFX { get { if (!mIsBuild) BuildAttcak(); return mAttackFailFX; } }

        public AnimationFxSet ProjectileFX { get { if (!mIsBuild) BuildAttcak(); return mProjectileFX; } }

        public AnimationFxSet ImpactFX { get { if (!mIsBuild) BuildAttcak(); return mImpactFX; } }
        #endregion
        #region Logic
        /// <summary>
        /// Stores the sheet and nulls the seven sets. It leaves mIsBuild as it is, so the sets are
        /// built on read only while mIsBuild is still false.
        /// </summary>
        public void Init(CAttackSheet sheet)
        {
            mAttackBeginFX = null;
            mAttackLoopFX = null;
            mAttackEndFX = null;
            mAttackStaticObjectCastFX = null;
            mAttackFailFX = null;
            mProjectileFX = null;
            mImpactFX = null;
            Sheet = sheet;
        }

        void BuildAttcak()
        {
            // The flag is set before the null check, so a missing Sheet is not retried on every
            // read, and all properties then return null.
            mIsBuild = true;

            if (Sheet == null)
            {
                return;
            }

            BuildAttackPart(Sheet.AttackBeginFX, ref mAttackBeginFX);
            BuildAttackPart(Sheet.AttackLoopFX, ref mAttackLoopFX);
            BuildAttackPart(Sheet.AttackEndFX, ref mAttackEndFX);
            BuildAttackPart(Sheet.AttackStaticObjectCastFX, ref mAttackStaticObjectCastFX);
            BuildAttackPart(Sheet.AttackFailFX, ref mAttackFailFX);
            BuildAttackPart(Sheet.projectileFX, ref mProjectileFX);
            BuildAttackPart(Sheet.ImpactFX, ref mImpactFX);
        }

        /// <summary>
        /// An empty name, or a sheet SheetManager cannot find, leaves fxSet as it was; an existing
        /// set object is reused and re-initialized from the new sheet.
        /// </summary>
        void BuildAttackPart(string sheetName, ref AnimationFxSet fxSet)
        {
            if (!string.IsNullOrEmpty(sheetName))
            {
                AnimationFxSetSheet sheet = Singleton<SheetManager>.GetInstance().GetAnimationFxSetSheet(sheetName);
                if (sheet != null)
                {
                    if (fxSet == null)
                    {
                        fxSet = new AnimationFxSet();
                    }
                    fxSet.Init(sheet);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// 1-1
    /// 1-13
    /// 1-25
    /// 2-1
    /// 2-12
    /// 2-37
    /// 
    /// </summary>
    public class CAttackListEntry
    {
        /// <summary>
        /// skill id
        /// </summary>
        public CAttackIDSheet ID;
        public CAttack Attack;

        public CAttackListEntry()
        {
            ID = new CAttackIDSheet();
            Attack = new CAttack();
        }
        public CAttackListEntry(CAttackIDSheet id)
        {
            ID = id;
            Attack = new CAttack();
        }
        /// <summary>
        /// Any object that is not a CAttackListEntry, including null, is unequal; otherwise the IDs
        /// are compared through the == operator below.
        /// </summary>
        public override bool Equals(System.Object o)
        {
            CAttackListEntry p = o as CAttackListEntry;
            if ((System.Object)p != null)
            {
                return this == p;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equality and ordering all go to CAttackIDSheet's operators, so two entries with the same
        /// ID are equal even when their CAttack objects differ.
        /// </summary>
        public static bool operator ==(CAttackListEntry lhs, CAttackListEntry rhs)
        {
            return (lhs.ID == rhs.ID);
        }

        public static bool operator !=(CAttackListEntry lhs, CAttackListEntry rhs)
        {
            return (lhs.ID != rhs.ID);
        }
        public static bool operator >(CAttackListEntry lhs, CAttackListEntry rhs)
        {
            return lhs.ID > rhs.ID;
        }
        public static bool operator <(CAttackListEntry lhs, CAttackListEntry rhs)
        {
            return lhs.ID < rhs.ID;
        }
    }

    public class CAttackList
    {
        public AttackListSheet mAttackSheet = null;
        public List<CAttackListEntry> Attacks = null;
        public static int mMaxSkillLevel = 60;
        public void Init(AttackListSheet attack)
        {
            mAttackSheet = attack;
            BuildAttackList();
        }
        /// <summary>
        /// With a null sheet, Attacks keeps its old value. Otherwise a new list gets one entry per
        /// sheet attack, each CAttack given that attack's sheet, and its effect sets are built
        /// later on demand.
        /// </summary>
        void BuildAttackList()
        {
            if (mAttackSheet == null)
            {
                return;
            }
            Attacks = new List<CAttackListEntry>();

            if (mAttackSheet.Attacks != null)
            {
                for (int i = 0; i < mAttackSheet.Attacks.Count; ++i)
                {
                    CAttackListEntry newEntry = new CAttackListEntry(mAttackSheet.Attacks[i].ID);
                    newEntry.Attack.Init(mAttackSheet.Attacks[i].Attack);
                    Attacks.Add(newEntry);
                }
            }
        }
    }

    public class CAttackListManager : Singleton<CAttackListManager>
    {
        public Dictionary<int, CAttackList> AttackMap = new Dictionary<int, CAttackList>();
        bool IsInited = false;
        Dictionary<uint, uint> mSheetId2AttckId;

        public void Init()
        {
            // Clear and Reset rely on these dictionaries, so Init creates them before calling
            // Clear.
            AttackMap = new Dictionary<int, CAttackList>();
            mSheetId2AttckId = new Dictionary<uint, uint>();

            IsInited = false;
            Clear();
        }

        public void Clear()
        {
            mSheetId2AttckId.Clear();
            Reset();
            IsInited = false;
        }

        public void Reset()
        {
            AttackMap.Clear();
        }
    }
}
