/*
 * Tracks the player's titles on the client: which are active, which are shown or grant their
 * bonus, and how long each has left. InitTitleManager sorts the title sheets once into four type
 * buckets, and the change-title XML is parsed by a callback that Init registers with
 * ConfigLoaderManager. Server notices add, update or remove entries in the active-title list,
 * OnUpdate lowers each remaining time by one roughly every second, and SendMsg turns a choice into
 * a title-change request. SetTitleBar fills an entity's title bar from a comma-separated string.
 */
using System;

using System.Collections.Generic;

using System.Xml;

using System.IO;

using ZentaRix;

using UnityEngine;

using T3Sheets;

using T3Network;

using T3MsgHandle;

using Common;



namespace FenteDex

{

    class TitleStateInfo

    {

        public bool mIsActive = false;

        public uint mSheetId = 0;

        public bool mIsUseAppearance = false;         // 是否使用外观称号

        public bool mIsUseBuf = false;                // 是否使用属性加成称号

        public uint mRemainTime = 0;                  // 剩余时间

		public bool mIsFirstActive = false;			  // 是否第一次激活



		/// <summary>
		/// Writes or reads five fields through the BitMemStream in this fixed order, and both ends
		/// must agree on that order; mIsFirstActive is not part of it.
		/// </summary>
		public void SerialState(ref BitMemStream impulse)

        {

            impulse.Serial(ref mIsActive);

            impulse.Serial(ref mSheetId);

            impulse.Serial(ref mIsUseAppearance);

            impulse.Serial(ref mIsUseBuf);

            impulse.Serial(ref mRemainTime);

        }

    }



    //===========================================================



    class NewTitleInfo

    {

        public string mTitleSheet = string.Empty;



        public string mCostSheet = string.Empty;



        public int mCostCount = 0;



        /// <summary>
        /// Intimacy amount from the need_intimacy attribute, compared by GetCloseInfoTxt.
        /// </summary>
        public int mClose = 0;    



        public void LoadConfig(XmlReader xmlReader)

        {

            if (null == xmlReader) return;



            // GetAttribute returns null for a missing attribute, so these fields can end up null
            // rather than empty.
            mTitleSheet = xmlReader.GetAttribute("sheet");



            mCostSheet = xmlReader.GetAttribute("cost_item");



            try

            {

                // Convert.ToInt32 turns a missing attribute (null) into 0. A non-numeric value
                // throws, is logged, and leaves the previous value in place.
                mCostCount = Convert.ToInt32(xmlReader.GetAttribute("cost_count"));

            }

            catch (Exception ex)

            {

                DebugLog.LogException(ex.Message);

            }



            try

            {

                mClose = Convert.ToInt32(xmlReader.GetAttribute("need_intimacy"));

            }

            catch (Exception ex)

            {

                DebugLog.LogException(ex.Message);

            }

        }



        public string GetMoneyInfoTxt()

        {

            TConsumeType moneyType = Singleton<MoneyManger>.GetInstance().GetConsumeTypeFromCurrencyItem(mCostSheet);



            string cost = global::ClientRTextSupport.GetMoneyRTextEx(moneyType, mCostCount);



            int sum = Singleton<MoneyManger>.GetInstance().GetMoneyValue(moneyType);



            // The cost shows red when the player holds less than it, or when it is 0. For example,
            // a cost of 50 with 30 held is red, and with 80 held it is not.
            if (sum < mCostCount || mCostCount == 0)

            {

                cost = string.Format("[S=TextRed]{0}[/S]", cost);

            }



            return cost;

        }



        public string GetCloseInfoTxt()

        {

            // Without a close list, no intimacy text is shown.
            if (null == Singleton<FriendManager>.GetInstance().mCloseList)

            {

                return string.Empty;

            }



            string close = string.Empty;



            for (int i = 0; i < Singleton<FriendManager>.GetInstance().mCloseList.Count; ++i)

            {

                if (null == Singleton<FriendManager>.GetInstance().mCloseList[i] ||

                    null == Singleton<FriendManager>.GetInstance().mCloseList[i].char_base)

                {

                    continue;

                }



                // The first entry that MarryManager.IsCouple accepts decides the colour; later
                // entries are not looked at.
                if (Singleton<MarryManager>.GetInstance().IsCouple(Singleton<FriendManager>.GetInstance().mCloseList[i].char_base.char_id) == true)

                {

                    // Equal counts as too low: with mClose at 100, an intimacy of 100 shows red
                    // and 101 shows MainText.
                    if (Singleton<FriendManager>.GetInstance().mCloseList[i].char_base.intimate_num <= mClose)

                    {

                        close = string.Format("[S=TextRed]{0}[/S]", mClose);



                        return close + "[I=1,34,34]#item_02:qinmi[/I]";

                    }



                    close = string.Format("[S=MainText]{0}[/S]", mClose);



                    return close + "[I=1,34,34]#item_02:qinmi[/I]";

                }

            }



            // When no entry qualifies, the amount shows red.
            close = string.Format("[S=TextRed]{0}[/S]", mClose);



            return close + "[I=1,34,34]#item_02:qinmi[/I]";

        }

    }



