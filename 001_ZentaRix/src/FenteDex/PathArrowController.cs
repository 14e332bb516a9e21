/*
 * Drives a guide-arrow particle near the player's feet that points toward a destination.
 * Destinations come from two sources. One is a GEPathArrowDestUpdata event carrying a Vector3; the
 * other, in single-player PvE maps, is a search once per second for the nearest attackable enemy
 * or the map's next spawn point. Update runs that search first and then turns the visible arrow
 * toward the destination at the arrow's own height. AttachFootArrowFx must create the arrow first,
 * or neither source shows anything.
 */
using UnityEngine;
using FenteDex;
using Common;

namespace FenteDex
{
    internal class PathArrowController : MonoBehaviour {
        /// <summary>
        /// Awake sets this and OnDestroy clears it, so it points to the latest live instance or is
        /// null.
        /// </summary>
        public static PathArrowController s_PathArrowController = null;
        void Awake()
        {
            footArrowParticel = null;
            s_PathArrowController = this;
        }
        // Use this for initialization
        void Start () 
        {
            isShowPath = false;
            // OnDestroy removes these handlers using the same delegates.
            Singleton<ClientEventManager>.Instance.AddProcessFunction(GameEventID.GEPathArrowDestUpdata, UpdataDest);
            Singleton<ClientEventManager>.Instance.AddProcessFunction(GameEventID.GECanclePathArrow, CanclePathArrow);
        }

        void OnDestroy()
        {
            s_PathArrowController = null;
            Singleton<ClientEventManager>.Instance.RemoveProcessFunction(GameEventID.GEPathArrowDestUpdata, UpdataDest);
            Singleton<ClientEventManager>.Instance.RemoveProcessFunction(GameEventID.GECanclePathArrow, CanclePathArrow);
        }

        // Update is called once per frame
        void Update()
        {
            FBArrowUpdate();
            
            
            if(!isShowPath)
            {
                return;
            }


            if (null != footArrowParticel && null != footArrowParticel.GetTransform())
            {
                // Setting dest to the arrow's height keeps LookAt turning the arrow only around
                // the vertical axis.
                dest.y = footArrowParticel.GetTransform().position.y;
                footArrowParticel.GetTransform().LookAt(dest);
            }
        }

        public void AttachFootArrowFx(CharacterEntity entity)
        {
            if(entity == null)
            {
                return;
            }
            // The arrow sits 0.2 above the entity's transform and moves with it as a child.
            footArrowParticel = ParticleManager.GetInstance().CreateParticleInstance(
                         "o_guide_arrow", Vector3.zero, 16, false, Ixlelia.Common.EParticleType.Unknown, false);

            if (null != footArrowParticel && null != entity.GetInstance())
            {
                footArrowParticel.Parent(entity.GetInstance().GetTransform());
                footArrowParticel.LocalPos = Vector3.up * 0.2f;
            }
        }

        public void DettachFootArrowFx()
        {
            if(footArrowParticel == null)
            {
                return;
            }
            footArrowParticel.Parent(null);
            footArrowParticel.Stop();

            // The arrow is stopped and unparented before it goes back to the particle manager
            // through AddFX.
            ParticleManager.GetInstance().AddFX(footArrowParticel);
            footArrowParticel = null;
        }

        public bool GetArrowPosition(ref Vector3 pos)
        {
            // Returns the last destination even while hidden; the bool tells whether the arrow is
            // showing.
            pos = dest;
            return isShowPath;
        }

        void UpdataDest(ClientEvent eve)
        {
            if (eve == null || eve.GetParametersCout() <= 0)
            {
                return;
            }

            // Events that arrive before an arrow exists are dropped along with their destination.
            if (footArrowParticel == null)
            {
                return;
            }
            
            eve.GetParameter<Vector3>(ref dest,0);

            PlayArrowParticle();
        }

        void PlayArrowParticle()
        {
            // If the arrow is already showing, the timer is left alone, so repeated events do not
            // postpone the next search.
            if (isShowPath || footArrowParticel == null)
            {
                return;
            }
            footArrowParticel.SetActive(true);

            isShowPath = true;

            // Showing the arrow postpones the next target search by one second.
            m_fElapsedTime = c_re_find_target_time;
        }

        void CanclePathArrow(ClientEvent eve)
        {
            HideArrowParticle();
        }

        void HideArrowParticle()
        {
            if (!isShowPath)
            {
                return;
            }

            if (footArrowParticel != null)
            {
                footArrowParticel.Stop();
                footArrowParticel.SetActive(false);
            }

            isShowPath = false;
        }

