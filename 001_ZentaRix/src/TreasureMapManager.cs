/*
 * Handles treasure-map items in three stages. UseTreasureMapRequest stores the clicked item slot
 * and its map info, then sends a search request to the server. UseTreasureMap later checks the
 * stored slot against the player's level, builds a tag string from the map's coordinates and
 * passes it to the tag parser. OnUseTreasureMap also builds a pet entity from the sheet named in
 * treasuremap_config; OnPetSpawnComplete places that pet in front of the player, and ClearPet
 * removes it. Encounter incidents can chain to the next treasure map in the bag, and adventure
 * cinemas send the encounter-execute message either when the cutscene ends or right away.
 */
using System;
using T3Sheets;
using System.Xml.Serialization;
using UnityEngine;
using GameSwitch;
using Assets.Scripts.Logic.Utility;

using Common;
using FenteDex;
using ZentaRix;

/// <summary>
///  icon_combine_16:藏宝地图
/// </summary>
public class TreasureMapManager : Singleton<TreasureMapManager>
{
    /// <summary>
    /// XML shape read from treasuremap_config; PetSheetName is the only field copied out, into
    /// mPetSheetName.
    /// </summary>
    public class CTreasureMapCfg
    {
        public string PetSheetName = string.Empty;
    }

    /// <summary>
    /// Set by UseTreasureMapRequest, read by UseTreasureMap and cleared by ClearCurTreasureMap.
    /// </summary>
    GameItemSlot mCurItemSlot;
    string mPetSheetName = string.Empty;
    /// <summary>
    /// Built by OnUseTreasureMap; OnPetSpawnComplete and ClearPet do nothing while it is null.
    /// </summary>
    PetEntity mPetEntity = null;
    PBTreasureMapInfo mCurTreasureMapInfo;

    public GameItemSlot CurItemSlot
    {
        get { return mCurItemSlot; }
        set { mCurItemSlot = value; }
    }

    public PBTreasureMapInfo CurTreasureMapInfo
    {
        get { return mCurTreasureMapInfo; }
        set { mCurTreasureMapInfo = value; }
    }

	public void OnUpdate(float deltaTime)
	{
		
	}