    class ChangeTitltInfo

    {

        public List<NewTitleInfo> mTitleList = null;



        public EChangeTitleType mChagneType = EChangeTitleType.enTUnknown;



        public void LoadConfig(XmlReader xmlReader)

        {

            if (null ==  xmlReader)

            {

               return; 

            }



            // A missing or empty type keeps enTUnknown, and so does a non-numeric one, which is
            // also logged.
            if (string.IsNullOrEmpty(xmlReader.GetAttribute("type")) == false)

            {

                try

                {

                    mChagneType =  (EChangeTitleType)Convert.ToInt32(xmlReader.GetAttribute("type"));

                }

                catch (Exception ex)

                {

                    DebugLog.LogException(ex.Message);

                }

            }



            if (null == mTitleList)

            {

                mTitleList = new List<NewTitleInfo>();

            }



            // Rebuilt on every load, so reloading never doubles the entries.
            mTitleList.Clear();



            // ReadSubtree limits the loop to this change_title element and its children.
            XmlReader reader = xmlReader.ReadSubtree();



            while (null != reader && reader.Read())

            {

                if (reader.MoveToContent() != XmlNodeType.Element)

                    continue;



                // Only title elements that carry attributes become entries.
                if (reader.Name != "title" || !reader.HasAttributes)

                    continue;



                NewTitleInfo info = new NewTitleInfo();

                info.LoadConfig(reader);

                mTitleList.Add(info);

            }

        }

    }

    /// <summary>

    /// 角色称号管理类

    /// </summary>

    class TitleManager : Singleton<TitleManager>

    {       

        /// <summary>
        /// Size of mTypeSheetsMap; title types 0 to 3 get one list each.
        /// </summary>
        private const int TITLE_TYPE_COUNT = 4;                             // 称号类型的数量



        public List<NewTitleInfo> mTitleList   = new List<NewTitleInfo>();  // 改造后的称号表



        private List<TitleStateInfo> mTitleStateInfoList = null;		    // 激活称号的信息，每个称号的剩余时间由逻辑服管理



        private List<TitleSheet>[] mTypeSheetsMap = null;                   // 顺序排链表,根据type



        /// <summary>
        /// Seconds gathered since the last one-second tick in OnUpdate.
        /// </summary>
        private float mBeginTime = 0;										// 定时器--1s



        /// <summary>
        /// Set once InitTitleManager has sorted the sheets, so later calls return at once.
        /// </summary>
        private bool mIsInit = false;

        //--------------------------------------我是分割线--------------------------------------



        // 改造称号所需

        private List<ChangeTitltInfo> mChangeTitleList = null;



        public TitleManager()

        {

            mTitleStateInfoList = new List<TitleStateInfo>();



            // All four buckets exist from the start, so lookups before InitTitleManager return
            // empty lists instead of null.
            mTypeSheetsMap = new List<TitleSheet>[TITLE_TYPE_COUNT];



            for (int i = 0; i < TITLE_TYPE_COUNT; ++i)

            {

                mTypeSheetsMap[i] = new List<TitleSheet>();

            }

        }



        // 读取配置

        public void Init()

        {           

            // Registers LoadChangeConfig as the callback for the change_title_config entry;
            // parsing happens when ConfigLoaderManager calls it.
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCChanageTitle,

                "change_title_config", LoadChangeConfig, null);

        }



        private void LoadChangeConfig(string xmlText)

