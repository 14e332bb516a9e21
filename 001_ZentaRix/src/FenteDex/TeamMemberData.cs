/*
 * Describes one team member in separate parts (basic data, HP and MP, position, buffs), each
 * filled from its own server message by an Init method and emptied by Clear. CTeamMemberDataEx
 * owns one of each part and exposes their fields through properties whose getters fall back to
 * defaults and whose setters create a missing part. CTeamFlag holds whether the player is in a
 * team plus the leader's and own role ids, and turns those ids into slot indexes by asking the
 * TeamManager singleton. TeamManager also stores CTMBasicData objects on their own in its
 * applicant array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using ZentaRix;
using T3Network;


namespace FenteDex
{
	public class CTeamCommon
	{
		/// <summary>
		/// 消息的版本号
		/// </summary>
		public const int TMBASICDATAVERSION = 1;
		public const int TMSYNCHPMPVERSION = 1;
		public const int TMSYNCPOSVERSION = 1;
		public const int TMFLAGVERSION = 1;

	}

	//==============================================================================================================
	public class ITeamData
	{
	}
	/// <summary>
	/// 基本的信息
	/// </summary>
	public class CTMBasicData : ITeamData
	{
		/// <summary>
		/// Set true only by Init and false by Clear; TeamManager treats false as an empty slot.
		/// </summary>
		public bool Present = false;
		// 是否还存在 临时的数据，用于服务器清掉变量
		public bool isOnline = false;
		public byte Level = 0;
		public byte Role = 0;
		public byte Sex = 0;
		public string CustomIcon = string.Empty;
		public int Power = 0;
		public string name = string.Empty;
		public string GuildName = string.Empty;
		public ulong FullId = 0;
		public int Vip = 0;
		public uint m_SheetID = 0;		
		public int m_CampID = 0;		// 阵营
        /// <summary>
        /// Reset to 0 by both Clear and Init.
        /// </summary>
        public int mTimeTick        = 0;

		/// <summary>
		/// Each union is reset and filled through its 64-bit VProperty64 view.
		/// </summary>
		public VisualPropertyInfo.UnionVPA VisualPropA = new VisualPropertyInfo.UnionVPA();
		public VisualPropertyInfo.UnionVPB VisualPropB = new VisualPropertyInfo.UnionVPB();
		public VisualPropertyInfo.UnionVPC VisualPropC = new VisualPropertyInfo.UnionVPC();

		public void Clear()
		{
			isOnline = false;
			Present = false;
			Level = 0;
			Role = 0;
			Sex = 0;
			Power = 0;
			name = string.Empty;
			GuildName = string.Empty;
			FullId = 0;
			Vip = 0;
			m_SheetID = 0;			
			m_CampID = 0;
            mTimeTick = 0;

			VisualPropA.VProperty64 = 0;
			VisualPropB.VProperty64 = 0;
			VisualPropC.VProperty64 = 0;
		}
		/// <summary>
		/// A null message leaves everything unchanged, Present included.
		/// </summary>
		public void Init(PBMsgTeamBaseData pbMsg)
		{
			if (null == pbMsg)
			{
				return;
			}
			Present = true;
			// Only ROLE_STATUS_ONLINE counts as online; every other status reads as offline.
			isOnline = pbMsg.status == ERoleStatus.ROLE_STATUS_ONLINE;
			// Level, role and sex are narrowed to bytes, so a level of 300 would be stored as 44.
			Level = (byte)pbMsg.level;
			Role = (byte)pbMsg.role;
			Sex = (byte)pbMsg.sex;
			CustomIcon = pbMsg.head_icon;
			Power = pbMsg.battle_score;
			FullId = pbMsg.full_id;
			Vip = pbMsg.vip_level;
			m_SheetID = pbMsg.sheet_id;
			m_CampID = pbMsg.camp;
			// The name arrives as UTF-8 bytes and is decoded here.
			name = Encoding.UTF8.GetString(pbMsg.name);
			GuildName = pbMsg.guide_name;
            mTimeTick = 0;

			// A message without visual data leaves the three unions with their earlier values.
			if (pbMsg.visual_prop != null)
			{
				VisualPropA.VProperty64 = pbMsg.visual_prop.vpa_value;
				VisualPropB.VProperty64 = pbMsg.visual_prop.vpb_value;
				VisualPropC.VProperty64 = pbMsg.visual_prop.vpc_value;
			}
		}
	}

	/// <summary>
	/// 血量和蓝量
	/// </summary>
	public class CTMSyncHPMP : ITeamData
	{
		public int CurHp = 0;
		public int MaxHp = 0;
		public int CurMp = 0;
		public int MaxMp = 0;

		public void Clear()
		{
			CurHp = 0;
			MaxHp = 0;
			CurMp = 0;
			MaxMp = 0;
		}
		public void Init(PBMsgTeamSyncHPMP pbMsg)
		{
			if (null == pbMsg)
			{
				return;
			}
			// A null message leaves the previous HP and MP values in place.
			CurHp = pbMsg.cur_hp;
			MaxHp = pbMsg.max_hp;
			CurMp = pbMsg.cur_mp;
			MaxMp = pbMsg.max_mp;
		}
	}
	/// <summary>
	/// 坐标以及地图信息
	/// </summary>
	public class CTMSyncPos : ITeamData
	{
		public int posX = 0;
		public int posY = 0;
		public ushort mapId = 0;
		public void Clear()
		{
			posX = 0;
			posY = 0;
			mapId = 0;
		}

		public void Init(PBMsgTeamSyncPos pbMsg)
		{
			if (null == pbMsg)
			{
				return;
			}
			posX = pbMsg.posX;
			posY = pbMsg.posY;
			// The map id is narrowed to 16 bits, so 70000 would become 4464.
			mapId = (ushort)pbMsg.mapId;
		}
	}
	/// <summary>
	/// BUFF消息的同步
	/// </summary>
	public class CTMSyncBuff : ITeamData
	{
		public List<Int32> mBuffList;

		public void Clear()
		{
			if (mBuffList != null)
				mBuffList.Clear();
		}

		public void Init(PBMsgTeamBuffInfo pbMsg)
		{
			// A message without buff ids leaves the current list untouched. Otherwise the list is
			// created on first use and then replaced, not appended to.
			if (pbMsg == null || pbMsg.buffId == null)
				return;

			if (mBuffList == null)
				mBuffList = new List<Int32>();

			mBuffList.Clear();
			mBuffList.AddRange(pbMsg.buffId);
		}
	}

	//==============================================================================================================
	/// <summary>
	/// 一个玩家身上的所有数据。
	/// </summary>
	public class CTeamMemberDataEx
	{
		/// <summary>
		/// Stored outside the basic data. Clear resets it to 0, and TeamManager sets it when it
		/// claims a slot.
		/// </summary>
		public uint RoleId { get; set; }

		//////////////////////////////////////////////////////////////////////////
		// 是否在线
		//
		public bool IsOnLine
		{
			get { return mBasicData == null ?  false : mBasicData.isOnline; }
		}
		//////////////////////////////////////////////////////////////////////////
		// 是否存在
		//
		public bool Present
		{
			// Every property here follows one pattern: the getter gives a default when its part is
			// missing, and the setter creates the part first. The constructor builds all four
			// parts and nothing here sets them back to null, so these null branches are not
			// reached for objects built by it.
			get { return mBasicData == null ? false : mBasicData.Present; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.Present = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 角色在全局中的Id
		// 
		public ulong FullId
		{
			get { return mBasicData == null ? 0 : mBasicData.FullId; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.FullId = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 等级
		//
		public byte Level
		{
			get { return mBasicData == null ? (byte)0 : mBasicData.Level; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.Level = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 游戏名称
		//
		public string Name
		{
			get { return mBasicData == null ? string.Empty : mBasicData.name; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.name = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 角色
		//
		public Common.ERole Role
		{
			get { return mBasicData == null ? Common.ERole.unknown : (Common.ERole)mBasicData.Role; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.Role = (byte)value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 性别
		//
		public Common.ESex Sex
		{
			get { return mBasicData == null ? Common.ESex.NoSex : (Common.ESex)mBasicData.Sex; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.Sex = (byte)value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 头像,头像为客户端进行配置，将头像存放在搞配置对应ID中
		//
		public string CustomIcon
		{
			get { return mBasicData == null ? string.Empty : mBasicData.CustomIcon; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.CustomIcon = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 是否VIP角色
		//
		public int VIP
		{
			get { return mBasicData == null ? (int)0 : mBasicData.Vip; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.Vip = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 表ID
		//
		public uint SheetId
		{
			get { return mBasicData == null ? (uint)0 : mBasicData.m_SheetID; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.m_SheetID = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 阵营
		//
		public int CampID
		{
			get { return mBasicData == null ? (int)0 : mBasicData.m_CampID; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.m_CampID = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 公会名称
		//
		public string GuildName
		{
			get { return mBasicData == null ? string.Empty : mBasicData.GuildName; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.GuildName = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 战斗力
		//
		public int Power
		{
			get { return mBasicData == null ? (int)0 : mBasicData.Power; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.Power = value;
			}
		}

        //////////////////////////////////////////////////////////////////////////
        // 这个是客户端到这个时间之后，收不到这个玩家的信息就自动没有这个玩家的信息。
        public int TimeTick
        {
            get { return mBasicData == null ? (int)0 : mBasicData.mTimeTick; }
            set
            {
                if (null == mBasicData) mBasicData = new CTMBasicData();
                mBasicData.mTimeTick = value;
            }
        }

		// 显示性数据
		public VisualPropertyInfo.UnionVPA VisualPropA
		{
			get { return mBasicData == null ? default(VisualPropertyInfo.UnionVPA) : mBasicData.VisualPropA; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.VisualPropA = value;
			}
		}
		public VisualPropertyInfo.UnionVPB VisualPropB
		{
			get { return mBasicData == null ? default(VisualPropertyInfo.UnionVPB) : mBasicData.VisualPropB; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.VisualPropB = value;
			}
		}
		public VisualPropertyInfo.UnionVPC VisualPropC
		{
			get { return mBasicData == null ? default(VisualPropertyInfo.UnionVPC) : mBasicData.VisualPropC; }
			set
			{
				if (null == mBasicData) mBasicData = new CTMBasicData();
				mBasicData.VisualPropC = value;
			}
		}

		//////////////////////////////////////////////////////////////////////////
		// 当前血量
		//
		public int CurHp
		{
			get { return mHPMP == null ? (int)0 : mHPMP.CurHp; }
			set
			{
				if (null == mHPMP) mHPMP = new CTMSyncHPMP();
				mHPMP.CurHp = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 最大血量
		//
		public int MaxHp
		{
			get { return mHPMP == null ? (int)0 : mHPMP.MaxHp; }
			set
			{
				if (null == mHPMP) mHPMP = new CTMSyncHPMP();
				mHPMP.MaxHp = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 当前蓝量
		//
		public int CurMp
		{
			get { return mHPMP == null ? (int)0 : mHPMP.CurMp; }
			set
			{
				if (null == mHPMP) mHPMP = new CTMSyncHPMP();
				mHPMP.CurMp = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 最大蓝量
		//
		public int MaxMp
		{
			get { return mHPMP == null ? (int)0 : mHPMP.MaxMp; }
			set
			{
				if (null == mHPMP) mHPMP = new CTMSyncHPMP();
				mHPMP.MaxMp = value;
			}
		}

		//////////////////////////////////////////////////////////////////////////
		// 服务器坐标X
		//
		public int posX
		{
			get { return mPos == null ? (int)0 : mPos.posX; }
			set
			{
				if (null == mPos) mPos = new CTMSyncPos();
				mPos.posX = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 服务器坐标Y
		//
		public int posY
		{
			get
			{
				return mPos == null ? (int)0 : mPos.posY;
			}

			set
			{
				if(null == mPos) mPos = new CTMSyncPos();
				mPos.posY = value;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// 地图上的位置
		//
		public Vector3 Pos
		{
			get
			{
				if (mPos == null)
				{
					return Vector3.zero;
				}

				float x = 0f, y = 0f, z = 0f;
				// Server coordinates go through GameClient.ServerPosToClientPos with 0 as the
				// third input; with no position part, the result is Vector3.zero.
				GameClient.ServerPosToClientPos(mPos.posX, mPos.posY, 0, ref x, ref y, ref z);
				return new Vector3(x, y, z);
			}
		}

		//////////////////////////////////////////////////////////////////////////
		// MapID
		//
		public ushort mapId
		{
			get { return mPos == null ? (ushort)0 : mPos.mapId; }
			set 
			{
				if (null == mPos) mPos = new CTMSyncPos();
				mPos.mapId = value;
			}
		}

		// buff信息
		public List<Int32> BuffInfo
		{
			get
			{
				if (mBuff == null)
					mBuff = new CTMSyncBuff();

				// Can be null until a buff message carrying ids arrives, because CTMSyncBuff
				// creates its list only in Init.
				return mBuff.mBuffList;
			}
		}

		//////////////////////////////////////////////////////////////////////////
		private CTMBasicData mBasicData = null;	// 玩家的基本信息
		private CTMSyncHPMP mHPMP = null;	// 玩家的血量和蓝量
		private CTMSyncPos mPos = null;	// 玩家的位置信息以及地图信息
		private CTMSyncBuff mBuff = null;	// buff的信息


		public CTeamMemberDataEx()
		{
			mBasicData = new CTMBasicData();
			mHPMP = new CTMSyncHPMP();
			mPos = new CTMSyncPos();
			mBuff = new CTMSyncBuff();
		}

		/// <summary>
		/// The part objects are kept and emptied rather than replaced.
		/// </summary>
		public void Clear()
		{
			if (null != mBasicData)
			{
				mBasicData.Clear();
			}
			if (null != mHPMP)
			{
				mHPMP.Clear();
			}
			if (null != mPos)
			{
				mPos.Clear();
			}

			if (mBuff != null)
				mBuff.Clear();

			// Resetting the role id is what lets TeamManager hand this slot to another role.
			RoleId = 0;
		}

		public void InitBasic(PBMsgTeamBaseData pbMsg)
		{
			if (null == mBasicData)
			{
				mBasicData = new CTMBasicData();
			}
			mBasicData.Init(pbMsg);
		}

		public void InitHPMP(PBMsgTeamSyncHPMP pbMsg)
		{
			if (null == mHPMP)
			{
				mHPMP = new CTMSyncHPMP();
			}
			mHPMP.Init(pbMsg);
		}

		public void InitPos(PBMsgTeamSyncPos pbMsg)
		{
			if (null == mPos)
			{
				mPos = new CTMSyncPos();
			}
			mPos.Init(pbMsg);
		}

		public void InitBuff(PBMsgTeamBuffInfo pbMsg)
		{
			if (mBuff == null)
				mBuff = new CTMSyncBuff();

			 mBuff.Init(pbMsg);
		}
	}


	public class CTeamFlag : ITeamData
	{
		public bool mIsInTeam  = false;

		public uint leader_id { get; private set; }

		public uint my_id { get; private set; }

		public byte mLeaderIndex
		{
			// Computed on every read by searching TeamManager's slots. The result is 255 outside a
			// team, and also 255 when the role is in no slot, because -1 narrows to 255.
			get { return mIsInTeam ? (byte)Singleton<TeamManager>.GetInstance().GetIndexByRoleId(leader_id) : Byte.MaxValue; }
		}

		public byte mMyIndex
		{
			get { return mIsInTeam ? (byte)Singleton<TeamManager>.GetInstance().GetIndexByRoleId(my_id) : Byte.MaxValue; }
		}
		
		public CTeamFlag()
		{
			mIsInTeam = false;
		}

		public void Init(PBMsgTeamFlagUpdateNotice response)
		{
			// A null notice leaves the flag as it was.
			if (null == response)
			{
				return;
			}

			mIsInTeam = response.is_in_team;

			leader_id = response.leader_id;

			my_id = response.my_id;
		}
	}
	//==============================================================================================================
}