	public void Init()
	{
		// Registers LoadTreasureMapConfig as the loader callback, so mPetSheetName stays at its
		// initial value until the config text arrives.
		Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCTreasureMapConfig, "treasuremap_config", LoadTreasureMapConfig, null);

	}

	void LoadTreasureMapConfig(string xmlText)
	{
		// Null or empty text returns early and keeps the previous sheet name.
		if (string.IsNullOrEmpty(xmlText)) return;

		try
		{
			// A parse failure is caught and logged as a warning, leaving mPetSheetName unchanged.
			CTreasureMapCfg info = GenericXmlSerializer.ReadFromXmlString<CTreasureMapCfg>(xmlText);
			if (info != null)
			{
				mPetSheetName = info.PetSheetName;
			}
		}
		catch (System.Exception ex)
		{
			UnityEngine.Debug.LogWarning("load treasuremap_config error : " + ex.ToString());
		}
	}

	public Vector3 GetClientPos(PBTreasureMapInfo treasureMapInfo)
	{
		if (treasureMapInfo == null)
			return Vector3.zero;
		
		// Casting through ushort keeps only the low 16 bits, so a map_id of 65537 becomes 1.
		int mapId = (int)(ushort)treasureMapInfo.map_id;
		Vector3 svrPos = new Vector3(treasureMapInfo.coordinate_x, treasureMapInfo.coordinate_y, 0);
		Vector3 clientPos = Vector3.zero;
		// Server z is fixed at 0, and the float components are cast to int, which truncates toward
		// zero before conversion.
		GameClient.ServerPosToClientPos((int)svrPos.x, (int)svrPos.y, (int)svrPos.z,
			ref clientPos.x, ref clientPos.y, ref clientPos.z, (ushort)mapId);

		return clientPos;
	}

    /// <summary>
    /// 清除当前点击使用到的藏宝地图
    /// </summary>
    public void ClearCurTreasureMap()
    {
        mCurItemSlot = null;
        mCurTreasureMapInfo = null;
    }

    /// <summary>
    /// 点击使用藏宝地图
    /// </summary>
    public void UseTreasureMapRequest(GameItemSlot itemSlot)
    {
        if (itemSlot != null)
        {
            // The slot and its info are stored before the request goes out, because UseTreasureMap
            // reads mCurItemSlot rather than taking a parameter.
            mCurTreasureMapInfo = itemSlot.GetTreasureMapInfo();
            mCurItemSlot = itemSlot;
            T3MsgHandle.MsgItem.SendSearchTreasuryRequest(itemSlot.GetSheetID());
        }
    }

	/// <summary>
	/// 藏宝尋物處理(土矿地图: 取得位置, 打开地图)
	/// </summary>
	/// <returns>是否成功使用地图</returns>
	public bool UseTreasureMap()
	{
		// The package window closes before any check runs, so it closes even when this method
		// returns false.
		GameUIManager.instance.CloseWindowToRollback("package_panel");
		GameItemSlot itemSlot = mCurItemSlot;
		if (itemSlot == null)
		{
			DebugLog.Log("UseTreasureMap itemSlot = null");
			return false;
		}

		UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
		if (entity == null)
		{
			return false;
		}
		if(itemSlot.GetSheet() == null)
		{
			return false;
		}
		int userMinLev = itemSlot.GetSheet().userMinLevel;
		// When the player is under userMinLevel, the formatted limit text is shown with userMinLev
		// as its first format argument if that string exists and is non-empty; otherwise a generic
		// use-error message is shown.
		if(entity.GetLevelValue() < userMinLev)
		{
			string msg = string.Empty;
			bool isExit = Singleton<StrMgrEx>.GetInstance().GetStrEx("TREASSUREMAP_LEVEL_LIMIT", out msg);
			if(isExit && !string.IsNullOrEmpty(msg))
			{
				string info = string.Format(msg, userMinLev);
				Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(info, "TREASSUREMAP_LEVEL_LIMIT");
			}
			else
			{
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage("TREASSUREMAP_USE_ERROR");
			}
			return false;
		}

		// Map info is read from the slot again, not from mCurTreasureMapInfo.
		PBTreasureMapInfo treasureMapInfo = itemSlot.GetTreasureMapInfo();
		if (treasureMapInfo == null)
		{
			DebugLog.Log("UseTreasureMap treasureMapInfo = null");
			return false;
		}
		ushort mapId = (ushort)treasureMapInfo.map_id;

		// The static string TreasureMapPath is a format string whose arguments 0 to 3 are map id,
		// x, y and camp id, in that order.
		string stE_Tag = string.Format(
					T3StringManager.StringManagerParser.instance().GetStaticStringVal("TreasureMapPath"),
					mapId,
					treasureMapInfo.coordinate_x,
					treasureMapInfo.coordinate_y,
					treasureMapInfo.camp_id);

		ClientCommon.parseETag(stE_Tag);
		return true;
	}

	public bool OnUseTreasureMap()
	{		
		// The pet is built only after a successful use. A missing or non-PetSheet sheet returns
		// false even though the map step above has already run.
		bool success = UseTreasureMap();

		if(!success)
		{
			return false;
		}

		PetSheet petSheet = SheetManager.GetInstance().GetSheetByName(mPetSheetName) as PetSheet;
		if(petSheet == null)
		{
			return false;
		}

		mPetEntity = new PetEntity();
		mPetEntity.SetSlotType(ESlotType.TreasureMapPetAvatar);

		mPetEntity.BuildEntity((byte)253, petSheet);
		mPetEntity.SetMode(MBEHAV.EMode.NORMAL);

		return true;
	}

	public void OnPetSpawnComplete()
	{
		if(mPetEntity == null)
		{
			return;
		}

		// OnCharacterCreated is called before the instance check, so it runs even when no game
		// object exists yet.
		mPetEntity.OnCharacterCreated();

		if(mPetEntity.GetInstance() == null || mPetEntity.GetInstance().InstanceObject == null)
			{
			return;
		}

		int childLayer = LayerMask.NameToLayer("SPC");
		GameObject petGameObj = mPetEntity.GetInstance().InstanceObject;
		UserEntity ue = AIController.GetInstance().GetUserEntity();
		if(ue == null)
		{
			return;
		}
		// The target point is one unit along the player's forward vector; for example, a player at
		// (10,0,5) facing +z gives (10,0,6).
		Vector3 curv = ue.GetPosInstance().Pos;
		Vector3 targetv = curv + ue.GetPosInstance().GetTransform().forward * 1f;

		petGameObj.layer = childLayer;
		// The pet survives scene loads; ClearPet is the method here that releases it.
		UnityEngine.Object.DontDestroyOnLoad(petGameObj);
		ObjectCommon.SetObjAllChildLayer(petGameObj, childLayer);
		petGameObj.transform.position = targetv;

		mPetEntity.SetPosition(targetv.x, targetv.y, targetv.z);
		mPetEntity.SetAnimation(TAnimStateStateId.Attack2, WrapMode.Default, EAnimCrossFadeType.Default, false);
	}

	public void ClearPet()
	{
		if(mPetEntity != null)
		{
			// The entity is removed from EntityManager by its slot and then notified, and only
			// after that is the reference dropped.
			EntityManager.GetInstance().RemoveObjEntity(mPetEntity.GetSlot());
			mPetEntity.OnRemoveOldEntity();
			mPetEntity = null;
		}
	}

    #region treasuremap_incident cinema_story
    public GameItemSlot GetNextTreasureMap()
    {
        // Scans bag slots in index order and returns the first one that has map info and an item
        // type of TreasureMap, or null if there is no bag or no match.
        InvBase inv = Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag);
        if (inv == null) 
            return null;

        int count = inv.GetSlotCount();
        for(int i = 0; i < count; i++)
        {
            GameItemSlot itemSlot = inv.GetItemSlot(i);
            if(itemSlot == null || itemSlot.GetTreasureMapInfo() == null) 
                continue;

            ItemSheet itemSheet = itemSlot.GetSheet();
            if (itemSheet == null)
                continue;

            if (itemSheet.m_ItemType == TItemType.TreasureMap)
            {
                // As a side effect, this sets mCurTreasureMapInfo but not mCurItemSlot.
                mCurTreasureMapInfo = itemSlot.GetTreasureMapInfo();
                return itemSlot;
            }
        }

        return null;
    }

    public void HandleTreasureIncident(UInt32 id)
    {
        // An unknown id, or a sheet that is not an EncounterIncidentSheet, returns without any
        // action.
        EncounterIncidentSheet incidentSheet = Singleton<SheetManager>.GetInstance().GetSheetByID(id) as EncounterIncidentSheet;
        if (incidentSheet == null)
            return;

        EncounterIncidentSheet.EncounterIncidentType incidentType = incidentSheet.TIncidentType;
        
        switch (incidentType)
        {
            case EncounterIncidentSheet.EncounterIncidentType.DropOutItems:
                // Only DropOutItems acts: it requests a search with the next treasure map and
                // shows a notice. Every other incident type falls through with no effect.
                GameItemSlot itemSlot = GetNextTreasureMap();
                if (itemSlot != null)
                {
                    this.UseTreasureMapRequest(itemSlot);
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage("TREASSUREMAP_SEARCH_NEXT");
                }
                break;
            case EncounterIncidentSheet.EncounterIncidentType.EnterDungeon:
                break;
            case EncounterIncidentSheet.EncounterIncidentType.AcceptQuest:
                break;
            case EncounterIncidentSheet.EncounterIncidentType.RefreshShopNPC:
                break;
            case EncounterIncidentSheet.EncounterIncidentType.RefreshQuestNPC:
                break;
            case EncounterIncidentSheet.EncounterIncidentType.RefreshLocalMonster:
                break;
            case EncounterIncidentSheet.EncounterIncidentType.RefreshWorldMonster:
                break;
            case EncounterIncidentSheet.EncounterIncidentType.Unknown:
            default:
                break;
        }
    }

    public void HandleAdventureCinema(UInt32 id, ECinemaOrder order)
    {
        // Becomes true only when the execute message is deferred to the end of an accept-order
        // cutscene.
        bool sendEventExecute = false;
        EncounterIncidentSheet incidentSheet = Singleton<SheetManager>.GetInstance().GetSheetByID(id) as EncounterIncidentSheet;
        if (incidentSheet != null)
        {
            // In accept order, a nonzero cinema id plays with a handler that sends the execute
            // request at cutscene end. In complete order, the cinema plays with no handler, so
            // ShowAdventureTip sends the request at once.
            if (order == ECinemaOrder.enAccCinema)
            {
                int storyId = incidentSheet.AccStoryId;
                if (storyId != 0)
                {
                }

                int cinemaId = incidentSheet.AccCinemaId;
                if (cinemaId != 0)
                {
                    sendEventExecute = true;
                    CCinemaManager.CutsceneEndEvent handler = new CCinemaManager.CutsceneEndEvent(() =>
                    {
                        T3MsgHandle.MsgItem.SendServerExcutingHappyEncountRequest();
                    });

                    PlayAdventureCinema(cinemaId, handler);
                }
            }
            else if (order == ECinemaOrder.enComCinema)
            {
                int storyId = incidentSheet.ComStoryId;
                if (storyId != 0)
                {
                }

                int cinemaId = incidentSheet.ComCinemaId;
                if(cinemaId != 0)
                {
                    PlayAdventureCinema(cinemaId);
                }
            }
            else
            {
                Common.DebugLog.LogError("cinema_order error ");
            }
        }

        // This runs even when the sheet is missing or the order is invalid, so the execute request
        // is then sent immediately.
        ShowAdventureTip(sendEventExecute);
    }

    public void ShowAdventureTip(bool sendEventExecute)
    {
        string wenzi = "2.0_hud_03_dyn:rwwc";
        string[] charlines = wenzi.Trim().Split(new char[]{':'});
        if (charlines.Length == 2)
        {
        }

        // Skipped when a cutscene handler already owns the send, so the request comes from the
        // handler or from here but not both.
        if (!sendEventExecute)
        {
            T3MsgHandle.MsgItem.SendServerExcutingHappyEncountRequest();
        }
    }

    public void PlayAdventureCinema(int cinemaID, CCinemaManager.CutsceneEndEvent cutsceneFinished = null)
    {
        // The handler is overwritten on every call, so passing null clears any handler left by an
        // earlier call.
        Singleton<CCinemaManager>.GetInstance().OnCutsceneEndEvent = cutsceneFinished;
        Singleton<CCinemaManager>.GetInstance().PlayCutscene(ECutsceneType.eCT_Task, cinemaID, null, null);
    }
    #endregion
}