        #region FB

        /// <summary>
        /// Outside single-player PvE the arrow is left to the destination events; without battle map
        /// info, or while the player is in combat, it is hidden.
        /// </summary>
        void FBArrowUpdate()
        {
            UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
            if(userEntity == null)
            {
                return;
            }
            ZentaRix.PBEScenePlayType scenePlayType = CMapManager.GetInstance().CurScenePlayType;
            if (scenePlayType != ZentaRix.PBEScenePlayType.eSPT_SinglePvE)
            {
                return;
            }
            
            MapBattle mapInfo = AutoBattleManager.GetInstance().GetCurMapInfo();
            if (mapInfo == null)
            {
                HideArrowParticle();
                return;
            }

            if (userEntity.IsCombatStatus())
            {
                HideArrowParticle();
                return;
            }

            UpdateTargetPos(userEntity, mapInfo);
        }

        /// <summary>
        /// These set the search interval in seconds and the horizontal distance at which the arrow
        /// hides.
        /// </summary>
        private const float c_re_find_target_time = 1.0f;
        private const float c_disappear_dis = 3.0f;
        private float m_fElapsedTime = 0f;
        private void UpdateTargetPos(UserEntity userEntity, MapBattle mapInfo)
        {
            if (userEntity == null || mapInfo == null)
            {
                return;
            }
            bool isFindTarget = false;
            // A search runs only when the timer has run out, and it covers a range of 500.
            if (m_fElapsedTime <= 0)
            {
                CharacterEntity entity = null;

                entity = AttackModeManager.GetNearestCanAttackEntity(userEntity, (TAttactMode)userEntity.GetAttackMode(),
                    (TAttactTargetType)userEntity.GetAttackTargetType(), 500f);

                m_fElapsedTime = c_re_find_target_time;

                if (entity != null)
                {
                    dest = entity.GetPosition();
                    isFindTarget = true;
                }
                else
                {
                    // With no enemy found, the arrow falls back to the map's spawn points and is
                    // hidden if there are none.
                    if (mapInfo.mapPos == null)
                    {
                        HideArrowParticle();
                        return;
                    }
                    int allPosListCount = mapInfo.mapPos.Length;
                    if (allPosListCount == 0)
                    {
                        HideArrowParticle();
                        return;
                    }

                    // A hidden arrow aims at mapIndex and then advances it. Example with three
                    // points and mapIndex 0: dest becomes point 0 and mapIndex becomes 1. Once
                    // mapIndex reaches 3, no target is found, but the index still advances.
                    if (!isShowPath)//当前箭头没有显示 将箭头移动到下一波刷怪点
                    {
                        if (mapInfo.mapIndex < allPosListCount)
                        {
                            dest = mapInfo.GetMapPos(mapInfo.mapIndex);
                            isFindTarget = true;
                        }

                        ++(mapInfo.mapIndex);
                    }
                    else // 如果剩余的怪物小于1 那么将箭头设置到这一波的刷怪点那里去
                    {
                        // For a visible arrow, mapIndex - 1 is the point picked at the last
                        // advance, for example point 0 when mapIndex is 1.
                        if (mapInfo.mapIndex >= 1 && mapInfo.mapIndex <= allPosListCount)
                        {
                            dest = mapInfo.GetMapPos(mapInfo.mapIndex - 1);
                            isFindTarget = true;
                        }
                        else
                        {
                            HideArrowParticle();
                            return;
                        }
                    }
                }
            }
            else
            {
                m_fElapsedTime -= Time.deltaTime;
            }
            // This runs every frame, so the arrow hides once it is within 3 units of dest
            // horizontally. The next search, with the arrow hidden, then moves on to the following
            // spawn point.
            if (null != footArrowParticel)
            {
                 tempPos = footArrowParticel.Pos;
                dest.y = tempPos.y;
                if (Vector3.Distance(dest, tempPos) <= c_disappear_dis) // 如果距离怪物有微小距离那么久直接将寻路箭头隐藏
                {
                    HideArrowParticle();
                    return;
                }
            }
            // The arrow is shown only when this frame's search found a target. Between searches,
            // only the distance check above changes its visibility.
            if (isFindTarget)
            {
                PlayArrowParticle();
            }
        }

        #endregion

        private Vector3 dest;
        private Vector3 tempPos;
        private ParticleInstance footArrowParticel;
        private bool isShowPath = false;
    }
}
