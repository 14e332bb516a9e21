/*
 * Holds job-change and role data for the client. Init registers two config loaders and a handler
 * that returns to login on the change-job event; one loader deserializes the job-change costs and
 * the other parses the role list XML. Server responses fill the refund values shown in the
 * change-back panel and the equipment transfer costs, then raise UI events. The selected role and
 * cloth id are kept for the UI, and Clear resets per-session values but not loaded configs.
 */
using UnityEngine;
using ZentaRix;
using System.Collections.Generic;
using Common;
using Assets.Scripts.Logic.Utility;
using T3MsgHandle;
using System.Xml;

namespace FenteDex
{
	public class CJobManager : Singleton<CJobManager>
	{
		private List<PBChangeJobReMissonSkillBook> mSkillBackList = new List<PBChangeJobReMissonSkillBook> ();
		private PBChangeJobCfg mChangeJobInfo;
		private long mMoney;
		private long mZhenQi;
		private uint mClothId;

		/// <summary>
		/// Currently selected role; SetRole replaces it and GetRole returns it.
		/// </summary>
		RoleConfig roleConfig = new RoleConfig ();

		/// <summary>
		/// Filled by ChangeEquipCost: this one from entries without inheritance, mChecekMoney from
		/// inherited ones.
		/// </summary>
		public List<PBCostMoney> mDefaultMoney;
		public List<PBCostMoney> mChecekMoney;
		public uint mReslutSheet;
		public bool IsChangeJob;

		/// <summary>
		/// Every role from the role config whose open value is not Close.
		/// </summary>
		private List<RoleConfig> m_RoleConifgList = new List<RoleConfig> ();
		/// <summary>
		/// Reused result of GetOpenRoleConfigList, rebuilt on each call.
		/// </summary>
		private List<RoleConfig> mOpenRoleConifgList = new List<RoleConfig>();

		public bool Init ()
		{
			// An existing selection is replaced by a fresh RoleConfig.
			if(roleConfig != null)
			{
				roleConfig = new RoleConfig();
			}
			// Raising GEChangeJob returns the player to login through OnChangeJob.
			Singleton<ClientEventManager>.GetInstance ().AddProcessFunction (Common.GameEventID.GEChangeJob, OnChangeJob);
			Singleton<ConfigLoaderManager>.GetInstance ().AddLoadConfigFunction (EConfigID.eChangeJobConfig, "change_job", LoadChangeJobConfig, null);
			Singleton<ConfigLoaderManager>.GetInstance ().AddLoadConfigFunction (EConfigID.eChangeRoleConfig, "change_role_config", LoadConf, null);
			return true;
		}

		public void Clear ()
		{
			mMoney = 0;
			mZhenQi = 0;
			if (mSkillBackList != null) {
				mSkillBackList.Clear ();
			}
			mClothId = 0;
			if (mDefaultMoney != null) {
				mDefaultMoney.Clear();
			}
			if (mChecekMoney != null) {
				mChecekMoney.Clear();
			}
			mReslutSheet = 0;
			IsChangeJob = false;
			if(mOpenRoleConifgList != null)
			{
				mOpenRoleConifgList.Clear();
			}
		}

		void LoadChangeJobConfig (string config)
		{
			// An empty config logs an error and keeps the previously loaded costs.
			if (string.IsNullOrEmpty (config)) {
				
				DebugLog.LogError ("config is null or  \"\"! ");
				return;
			}
			mChangeJobInfo = GenericXmlSerializer.ReadFromXmlString<PBChangeJobCfg> (config);
		}

		private void LoadConf(string xmlText)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external resources referenced by the XML are not fetched.
			xmlDoc.XmlResolver = null;
			try
			{
				xmlDoc.LoadXml(xmlText);
			}
			catch(System.Exception)
			{
				// Malformed XML returns before the clear below, keeping the earlier role list.
				return;
			}

			m_RoleConifgList.Clear();
			XmlNodeList roleListNode = xmlDoc.SelectNodes("role_config/role");
			XmlElement roleNodeEle = null;
			string attribute;
			int intVal;
			for (int index = 0; index < roleListNode.Count; index++)
			{
				roleNodeEle = roleListNode[index] as XmlElement;
				if (roleNodeEle == null)
					continue;
				
				RoleConfig config = new RoleConfig();
				attribute = roleNodeEle.GetAttribute("type");
				// A missing or non-numeric attribute makes TryParse leave intVal at 0.
				int.TryParse(attribute,out intVal);
				config.m_Type = intVal;
				attribute = roleNodeEle.GetAttribute("sex");
				int.TryParse(attribute,out intVal);
				// Sex values outside 0 to 2 become 2: 5 gives 2, while a missing value gives 0.
				if(intVal < 0 || intVal > 2)
				{
					intVal = 2;
				}
				config.m_Sex = intVal;
				attribute = roleNodeEle.GetAttribute("open");
				int.TryParse(attribute,out intVal);
				config.m_Open = (EOpen)intVal;
				// Closed roles never enter the list; GetOpenRoleConfigList then keeps only those
				// marked Open.
				if(config.m_Open == EOpen.Close)
					continue;
				
				m_RoleConifgList.Add(config);
			}
			
		}

