/*
 * Keeps one score record per ScoresType, created by the singleton manager's Init and looked up by
 * the type's integer value. Each Score owns a ScoresInfo tagged with its type; the getters return
 * null until Init runs, and Reset requires Init first because it walks the list.
 */
using System.Collections.Generic;
using UnityEngine;

using Pb = Google.Protobuf;
using proto = Google.Protobuf;
using Common;
using GateProto;

namespace FenteDex
{
    public class Score
    {
        private ScoresInfo	mScoresInfo;

        public Score()
        {
            Init();
        }

        public void Init()
        {
            mScoresInfo = new ScoresInfo();
        }

        /// <summary>
        /// Clears the existing ScoresInfo in place, so references handed out by GetScoresInfo stay
        /// the same object; Init instead replaces it.
        /// </summary>
        public void Reset()
        {
            mScoresInfo.Reset();
        }

        public ScoresInfo GetScoresInfo()
        {
            return mScoresInfo;
        }

        public void Build(ScoresType t)
        {
            mScoresInfo.type = t;
        }
    }
     
    public class ScoresManager : Singleton<ScoresManager>
    {
        private List<Score> mScoresList = null;
        public ScoresManager()
        {

        }

        public Score GetScore(ScoresType type)
        {
            if (mScoresList != null)
            {
                // Position equals the enum value because Init adds types 0, 1, 2 in order; e.g.
                // type 2 is the third entry.
                return mScoresList[(int)type];
            }
            return null;
        }

        public ScoresInfo GetScoresInfo(ScoresType type)
        {
            if (mScoresList != null)
            {
                return mScoresList[(int)type].GetScoresInfo();
            }
            return null;
        }

        public void Init()
        {
            mScoresList = new List<Score>();
            for (int i = 0; i < 3; ++i)
            {
                Score score = new Score();
                score.Build((ScoresType)i);
                mScoresList.Add(score);
            }
        }

        public void Reset()
        {
            for (int i = 0; i < mScoresList.Count; ++i)
            {
                mScoresList[i].Reset();
            }
        }
    }
}