        {

            StringReader strReader = new StringReader(xmlText);



            XmlReader xmlReader = XmlReader.Create(new StringReader(xmlText));



            if (null == xmlReader)

            {

                return;

            }



            if (null == mChangeTitleList)

            {

                mChangeTitleList = new List<ChangeTitltInfo>();

            }



            // Cleared on every load before parsing.
            mChangeTitleList.Clear();



            while (null != xmlReader && xmlReader.Read())

            {

                if (xmlReader.MoveToContent() != XmlNodeType.Element)

                    continue;



                // Only change_title elements with attributes become entries, and each one reads
                // its own title children.
                if (xmlReader.Name != "change_title" || !xmlReader.HasAttributes)

                    continue;



                ChangeTitltInfo info = new ChangeTitltInfo();

                info.LoadConfig(xmlReader);

                mChangeTitleList.Add(info);

            }



            xmlReader.Close();

            strReader.Close();

        }



        public List<TitleSheet>[] GetTypeSheetsMap()

        {

            return mTypeSheetsMap;

        }



        // 初始化称号链表,初始化完成才能使用GetTitleSheetListByType（int）方法

        public void InitTitleManager()

        {

            // 避免多次调用

            if (mIsInit)

            {

                return;

            }



            List<EntitySheet> list = Singleton<global::SheetManager>.GetInstance().GetAllSheets(SheetType.TITLE);



            if (null == list)

            {

                // Without a sheet list, mIsInit stays false, so a later call tries again.
                return;

            }

            DebugLog.LogWarning("TITLE ========================= " + list.Count);

            for (int i = 0; i < list.Count; ++i)

            {

                // Entries that are not TitleSheet objects are skipped.
                TitleSheet info = list[i] as TitleSheet;



                if (null == info)

                {

                    continue;

                }



                AddTitleSheet(info);

            }



            mIsInit = true;

        }



        private void AddTitleSheet(TitleSheet sheet)

        {

            if (null == sheet)

            {

                return;

            }

            int type = (int)sheet.GetTitleType();



            // Types outside 0 to 3 are dropped, not stored.
            if ((int)sheet.GetTitleType() < 0 ||

                type >= TITLE_TYPE_COUNT)

            {

                return;

            }



            if (null == mTypeSheetsMap[type])

            {

                mTypeSheetsMap[type] = new List<TitleSheet>();

            }



            mTypeSheetsMap[type].Add(sheet);

        }



        // INT值和ETitleType值对应

        public List<TitleSheet> GetTitleSheetListByType(ETitleType type)

        {

            int nType = (int)type;



            if (nType < 0 || nType >= TITLE_TYPE_COUNT)

            {

                return null;

            }



            if (null == mTypeSheetsMap || mTypeSheetsMap.Length != TITLE_TYPE_COUNT)

            {

                return null;

            }



            // Returns the live bucket, so callers see sheets added later.
            return mTypeSheetsMap[nType];

        }

		public void OnUpdate()
		{
			// Time builds up until it passes one second, then resets to 0 instead of subtracting,
			// so the overshoot is lost. With 0.4 s frames the sum runs 0.4, 0.8, 1.2 and ticks
			// every third frame, about every 1.2 s.
			mBeginTime += Time.deltaTime;
			if (mBeginTime > 1.0f)
			{
				mBeginTime = 0;
				if(mTitleStateInfoList == null)
					return;
				int nCnt = mTitleStateInfoList.Count;		
				for (int i = 0; i < nCnt; ++i)
				{
					TitleStateInfo info = mTitleStateInfoList[i];
					if (null == info)
						continue;
					// Counts down to 0 and stops there; expired entries stay in the list.
					if (info.mRemainTime > 0)
						info.mRemainTime -= 1;
				}
			}
		}

        // 获得type值最大的数量
        public int GetTypeMaxCount()
        {
            // Size of the largest bucket; buckets of 3, 7, 0 and 2 give 7.
            int count = 0;

            if (null == mTypeSheetsMap || mTypeSheetsMap.Length != TITLE_TYPE_COUNT)
            {
                return 0;
            }

            for (int i = 0; i < TITLE_TYPE_COUNT; ++i)
            {
                if (null == mTypeSheetsMap[i])
                {
                    continue;
                }

                if (mTypeSheetsMap[i].Count > count)
                {
                    count = mTypeSheetsMap[i].Count;
                }
            }
            return count;
        }

        public uint GetRemainTime(uint sheetId)
        {
            // A title not in the list reads as 0 seconds left.
            if (mTitleStateInfoList == null)
                return 0;

            int nCnt = mTitleStateInfoList.Count;
            for (int i = 0; i < nCnt; ++i)
            {
                TitleStateInfo info = mTitleStateInfoList[i];
                if (null == info)
                    continue;
                if (info.mSheetId == sheetId)
                    return info.mRemainTime;
            }

            return 0;
        }