		private void OnChangeJob (ClientEvent eve)
		{
			ReturnLoginManagerEx.GetInstance ().RequestReturn2Login ();
		}

		public void InitChangeBack (PBMsgChangeJobQueryResponse response)
		{
			if (response == null) {
				return;
			}
			mMoney = response.money;
			mZhenQi = response.zhenqi;
			if (mSkillBackList == null) {
				mSkillBackList = new List<PBChangeJobReMissonSkillBook> ();
			}
			// Skill books from the previous response are replaced, not merged.
			mSkillBackList.Clear ();
			mSkillBackList.AddRange (response.skillBook);
			GameUIManager.instance.ShowWindow ("changeback_panel", true);
		}

		public long GetMoney ()
		{
			return mMoney;
		}

		public long GetZhenQi ()
		{
			return mZhenQi;
		}

		public List<PBChangeJobReMissonSkillBook> GetSkillList ()
		{
			return mSkillBackList;
		}
		
		public PBChangeJobCost GetJobCost ()
		{
			if (mChangeJobInfo == null || mChangeJobInfo.cost_list == null || mChangeJobInfo.cost_list.Count == 0) {
				return null;
			}

			return mChangeJobInfo.cost_list [0];
		}

		public int GetJobCostNum ()
		{
			// Defaults to 1 when no cost entry exists; otherwise reads the first entry, as
			// GetJobCost does.
			if (mChangeJobInfo == null || mChangeJobInfo.cost_list == null || mChangeJobInfo.cost_list.Count == 0) {
				return 1;
			}
			return mChangeJobInfo.cost_list [0].cost_num;
		}

		/// <summary>
		/// 设置人物
		/// </summary>
		public void SetRole(RoleConfig info)
		{
			roleConfig = info;
		}

		/// <summary>
		/// 获取当前人物
		/// </summary>
		public RoleConfig GetRole()
		{
			return roleConfig;
		}

		/// <summary>
		/// 设置spu
		/// </summary>
		public void SetClothId(uint clothId)
		{
			mClothId = clothId;
		}

		/// <summary>
		/// 获取当前spu
		/// </summary>
		public uint GetClothId() {
			return mClothId;
		}

		/// <summary>
		/// 可转职人物图片名
		/// </summary>
		public string GetRoleSpriteName(byte roleVal, int sex = 0)
		{
			ERole role = (ERole)roleVal;
			switch(role)
			{
			case Common.ERole.BaiCao:
				return "baicao";
			case ERole.DianCang:
				// Only DianCang depends on sex: 0 picks diancangnan and any other value picks
				// diancangnv.
				if(sex == 0)
					return "diancangnan";
				else
					return "diancangnv";
			case ERole.LingYun:
				return "lingyun";
			case ERole.MiaoYin:
				return "miaoyin";
			case ERole.QiXia:
				return "qixia";
			case ERole.TianMen:
				return "tianmen";
			}
			// Unlisted roles fall back to miaoyin.
			return "miaoyin";
		}

		/// <summary>
		/// 获取已开放角色信息
		/// </summary>
		public List<RoleConfig> GetOpenRoleConfigList()
		{
			if(m_RoleConifgList == null)
				return null;

			if(mOpenRoleConifgList == null)
			{
				mOpenRoleConifgList = new List<RoleConfig>();
			}
			// Each call clears and refills the same list, so an earlier result changes too.
			mOpenRoleConifgList.Clear();
			for(int i = 0;i < m_RoleConifgList.Count;i++)
			{
				if(m_RoleConifgList[i].m_Open == EOpen.Open)
				{
					mOpenRoleConifgList.Add(m_RoleConifgList[i]);
				}
			}
			return mOpenRoleConifgList;
		}

		public void ChangeEquipSuccess (PBMsgEquipTransResponse response)
		{
			if(response == null)
			{
				return;
			}
			// Any non-null response raises the success event.
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGodEquipChangeSuccess);
		}

		public void ChangeEquipCost (PBMsgEquipTransCostResponse response)
		{
			if (response == null || response.money == null)
			{
				return;
			}

			if (mDefaultMoney == null) {
				mDefaultMoney = new List<PBCostMoney> ();
			}
			if(mChecekMoney == null)
			{
				mChecekMoney = new List<PBCostMoney>();
			}
			mReslutSheet = response.result_sheet;
			
			for (int i = 0; i < response.money.Count; i++)
			{
				if(response.money [i] == null )
					continue;
				// is_inherit picks the target list; a later entry of the same kind replaces an
				// earlier one, and the response's list is stored by reference.
				if(!response.money[i].is_inherit)
				{
					mDefaultMoney = response.money[i].money;
				}
				else
				{
					mChecekMoney = response.money[i].money;
				}
			}
			
			// Raised after both lists are set, even when the response held no money entries.
			Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGodEquipChangeMoney);
		}
	}
}
