/*
 * Wraps a deserialized mount definition and adds a bone-name table for each show type. Serial
 * fills m2Mount from the stream and then calls AfterSerial. BuildSheet reads m2Mount to fill
 * _BodyToBone, so it finds data only after Serial has run. GetBoneName answers from that table.
 * GetMountShowDfn and the property getters read m2Mount directly.
 */
using UnityEngine;
using System;
using Common;
using System.Collections.Generic;

namespace T3Sheets
{
    public class MountSheet : EntitySheet
    {
        DfnMount m2Mount = new DfnMount();
        /// <summary>
        /// Maps a show type to 16 bone names whose list positions are read as (int)EStickBone.
        /// </summary>
        Dictionary<UInt32, List<string>> _BodyToBone = new Dictionary<UInt32, List<string>>();
                
        public MountSheet()
        {
        }
       
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2Mount.Serial(ref memStream);
            AfterSerial();

            return true;
        }

        /// <summary>
        /// Show entries that are null or have no Localisation are skipped and get no table entry,
        /// so GetBoneName returns an empty string for their show type.
        /// </summary>
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_Mount;

            UInt32 bodyFormID = 0;
            int listCount = 0;
            DfnMountShow[] mountShows = m2Mount.MountShowList;

            if (mountShows != null)
            {
                listCount = mountShows.Length;
            }
            
            DfnMountShow dfn = null;

            for (int j = 0; j < listCount; j++)
            {
                dfn = mountShows[j];

                if (dfn == null || dfn.Localisation == null)
                {
                    continue;
                }

                bodyFormID = mountShows[j].ShowType;
       
                // The order of these Adds is the lookup index. GetBoneName reads position
                // (int)logicBone, so moving a line changes which bone an enum value resolves to.
                // Fifteen named bones are followed by an empty sixteenth slot.
                List<string> boneList = new List<string>();
                boneList.Add(dfn.Localisation.Head);
                boneList.Add(dfn.Localisation.Chest);
                boneList.Add(dfn.Localisation.LeftHand);
                boneList.Add(dfn.Localisation.RightHand);
                boneList.Add(dfn.Localisation.LeftArm);
                boneList.Add(dfn.Localisation.RightArm);
                boneList.Add(dfn.Localisation.LeftLeg);
                boneList.Add(dfn.Localisation.RightLeg);
                boneList.Add(dfn.Localisation.LeftFoot);
                boneList.Add(dfn.Localisation.RightFoot);
                boneList.Add(dfn.Localisation.LeftHorn);
                boneList.Add(dfn.Localisation.RightHorn);
                boneList.Add(dfn.Localisation.LeftEye);
                boneList.Add(dfn.Localisation.RightEye);
                boneList.Add(dfn.Localisation.Tail);
                boneList.Add(string.Empty);

                // When several show entries share a ShowType, the first one kept wins. This
                // matches the first-match scan in GetMountShowDfn.
                if (!_BodyToBone.ContainsKey(bodyFormID))
                {
                    _BodyToBone.Add(bodyFormID, boneList);
                }   
            }

            return true;
        }

        public string mName
        {
            get { return m2Mount.Name; }
        }

        public UInt32 mMountType
        {
            get { return m2Mount.MountType; }
        }

        public string levelUpTable
        {
            get { return m2Mount.LevelUpTable; }
        }
        public string classUpTable
        {
            get { return m2Mount.ClassUpTable; }
        }
        public UInt32 classType
        {
            get { return m2Mount.ClassType; }
        }

        public DfnMountShow[] MountShowList
        {
            get { return m2Mount.MountShowList; }
        }

        /// <summary>
        /// Scans the show list in order for the first entry whose ShowType equals showType. The ref
        /// output is reset to null first, so it is null whenever false is returned, including for a
        /// null or empty list.
        /// </summary>
        public bool GetMountShowDfn(UInt32 showType, ref DfnMountShow rMountShowDfn)
        {
            rMountShowDfn = null;

            DfnMountShow[] mountShowDfnArray = m2Mount.MountShowList;
            int listCount = 0;

            if (mountShowDfnArray != null)
            {
                listCount = mountShowDfnArray.Length;
            }

            DfnMountShow showDfn = null;

            for (int j = 0; j < listCount; j++)
            {
                showDfn = mountShowDfnArray[j];

                if (showDfn == null)
                {
                    continue;
                }
                
                if (showDfn.ShowType == showType)
                {
                    rMountShowDfn = showDfn;

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An unknown show type returns an empty string before the fallback, even for FootBip. For
        /// a known show type the 16-entry list answers every index below 16, so only larger enum
        /// values reach the FootBip fallback.
        /// </summary>
        public string GetBoneName(UInt32 showType, EStickBone logicBone)
        {
            if (!_BodyToBone.ContainsKey(showType))
            {
                return string.Empty;
            }

            if (_BodyToBone[showType] != null && _BodyToBone[showType].Count > (int)logicBone)
            {
                return _BodyToBone[showType][(int)logicBone];
            }

            if (logicBone == EStickBone.FootBip)
            {
                return "Bip000";
            }

            return string.Empty;
        }
    }
}