        public TitleStateInfo GetTitleStateInfoBySheetId(uint sheetId)
        {
            int nCnt = mTitleStateInfoList.Count;
            for (int i = 0; i < nCnt; ++i)
            {
                TitleStateInfo info = mTitleStateInfoList[i];
                if (null == info)
                    continue;
                if (info.mSheetId == sheetId)
                    return info;
            }

            // Null when no active entry has this sheet id.
            return null;
        }



        public void Clear()
        {
            // Only the active-title list is emptied; the type buckets and change config stay.
            mTitleStateInfoList.Clear();
        }
        //发送切换称号消息到服务器
        public void SendMsg(uint titleid, bool isappearance, bool active)
        {
            // The two flags pick one of four request types: show or hide the appearance, use or
            // drop the bonus.
            if (isappearance)
            {
                //外观称号
                if (active)
                {
                    //使用
                    MsgTitle.SendTitleChangeRequest(titleid, EUseTitleType.EUseType_Apperance);
                }
                else
                {
                    //取消
                    MsgTitle.SendTitleChangeRequest(titleid, EUseTitleType.EUnuseType_Apperance);
                }
            }
            else
            {
                if (active)
                {
                    //使用
                    MsgTitle.SendTitleChangeRequest(titleid, EUseTitleType.EUseType_Buff);
                }
                else
                {
                    //取消
                    MsgTitle.SendTitleChangeRequest(titleid, EUseTitleType.EUnuseType_Buff);
                }
            }
        }

        // 初始添加称号
        public void OnCharaceterTitleNotice(PBCharacterTitleInfo info)
        {
            if (null == info)
            {
                return;
            }
            bool isExit = false;

            int nCnt = mTitleStateInfoList.Count;
            for (int i = 0; i < nCnt; ++i)
            {
                TitleStateInfo temp = mTitleStateInfoList[i];

                // Entries are matched by title sheet id.
                if (null == temp || temp.mSheetId != info.title_sheet)
                    continue;

                //更新部分信息 剩余时间,装备选项
                isExit = true;
                temp.mIsActive = info.is_active;
                temp.mIsUseAppearance = info.is_use_apperance;
                temp.mIsUseBuf = info.is_use_buff;
                temp.mRemainTime = info.remaining_time;
                temp.mIsFirstActive = info.is_first_active;

                // The id is copied before any removal, so the event below can still carry it.
                uint sheetID = temp.mSheetId;

                // A notice that clears the active flag removes the entry. The break after the
                // event means the shifted list is not walked any further.
                if (!temp.mIsActive)
                {
                    //激活标记清0，说明失效了，从队列中移除
                    mTitleStateInfoList.RemoveAt(i);
                }

                // The event carries the sheet id as its parameter.
                global::ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETitleStateChange);

                if (null != evt)
                {
                    evt.SetID(GameEventID.GETitleStateChange);

                    evt.AddParameter(sheetID);
                }

                break;
            }

