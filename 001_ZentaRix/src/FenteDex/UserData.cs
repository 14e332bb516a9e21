/*
 * Keeps a static copy of the local user's server-sent properties and forwards each change to the
 * user entity. Both handlers read a protobuf message from the stream: the init message carries a
 * list of properties and the update message carries one. Each property goes through
 * UpdataUserData, which stores the value by type and calls the matching update on the entity when
 * it exists.
 */
using UnityEngine;
using T3Network;
using ZentaRix;


namespace FenteDex
{
    public class UserData
    {
        /// <summary>
        /// Last received values, stored even while no user entity exists.
        /// </summary>
        public static float mSpeedModifer=0;
        public static byte  mLevelValue=0;             
        public static long  mExpValue=0;
        public static long  mMaxExpValue=0;
        public static byte  mVipLevelValue=0;
        public static long  mVipExpValue=0;     
        public static int   mMaxEnergy = 0;
        public static int   mPvPScore = 0;
        public static byte  mTargetLevel = 0; //目标等级
        // 更新或初始化用户数据
        public static void ImpulseDatabaseInitPlayer(ref BitMemStream impulse)
        {
            // protocol解析
            PBMsgClientDatabaseInit rMsg = impulse.ReadPB<PBMsgClientDatabaseInit>();
            // A message that fails to parse or has no property list changes nothing; otherwise
            // properties are applied in list order, so a later duplicate type overwrites an
            // earlier one.
            if (rMsg == null)
                return;

            if (rMsg.props == null)
                return;

            for (int i = 0; i < rMsg.props.Count; ++i)
            {
                ClientDatabaseProp prop = rMsg.props[i];
                UpdataUserData(prop);
            }
        }

        
        private static void UpdataUserData(ClientDatabaseProp data)
        {
            if (data == null)
                return;
            // The entity is looked up for each property; when it is missing, the static copy is
            // still updated.
            UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            switch (data.prop_type)
            {
                case EClientDatabasePropType.SPEED_FACTOR:
                    {
                        // Update fSpeedModifer
                        mSpeedModifer = (float)data.prop_value/ 10000;
                        if( entity != null )
                            entity.SetSpeedModifer(mSpeedModifer);
                    }
                    break;
                case EClientDatabasePropType.LEVEL:
                    {
                        // In an unchecked context the byte cast keeps only the low 8 bits, so 300
                        // would be stored as 44.
                        mLevelValue = (byte)data.prop_value;

                        if (entity != null)
                            entity.OnUpdateLvl(mLevelValue);
                    }
                    break;
                case EClientDatabasePropType.EXP_VALUE:
                    {
                        mExpValue = data.prop_value;
                        //新经验显示方式
                        if (entity != null)
                            entity.OnUpdateExp(mExpValue);
                    }
                    break;
                case EClientDatabasePropType.MAX_EXP:
                    {
                        mMaxExpValue = data.prop_value;

                        if (entity != null)
                            entity.OnUpdateMaxExp(mMaxExpValue);
                    }
                    break;
                case EClientDatabasePropType.VIP_LEVEL:
                    {
                        mVipLevelValue = (byte)data.prop_value;

                        if (entity != null)
                            entity.OnUpdateVipLvl(mVipLevelValue);
                    }
                    break;
                case EClientDatabasePropType.VIP_EXP_VALUE:
                    {
                        mVipExpValue = data.prop_value;

                        if (entity != null)
                            entity.OnUpdateVipExp(mVipExpValue);
                    }
                    break;
                case EClientDatabasePropType.PVP_SCORE:
                    {
                        UserData.mPvPScore = (int)data.prop_value;

                        if (entity != null)
                            entity.OnUpdatePvPScore(mPvPScore);
                    }
                    break;
                case EClientDatabasePropType.MAX_ENERGY:
                    {
                        UserData.mMaxEnergy = (int)data.prop_value;

                        if (entity != null)
                            entity.OnUpdateMaxEnergy(mMaxEnergy);
                    }
                    break;
                case EClientDatabasePropType.TARGET_LEVEL:
                    {
                        mTargetLevel = (byte)data.prop_value;

                        if (entity != null)
                            entity.OnTargetInfoChanged(mTargetLevel);
                    }
                    break;
                case EClientDatabasePropType.ACCEPT_EXP://收到经验值
                    {
                        // ACCEPT_EXP is not stored; it only shows the gained amount, and nothing
                        // is shown while the old experience display is enabled.
                        if (xyjClient.Setting.UseOldExpShow)
                            return;
                        if (entity != null)
                            entity.ShowExp((int)data.prop_value);
                    }
                    break;
                // Unknown property types are ignored.
                default:
                    break;
            }
        }

        // 更新或初始化用户数据
        public static void ImpulseDatabaseUpdatePlayer(ref BitMemStream impulse)
        {
            // protocol解析
            PBMsgClientDatabaseUpdate rMsg = impulse.ReadPB<PBMsgClientDatabaseUpdate>();
            // The update message carries a single property; UpdataUserData ignores a null one.
            if (rMsg == null)
                return;

            UpdataUserData(rMsg.prop);
        }
    }
}
