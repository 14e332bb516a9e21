/*
 * Value type that describes how an effect is attached: a mode, a bone and an XYZ offset. Build
 * copies these from a DfnStickMode, casting the offsets to float, or resets to the unknown state
 * when given null. IsValid then tells whether a mode was set.
 */
using UnityEngine;
using T3Network;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

namespace T3Sheets
{
	public struct FxStickMode
	{

		/// <summary>
		/// Counting up from Spawn = 0 puts StaticMatrix at 10, the same value StaticObjectCastRay
		/// is given explicitly, so the two compare equal. UserBoneRay follows at 11.
		/// </summary>
		public enum TStickMode
		{
			Spawn=0,						    
			UserBone,	    //挂接点
			Follow,			//跟随 
            AttachWeapon,	//挂主手武器 
			VisualBone,		//挂视觉目标 
			BoxColiderTop, 	//挂模型包围盒顶端
			None,			//不挂任何东西
			FollowNoRotation,//随角跟随但不旋转
			OrientedTowardTargeter,  //目标的朝向
			UserBoneOrientedTowardTargeter,//目标的方向跟着挂接点
			StaticMatrix,	//静止的Matrix
			StaticObjectCastRay = 10,
			UserBoneRay,		//角色挂接点到目标方向的射线
			SpawnPermanent,//原点生成并处于常驻状态
			Unknown,		//未知
		  
		};
		/// <summary>
		/// NB_StickBone follows Tail and doubles as the UnKnown value. Reset stores it as the
		/// no-bone marker.
		/// </summary>
		public enum TStickBone
		{	
			Head = 0,	//头部
			Chest,		//胸部	
			LeftHand=2 ,//左手	
			RightHand , //右手 	
			LeftArm	  , //左膀	
			RightArm,	//右膀	
			LeftLeg	,	//左腿	
			RightLeg,	//右腿	
			LeftFoot,	//左脚	
			RightFoot,	//右脚	
			LeftHorm,	//左光环
			RightHorm,	//右光环
			LeftEye,	//左眼	
			RightEye,	//右眼	
			Tail,			
            NB_StickBone,
            UnKnown = NB_StickBone,
		}
        
        public TStickMode Mode;			// 挂接方式
        public TStickBone UserBoneName;		// 备用的挂接点名称
        public float	OffsetX;		// 偏移量
        public float	OffsetY;		
        public float	OffsetZ;		

        public void Reset()
        {
            // IsValid tests against the Unknown mode, so a stick mode that has just been reset
            // reports itself invalid.
            Mode = TStickMode.Unknown;
            UserBoneName = TStickBone.NB_StickBone;
            OffsetX = OffsetY = OffsetZ = 0f;
        }
		public bool IsValid()
		{
			return Mode != TStickMode.Unknown;
		}
		public void Build(DfnStickMode sheet)
		{
			if (sheet == null)
			{
				Reset();
				return;
			}

            Mode = sheet.StickMode;
			UserBoneName = sheet.StickBone;
            OffsetX = (float)sheet.OffsetX;
            OffsetY = (float)sheet.OffsetY;
            OffsetZ = (float)sheet.OffsetZ;
		}
		private void serial(BitMemStream itemStream)
		{
		}
	};
}