            // A notice for an unlisted title that is not active changes nothing and raises no
            // event. New entries raise no GETitleStateChange event, unlike updates.
            if (!isExit && info.is_active)
            {
                // 单个人的称号，剩余时间只记录下来
                TitleStateInfo titleInfo = new TitleStateInfo();

                titleInfo.mIsActive = info.is_active;

                titleInfo.mIsUseAppearance = info.is_use_apperance;

                titleInfo.mIsUseBuf = info.is_use_buff;

                titleInfo.mRemainTime = info.remaining_time;

                titleInfo.mSheetId = info.title_sheet;

                titleInfo.mIsFirstActive = info.is_first_active;

                mTitleStateInfoList.Add(titleInfo);

			    // A first activation shows the TITLE_ACTIVE tip with the title's name. If the
			    // sheet is missing, the entry stays but no tip is shown.
			    if (info.is_first_active)
			    {
					TitleSheet sheet = Singleton<global::SheetManager>.GetInstance().GetSheetByID(info.title_sheet) as T3Sheets.TitleSheet;

					if (sheet == null)
						return;

				    string[] tips = new string[] { sheet.GetTitleName() };
				    Singleton<MessageCodeMgr>.GetInstance().ShowClauseText("TITLE_ACTIVE", tips);
			    }
            }
        }

        public void OnTitleChangeResponse(PBTitleChangeResponse response)
        {
            if (null == response)
            {
                return;
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushChangeTitle);

        }


        /// <summary>
        /// titleInfo is a comma list: the first item is the title sheet id, and the later items
        /// fill $0, $1 and so on in the title style. For example, "12,5,7" with the style "a$0b$1"
        /// gives the icon text "a5b7" and the name of sheet 12.
        /// </summary>
        public bool SetTitleBar(string titleInfo, ref EnttityBars bar)
        {
            if (string.IsNullOrEmpty(titleInfo))
                return false;

            // Both texts are cleared before parsing, so any failure after this point leaves the
            // bar empty.
            bar.mTiltle = string.Empty;
            bar.mTiltleIcon = string.Empty;

            if (string.IsNullOrEmpty(titleInfo) || null == bar)
            {
                return false;
            }

            string[] strs = titleInfo.Split(new char[] { ',' });

            if (null == strs || strs.Length < 1 || null == strs[0])
            {
                return false;
            }

            uint format = 0;

            // A first item that is not a number makes the call fail.
            if (!uint.TryParse(strs[0], out format))
            {
                return false;
            }

            TitleSheet title = Singleton<global::SheetManager>.GetInstance().GetSheetByID(format) as T3Sheets.TitleSheet;

            if (null == title || null == title.GetTitleInfo())
            {
                return false;
            }

            bar.mTiltle = title.GetTitleInfo().TitleName;

            int pos = 0;

            string iconInfo = title.GetTitleInfo().TitleStyle;



            for (int i = 1; i < strs.Length; ++i)

            {

                // Placeholder numbers start at 0 for the second item of the list.
                string param = string.Format("${0}", pos++);

                iconInfo = iconInfo.Replace(param, strs[i]);

            }



            bar.mTiltleIcon = iconInfo;



            return true;

        }





        /// <summary>
        /// Returns the first entry with this type, or null when none matches or the config has not
        /// loaded.
        /// </summary>
        public ChangeTitltInfo GetChangeTitleInfo(EChangeTitleType type)

        {

            if (null == mChangeTitleList)

            {

                return null;

            }



            for (int i = 0; i < mChangeTitleList.Count; ++i)

            {

                ChangeTitltInfo info = mChangeTitleList[i];



                if (null == info)

                {

                    continue;

                }



                if (info.mChagneType == type)

                {

                    return info;

                }

            }



            return null;

        }



        /// <summary>

        /// 通过称号名称判断称号是否激活

        /// </summary>

        /// <param name="titleName">称号名称</param>

        /// <returns></returns>

        public bool IsTitleActive(string titleName)

        {

            // Looks up the sheet by name and then checks its id in the active list.
            TitleSheet title = Singleton<global::SheetManager>.GetInstance().GetSheetByName(titleName) as T3Sheets.TitleSheet;

            if (title == null || title.sheetID == null)

            {

                return false;

            }



            return IsTitleActive(title.sheetID.ID);

        }



        public bool IsTitleActive(uint titleId)

        {

            if (null == mTitleStateInfoList)

            {

                return false;

            }



            for (int i = 0; i < mTitleStateInfoList.Count; ++i)

            {

                TitleStateInfo info = mTitleStateInfoList[i];



                if (null == info)

                {

                    continue;

                }



                if (info.mSheetId == titleId)

                {

                    // Returns the flag of the first entry with this id; the list normally holds
                    // active entries only.
                    return info.mIsActive;

                }

            }



            return false;

        }



        /// <summary>

        /// 通过称号名称判断称号是否在应用

        /// </summary>

        /// <param name="titleName">称号名称</param>

        /// <returns></returns>

        public bool IsTitleAppearanceUse(string titleName)

        {

            // Looks up the sheet by name and then checks its id.
            TitleSheet title = Singleton<global::SheetManager>.GetInstance().GetSheetByName(titleName) as T3Sheets.TitleSheet;

            if (title == null || title.sheetID == null)

            {

                return false;

            }



            return IsTitleAppearanceUse(title.sheetID.ID);

        }



        public bool IsTitleAppearanceUse(uint titleId)

        {

            if (null == mTitleStateInfoList)

            {

                return false;

            }



            for (int i = 0; i < mTitleStateInfoList.Count; ++i)

            {

                TitleStateInfo info = mTitleStateInfoList[i];



                if (null == info)

                {

                    continue;

                }



                if (info.mSheetId == titleId)

                {

                    // Returns the appearance flag of the first entry with this id.
                    return info.mIsUseAppearance;

                }

            }



            return false;

        }

    }

}
