using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;
using System;
using Common;

public class EquipAtlasSiftItem
{
    public int m_ID = 0;
    public string m_Name = "";
    public int m_Start = 0;
    public int m_End = 0;
}

#if false // a second copy of EquipOccupationType; the one built is in Asset.cs
public enum EquipOccupationType
{
    EOT_MyOccupation = 0,
    EOT_TianMen,
    EOT_BaiCao,
    EOT_MiaoYin,
    EOT_LingYun,
    EOT_DianCang,
    EOT_QiXia,
}
#endif

public class EquipAtlasManager : FenteDex.Singleton<EquipAtlasManager>
{
	public Common.TProduceItemClass m_AtlasClassPopSelect;
	public int m_AtlasLevelPopSelect = 0;
	public EquipOccupationType m_AtlasOccupationSelect = EquipOccupationType.EOT_MyOccupation;
	
	//装备图鉴期数
	public List<EquipAtlasSiftItem> m_EquipAtlasSiftItemList = new List<EquipAtlasSiftItem>();
	//装备造法
	public List<EquipProduceSiftItem> m_EquipProduceSiftItemList = new List<EquipProduceSiftItem>();
	
	public bool Init()
	{
		FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction( EConfigID.eCEquipAtlasSift, "equip_atlas_sift", LoadEquipAtlasSift, null);
		FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction( EConfigID.eCEquipProduceSift, "equip_produce_sift", LoadEquipProduceSift, null);
		return true;
	}

	//设置默认期数
	public void SetDefautLevelSelect()
	{
		if( m_EquipAtlasSiftItemList == null )
		{
			DebugLog.LogError( "m_EquipAtlasSiftItemList is null!" );
			return;
		}
		
		FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
		if( userEntity == null )
		{
			return;
		}
    
		int level = userEntity.GetLevelValue();
		
		// Ranges are tested in list order and the first match wins, so overlapping ranges resolve
		// to the earlier entry.
		for( int AtlasLevelPopSelect=0; AtlasLevelPopSelect<m_EquipAtlasSiftItemList.Count; AtlasLevelPopSelect++ )
		{
			if( m_EquipAtlasSiftItemList[AtlasLevelPopSelect] == null )
			{
				continue;
			}

			// A player below the first range's start still gets range 0 selected. A player above
			// every range, or inside a gap between ranges, keeps the previous selection.
			if( AtlasLevelPopSelect == 0 && level < m_EquipAtlasSiftItemList[AtlasLevelPopSelect].m_Start )
			{
				this.m_AtlasLevelPopSelect = AtlasLevelPopSelect;
				break;
			}

			if( level >= m_EquipAtlasSiftItemList[AtlasLevelPopSelect].m_Start 
			   && level <= m_EquipAtlasSiftItemList[AtlasLevelPopSelect].m_End )
			{
				this.m_AtlasLevelPopSelect = AtlasLevelPopSelect;
				break;
			}
		}
	}

	private void LoadEquipAtlasSift( string config )
	{
		if( m_EquipAtlasSiftItemList == null )
		{
			Common.DebugLog.LogError( "m_EquipAtlasSiftItemList is null!" );
			return;
		}
		
		if (string.IsNullOrEmpty(config))
		{
			DebugLog.LogError("config is null or  \"\"! ");
			return;
		}
		
		// The old list is cleared only after config passes the empty check, so an empty config
		// keeps the ranges from the last load.
		m_EquipAtlasSiftItemList.Clear();
		
		XmlReader xmlReader = XmlReader.Create(new StringReader(config));
		if( xmlReader == null )
		{
			Debug.LogError( "xmlReader null" );
			return;
		}
		
		EquipAtlasSiftItem curTemp = null;
		while( xmlReader.Read())
		{
			if( xmlReader.MoveToContent() == XmlNodeType.Element 
			   && xmlReader.Name == "item" )
			{
				curTemp = new EquipAtlasSiftItem();
				// An item element without attributes is skipped rather than added with zero
				// defaults, so list indices follow only the elements that have attributes.
				if (xmlReader.HasAttributes)
				{
					curTemp.m_ID = ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("id"), 0);
					curTemp.m_Start = ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("start"), 0);
					curTemp.m_End = ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("end"), 0);
					// GetAttribute returns null when "name" is absent, so m_Name can be null after
					// a load even though it starts as "".
					curTemp.m_Name = xmlReader.GetAttribute("name");
					
					m_EquipAtlasSiftItemList.Add( curTemp );
				}
			}
		}
		
		xmlReader.Close();
	}

	private void LoadEquipProduceSift( string config )
	{
		if (string.IsNullOrEmpty(config))
		{
			return;
		}
		try
		{
			// The list is set to null before parsing, so a parse failure or a null result leaves
			// it null. Every reader here then returns null or false until a successful reload.
			if( m_EquipProduceSiftItemList != null )
			{
				m_EquipProduceSiftItemList.Clear();
				m_EquipProduceSiftItemList = null;
			}

			EquipProduceSift  equipProduceSift = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<EquipProduceSift>(config);
			if (equipProduceSift != null)
			{
				m_EquipProduceSiftItemList = equipProduceSift.m_EquipProduceSiftItemList;
			}
		}
		catch (Exception e)
		{
			Debug.LogWarning("LoadEquipProduceSift error : " + e.ToString());
		}
	}
	
	public EquipProduceSiftItem GetEquipProduceSiftItem()
	{
		if( m_EquipProduceSiftItemList == null )
		{
			return null;
		}
		
		FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
		if( user == null )
		{
			return null;
		}
		
		ERole role = user.mPlayerRole;
		
		for( int index=0; index<m_EquipProduceSiftItemList.Count; index++ )
		{
			if(m_EquipProduceSiftItemList[index] == null )
			{
				continue;
			}
			
			// The first entry whose m_Suit equals the player's role as an int is used; later
			// entries for the same role are ignored.
			if( m_EquipProduceSiftItemList[index].m_Suit == (int)role )
			{
				return m_EquipProduceSiftItemList[index];
			}
		}
		
		return null;
	}
	
	//获取更高级装备
	private List<EquipItem> GetHighEquipItemList( int site, INVENTORY.TInvLocation mLoc )
	{
		if( m_EquipProduceSiftItemList == null )
		{
			return null;
		}
		
		FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
		if( user == null )
		{
			return null;
		}
		
		int level = user.GetLevelValue();
		
		EquipProduceSiftItem siftItem = GetEquipProduceSiftItem();
        if (siftItem == null || siftItem.m_EquipSiteList == null)
            return null;

		EquipSite curSite = null;
		for( int i=0; i<siftItem.m_EquipSiteList.Count; i++ )
		{
			if( siftItem.m_EquipSiteList[i] == null )
			{
				continue;
			}

			if( siftItem.m_EquipSiteList[i].m_Site == site )
			{
				curSite = siftItem.m_EquipSiteList[i];
				break;
			}
		}

		if( curSite == null || curSite.m_EquipLevelList == null )
		{
			return null;
		}
		
		List<EquipItem> equipItemListTmp = new List<EquipItem>();
		EquipLevel curLevel = null;
		for( int i=0; i<curSite.m_EquipLevelList.Count;i++ )
		{
			if( curSite.m_EquipLevelList[i] == null ||
			   curSite.m_EquipLevelList[i].m_EquipItemList == null )
			{
				continue;
			}
			
			// A level band is taken if it ends at or below the player level, or if it contains
			// that level. This means every band up to and including the current one, with bands in
			// list order.
			if( curSite.m_EquipLevelList[i].m_End <= level ||
			   ( curSite.m_EquipLevelList[i].m_End >= level && curSite.m_EquipLevelList[i].m_Start <= level ))
			{
				curLevel = curSite.m_EquipLevelList[i];
				for( int j=0; j<curLevel.m_EquipItemList.Count; j++ )
				{
					if( curLevel.m_EquipItemList[j] == null )
					{
						continue;
					}
					
					// Only entries with m_Type > 0 are gathered here; type 0 entries are the plain
					// suggestions built by GetEquipItemList.
					if( curLevel.m_EquipItemList[j].m_Type > 0 )
					{
						equipItemListTmp.Add( curLevel.m_EquipItemList[j] );
					}
				}
			}
		}
		
		if( mLoc == null )
		{
			return equipItemListTmp;
		}

        GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mLoc);
        if (itemSlot == null)
            return equipItemListTmp;

        T3Sheets.ItemSheet itemSheet = itemSlot.GetSheet();
        if (itemSheet == null)
            return equipItemListTmp;
        
        bool flag = false;
        int myEquipType = 0;
        for (int i = 0; i < equipItemListTmp.Count; ++i)
        {
           if (equipItemListTmp[i] == null)
               continue;

            if (equipItemListTmp[i].m_SheetName == itemSheet.sheetID.Name)
            {
                myEquipType = equipItemListTmp[i].m_Type;
                flag = true;
                break;
            }
        }

       // When the equipped sheet is in the gathered list, the result is built backwards from the
       // end and stops at the last occurrence of that sheet. It keeps only entries after it whose
       // type is at least the equipped type, and Insert(0) restores the original order. For
       // example, types [1 A, 2 B, 1 C, 3 D] with A equipped give [B, D]; C is dropped because 1 <
       // 1 is false only for equal types... C has type 1 >= 1, so it is kept: [B, C, D].
       if (flag)
       {
           List<EquipItem> equipItemListLastTmp = new List<EquipItem>();
           for (int i = equipItemListTmp.Count - 1; i >= 0; --i)
           {
               if (equipItemListTmp[i] == null)
                   continue;

               if (equipItemListTmp[i].m_SheetName == itemSheet.sheetID.Name)
               {
                   break;
               }

               if (equipItemListTmp[i].m_Type >= myEquipType)
               {
                   equipItemListLastTmp.Insert(0, equipItemListTmp[i] );
               }
           }

           return equipItemListLastTmp;
       }

       // An equipped sheet that is not in the list gives back the full gathered list unchanged.
       return equipItemListTmp;
	}
	
	//获取图鉴列表
	public List<EquipItem> GetEquipItemList( int site, INVENTORY.TInvLocation mLoc)
	{
		if( m_EquipProduceSiftItemList == null )
		{
			return null;
		}
		
		FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
		if( user == null )
		{
			return null;
		}
		
		int level = user.GetLevelValue();
		
		EquipProduceSiftItem curEquipProduceSiftItem = GetEquipProduceSiftItem();
		if( curEquipProduceSiftItem == null || curEquipProduceSiftItem.m_EquipSiteList == null )
		{
			return null;
		}
		
		EquipSite curSite = null;
		for( int i=0; i<curEquipProduceSiftItem.m_EquipSiteList.Count; i++ )
		{
			if( curEquipProduceSiftItem.m_EquipSiteList[i] == null )
			{
				continue;
			}

			if( curEquipProduceSiftItem.m_EquipSiteList[i].m_Site == site )
			{
				curSite = curEquipProduceSiftItem.m_EquipSiteList[i];
				break;
			}
		}
		
		if( curSite == null || curSite.m_EquipLevelList == null )
		{
			return null;
		}
		
		// Type is looked up across all bands of the site, not only the band that matches the
		// level.
		int myEquipType = GetMyEquipType( curSite, mLoc );

		List<EquipLevel> equipLevelListTmp = new List<EquipLevel>();
		EquipLevel curEquipLevel = null;
		int curLevelIndex = 0;
		bool bFound = false;
		for( int i=0; i<curSite.m_EquipLevelList.Count; i++ )
		{
			if( curSite.m_EquipLevelList[i] == null )
			{
				continue;
			}

			curEquipLevel = curSite.m_EquipLevelList[i];
			// The band containing the level is added, followed by the next list index. The index i
			// is checked right after a match, so with overlapping bands the last matching band
			// becomes the anchor.
			if( curEquipLevel.m_End >= level && curEquipLevel.m_Start <= level )
			{
				curLevelIndex = i;
				equipLevelListTmp.Add( curEquipLevel );
				bFound = true;
			}

			// The band after the anchor is added without a range test. If the anchor is the last
			// band, only one band is shown.
			if( bFound && i == curLevelIndex + 1 )
			{
				equipLevelListTmp.Add( curEquipLevel );
				break;
			}
		}
		
		List<EquipItem> equipItemListTmp = new List<EquipItem>();
		
		GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem( mLoc );
		T3Sheets.ItemSheet itemSheet = null;
		if( itemSlot != null )
		{
			itemSheet = itemSlot.GetSheet();
		}

		for( int j=0; j<equipLevelListTmp.Count; j++ )
		{
			if( equipLevelListTmp[j] == null ||
			   equipLevelListTmp[j].m_EquipItemList == null )
			{
				continue;
			}

			curEquipLevel = equipLevelListTmp[j];

			// When the equipped item already has a type above zero, no plain suggestions are
			// listed and only the higher-equipment list appended below is returned.
			if( myEquipType > 0 ) //装备更高级
			{
				break;
			}

			if( j == 0 ) //第一行读取后向上加
			{
				if( itemSlot == null || itemSlot.GetSheet() == null )
				{
					for( int index=0; index<curEquipLevel.m_EquipItemList.Count; index++ )
					{
						if( curEquipLevel.m_EquipItemList[index] == null )
						{
							continue;
						}
						if( curEquipLevel.m_EquipItemList[index].m_Type == 0 )
						{
							equipItemListTmp.Add( curEquipLevel.m_EquipItemList[index] );
						}
					}
				}
				else if (itemSheet != null )
				{
                    // A purple item in the slot hides its own sheet from the current band. An
                    // orange item suppresses the current band altogether but still lets the next
                    // band through.
                    if (itemSheet.ItemClass == Common.TItemClass.Purple)
					{
						for( int index=0; index<curEquipLevel.m_EquipItemList.Count; index++ )
						{
							if( curEquipLevel.m_EquipItemList[index] == null )
							{
								continue;
							}

							if( curEquipLevel.m_EquipItemList[index].m_Type == 0 
							   && curEquipLevel.m_EquipItemList[index].m_SheetName != itemSheet.sheetID.Name )
							{
								equipItemListTmp.Add( curEquipLevel.m_EquipItemList[index] );
							}
						}
					}
                    else if (itemSheet.ItemClass == Common.TItemClass.Orange)
					{
						continue;
					}
					else
					{
						for( int index=0; index<curEquipLevel.m_EquipItemList.Count; index++ )
						{
							if( curEquipLevel.m_EquipItemList[index] == null )
							{
								continue;
							}
							if( curEquipLevel.m_EquipItemList[index].m_Type == 0 )
							{
								equipItemListTmp.Add( curEquipLevel.m_EquipItemList[index] );
							}
						}
					}
				}
			}
			else
			{
				for( int index=0; index<curEquipLevel.m_EquipItemList.Count; index++ )
				{
					if( curEquipLevel.m_EquipItemList[index] == null )
					{
						continue;
					}
					if( curEquipLevel.m_EquipItemList[index].m_Type == 0 )
					{
						equipItemListTmp.Add( curEquipLevel.m_EquipItemList[index] );
					}
				}
			}
		}

		// The upgrade list goes after the plain suggestions, so the caller sees suggestions first
		// and then upgrades. Duplicates between the two are not removed.
		List<EquipItem> equipItemListHighEquip = GetHighEquipItemList( site, mLoc );
		if( equipItemListHighEquip != null )
		{
			for( int index=0; index<equipItemListHighEquip.Count; index++ )
			{
				if( equipItemListHighEquip[index] == null )
				{
					continue;
				}

				equipItemListTmp.Add( equipItemListHighEquip[index] );
			}
		}

		return equipItemListTmp;
	}

	public int GetMyEquipType(EquipSite equipSite , INVENTORY.TInvLocation mLoc)
	{
		int myEquipType = 0;

		if( equipSite == null || mLoc == null )
		{
			return myEquipType;
		}

		GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem( mLoc );
		if( itemSlot == null )
		{
			return myEquipType;
		}

        T3Sheets.ItemSheet itemSheet = itemSlot.GetSheet();
        if (itemSheet == null)
        {
            return myEquipType;
        }

        if (equipSite.m_EquipLevelList == null)
		{
			return myEquipType;
		}
		
        EquipLevel curEquipLevel = null;
        for (int i = 0; i < equipSite.m_EquipLevelList.Count; i++)
        {
            if (equipSite.m_EquipLevelList[i] == null)
            {
                continue;
            }

            curEquipLevel = equipSite.m_EquipLevelList[i];
            if (curEquipLevel == null || curEquipLevel.m_EquipItemList == null)
            {
                continue;
            }

            for (int j = 0; j<curEquipLevel.m_EquipItemList.Count; j++)
            {
                if (curEquipLevel.m_EquipItemList[j] == null)
                {
                    continue;
                }

                if (curEquipLevel.m_EquipItemList[j].m_SheetName == itemSheet.sheetID.Name)
                {
					return curEquipLevel.m_EquipItemList[j].m_Type;
                }
            }
        }
        return myEquipType;
	}

	public bool IsCanProduceEquipBySift()
	{
		EquipProduceSiftItem curEquipProduceSiftItem = GetEquipProduceSiftItem();
		if( curEquipProduceSiftItem == null || curEquipProduceSiftItem.m_EquipSiteList == null )
		{
			return false;
		}
		
		bool flag = false;
		for( int i=0; i<curEquipProduceSiftItem.m_EquipSiteList.Count; i++ )
		{
			if( curEquipProduceSiftItem.m_EquipSiteList[i] == null )
			{
				continue;
			}
			
			flag = IsCanProduceEquipBySite( curEquipProduceSiftItem.m_EquipSiteList[i].m_Site );
			
			if( flag )
			{
				return true;
			}
		}
		
		return false;
	}
	
	//SITE中是否可以制作
	public bool IsCanProduceEquipBySite( int site )
	{
		List<EquipItem> equipItemListTmp = GetEquipItemList( site );
		// Calls the single-argument overload, which reads the item equipped in that site.
		if( equipItemListTmp == null )
		{
			return false;
		}

		List<FenteDex.CombineInfo> combineInfoListTmp = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().GetCombineInfoList();
		if( combineInfoListTmp == null )
		{
			return false;
		}

		// A recipe appears once for each list entry that names its target, so duplicates are
		// possible; they only repeat the same check.
		List<FenteDex.CombineInfo> combineInfoListTmp1 = new List<FenteDex.CombineInfo>();
		
		for( int j=0; j<combineInfoListTmp.Count; j++ )
		{
			if( combineInfoListTmp[j] == null )
			{
				continue;
			}
			
			for( int i=0; i<equipItemListTmp.Count; i++ )
			{
				if( equipItemListTmp[i] == null )
				{
					continue;
				}
				
				if( combineInfoListTmp[j].Target == equipItemListTmp[i].m_SheetName )
				{
					combineInfoListTmp1.Add( combineInfoListTmp[j] );
				}
			}
		}
		
		T3Sheets.ItemSheet itemSheetTmp = null;
		int count = 0;
		FenteDex.CombineInfo curCombineInfoTmp = null;
		
		for (int i = 0; i < combineInfoListTmp1.Count; i++)
		{
			bool flag = true;

			curCombineInfoTmp = combineInfoListTmp1[i];
			if( curCombineInfoTmp == null )
			{
				continue;
			}

			count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(curCombineInfoTmp.Designer, TItemAssemble.enBagEquip, false);
			if( count < 1 )
			{
				flag = false;				
			}
			else
			{
				count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(curCombineInfoTmp.Legacyitem, TItemAssemble.enBagEquip, false);
				if( count < 1 )
				{
					flag = false;
				}
				else
				{
					itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(curCombineInfoTmp.Target) as T3Sheets.ItemSheet;
					if (itemSheetTmp == null)
					{
						// A missing target sheet or a failed role check skips the recipe entirely,
						// not only the materials check.
						continue;
					}
					bool bRoleChecked = true;
					AppendRoleRequireToolTip(itemSheetTmp, ref bRoleChecked);
					if( !bRoleChecked )
					{
						continue;
					}
					
					itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(curCombineInfoTmp.Designer) as T3Sheets.ItemSheet;
					if (itemSheetTmp == null)
					{
						continue;
					}
					
					// Only the first three materials are checked; any later ones in
					// MaterialInfoList are ignored.
					for (int j = 0; j < 3; ++j)
					{
						if( j >= curCombineInfoTmp.MaterialInfoList.Count )
						{
							continue;
						}
						if( curCombineInfoTmp.MaterialInfoList[j] == null )
						{
							continue;
						}
						
						count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(curCombineInfoTmp.MaterialInfoList[j].Material, TItemAssemble.enBagEquip, false);
						if (count < curCombineInfoTmp.MaterialInfoList[j].Count )
						{
							flag = false;
							break;
						}
						
						itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(curCombineInfoTmp.MaterialInfoList[j].Material) as T3Sheets.ItemSheet;
						if (itemSheetTmp == null)
						{
							continue;
						}
					}
				}
			}
			
			if( !flag )
			{
				continue;
			}

			// Returns on the first recipe that passes every check.
			return flag;
		}
		
		return false;
	}

	//SITE对应图鉴列表
	public List<EquipItem> GetEquipItemList( int site )
	{
		EquipProduceSiftItem curEquipProduceSiftItem = GetEquipProduceSiftItem();
		if( curEquipProduceSiftItem == null || curEquipProduceSiftItem.m_EquipSiteList == null )
		{
			return null;
		}

		EquipSite curSite = null;
		List<EquipItem> equipItemListTmp = null;
		for( int i=0; i<curEquipProduceSiftItem.m_EquipSiteList.Count; i++ )
		{
			if( curEquipProduceSiftItem.m_EquipSiteList[i] == null )
			{
				continue;
			}

			curSite = curEquipProduceSiftItem.m_EquipSiteList[i];
			if( curSite.m_Site == site )
			{
				// The equipment inventory location uses the site number directly as the slot
				// index.
				INVENTORY.TInvLocation loc = new INVENTORY.TInvLocation( INVENTORY.TInventory.enEquipment, curSite.m_Site );
				GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem( loc );
				if( itemSlot == null || itemSlot.GetSheet() == null )
				{
					// With nothing equipped, null is passed so that no filtering by the held item
					// takes place.
					equipItemListTmp = FenteDex.Singleton<EquipAtlasManager>.GetInstance().GetEquipItemList( curSite.m_Site, null );
				}
				else
				{
					equipItemListTmp = FenteDex.Singleton<EquipAtlasManager>.GetInstance().GetEquipItemList( curSite.m_Site, loc );
				}
				break;
			}
		}

		return equipItemListTmp;
	}
	
	//获取符合筛选条件图鉴
	public List<FenteDex.CombineInfo> GetEquipAtlasSift()
	{
		// A negative selection is not guarded and would throw on the index below.
		if( m_AtlasLevelPopSelect >= m_EquipAtlasSiftItemList.Count )
		{
			return null;
		}
		
		EquipAtlasSiftItem curTemp = m_EquipAtlasSiftItemList[m_AtlasLevelPopSelect];
		
		if( curTemp == null )
		{
			return null;
		}
		
		List<FenteDex.CombineInfo> sifeEquipListTmp = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().GetEquipCombineInfoList();
		
		List<FenteDex.CombineInfo> resultEquipListTmp = new List<FenteDex.CombineInfo>();
		FenteDex.CombineInfo CombineInfoTmp=null;
		for( int i=0; i<sifeEquipListTmp.Count; i++ )
		{
			CombineInfoTmp = sifeEquipListTmp[i];
			
			if( CombineInfoTmp == null )
			{
				continue;
			}

			// With class UnKnown nothing is ever added, so the result is an empty list, not null.
			if( m_AtlasClassPopSelect == TProduceItemClass.UnKnown )
			{
				continue;
			}

			switch(m_AtlasClassPopSelect)
			{
			case TProduceItemClass.Purple:
				if( CombineInfoTmp.TargetClass != TItemClass.Purple )
				{
					continue;
				}
				break;
			case TProduceItemClass.Orange:
				// Orange excludes the Sheng child class, which Sheng selects on its own. Together
				// they split orange targets without overlap.
				if( CombineInfoTmp.TargetClass != TItemClass.Orange
				   || ( CombineInfoTmp.TargetClass == TItemClass.Orange && CombineInfoTmp.TargetChildClass == TChildItemClass.Sheng)  )
				{
					continue;
				}
				break;
			case TProduceItemClass.Sheng:
				if( CombineInfoTmp.TargetClass != TItemClass.Orange
				   || ( CombineInfoTmp.TargetClass == TItemClass.Orange && CombineInfoTmp.TargetChildClass != TChildItemClass.Sheng) )
				{
					continue;
				}
				break;
			case TProduceItemClass.Shen:
				// Shen takes anything that is Red or has the Shen child class (an OR, not an AND).
				if( CombineInfoTmp.TargetClass != TItemClass.Red
				   && CombineInfoTmp.TargetChildClass != TChildItemClass.Shen )
				{
					continue;
				}
				break;
			}

			bool flag = SiftEquipAtlasByRole(CombineInfoTmp);
			if (!flag)
			{
				continue;
			}

			// The target level range is inclusive at both ends and uses the selected level range.
			if( curTemp == null ||  CombineInfoTmp.TargetLevel >= curTemp.m_Start && CombineInfoTmp.TargetLevel <= curTemp.m_End )
			{
				resultEquipListTmp.Add( CombineInfoTmp );
			}
		}
		
		return resultEquipListTmp;
	}

	//职业
	private bool SiftEquipAtlasByRole(FenteDex.CombineInfo Info)
	{
		// A recipe with no role restriction passes at once, so the role lookup further down is
		// only reached for restricted recipes.
		if (Info != null && (int)Info.TargetRole == 0)
		{
			return true;
		}

		if (Info == null)
		{
			return false;
		}

		ERole roleButel = ERole.unknown;
		if (m_AtlasOccupationSelect == EquipOccupationType.EOT_MyOccupation)
		{
			FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
			if (userEntity == null)
			{
				return false;
			}
			roleButel = userEntity.mPlayerRole;
		}
		else
		{
			// Any occupation value outside the listed cases leaves roleButel at ERole.unknown, and
			// the mask test then runs with that role's bit.
			switch (m_AtlasOccupationSelect)
			{
				case EquipOccupationType.EOT_TianMen:
					{
						roleButel = ERole.TianMen;
					}
					break;
				case EquipOccupationType.EOT_BaiCao:
					{
						roleButel = ERole.BaiCao;
					}
					break;
				case EquipOccupationType.EOT_MiaoYin:
					{
						roleButel = ERole.MiaoYin;
					}
					break;
				case EquipOccupationType.EOT_LingYun:
					{
						roleButel = ERole.LingYun;
					}
					break;
				case EquipOccupationType.EOT_DianCang:
					{
						roleButel = ERole.DianCang;
					}
					break;
				case EquipOccupationType.EOT_QiXia:
					{
						roleButel = ERole.QiXia;
					}
					break;
				default:
					break;
			}
		}

		int roleTab =(int) Info.TargetRole;
		if (roleTab == 0)
		{
			// A zero mask means no role restriction, so it is widened to all bits and every role
			// passes.
			roleTab = Int32.MaxValue;
		}
		// TargetRole is a bit mask indexed by ERole: role n passes when bit (1 << n) is set. For
		// example, a role value of 3 gives val = 8, which matches a mask of 12 but not one of 5.
		int val = ((int)1) << (int)roleButel;
		if ((val & roleTab) != 0)
		{
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Scans every recipe, with no site filter, and stops at the first one the bag can make. It
	/// follows the same rules as IsCanProduceEquipBySite.
	/// </summary>
	public bool IsCanProduceEquip()
	{
		List<FenteDex.CombineInfo> combineInfoListTmp = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().GetCombineInfoList();
		if( combineInfoListTmp == null )
		{
			return false;
		}
		
		T3Sheets.ItemSheet itemSheetTmp = null;
		int count = 0;
		FenteDex.CombineInfo curCombineInfoTmp = null;
		
		for (int i = 0; i < combineInfoListTmp.Count; i++)
		{
			bool flag = true;
			
			curCombineInfoTmp = combineInfoListTmp[i];
			if( curCombineInfoTmp == null )
			{
				continue;
			}
			
			count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(curCombineInfoTmp.Designer, TItemAssemble.enBagEquip, false);
			if( count < 1 )
			{
				flag = false;				
			}
			else
			{
				count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(curCombineInfoTmp.Legacyitem, TItemAssemble.enBagEquip, false);
				if( count < 1 )
				{
					flag = false;
				}
				else
				{
					itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(curCombineInfoTmp.Target) as T3Sheets.ItemSheet;
					if (itemSheetTmp == null)
					{
						continue;
					}
					bool bRoleChecked = true;
					AppendRoleRequireToolTip(itemSheetTmp, ref bRoleChecked);
					if( !bRoleChecked )
					{
						continue;
					}
					
					itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(curCombineInfoTmp.Designer) as T3Sheets.ItemSheet;
					if (itemSheetTmp == null)
					{
						continue;
					}
					
					for (int j = 0; j < 3; ++j)
					{
						if( j >= curCombineInfoTmp.MaterialInfoList.Count )
						{
							continue;
						}
						if( curCombineInfoTmp.MaterialInfoList[j] == null )
						{
							continue;
						}
						
						count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(curCombineInfoTmp.MaterialInfoList[j].Material, TItemAssemble.enBagEquip, false);
						if (count < curCombineInfoTmp.MaterialInfoList[j].Count )
						{
							flag = false;
							break;
						}
						
						itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(curCombineInfoTmp.MaterialInfoList[j].Material) as T3Sheets.ItemSheet;
						if (itemSheetTmp == null)
						{
							continue;
						}
					}
				}
			}
			
			if( !flag )
			{
				continue;
			}
			
			return flag;
		}
		
		return false;
	}

    //是否有权限
    public void AppendRoleRequireToolTip(T3Sheets.ItemSheet sheet, ref bool roleChecked)
    {
        if (sheet == null)
        {
            return;
        }

        List<ERole> roleList = sheet.GetRolReqList();
        if (roleList == null || roleList.Count == 0)
        {
            //如果列表是空的，就表示调用角色是符合要求的
            return;
        }

        // A non-empty role list defaults to a fail; it passes only when the player's role is in
        // the list. With no user entity it stays false.
        roleChecked = false;

        FenteDex.UserEntity userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (userEntity != null && roleList.Contains(userEntity.mPlayerRole))
        {
            roleChecked = true;
        }
    }

    /// <summary>
    /// Checks the recipe blueprint, the base item and the material counts, with no role check. All
    /// materials are checked, not only the first three.
    /// </summary>
    private bool isProduce(FenteDex.CombineInfo data)
    {
        if (data == null)
        {
            return false;
        }

        T3Sheets.ItemSheet itemSheetTmp = null;

        int count = 0;
        bool flag = true;

        count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(data.Designer, TItemAssemble.enBagEquip, false);
        if (count < 1)
        {
            flag = false;
            return false;
        }

        count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(data.Legacyitem, TItemAssemble.enBagEquip, false);
        if (count < 1)
        {
            flag = false;
            return false;
        }

        itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(data.Legacyitem) as T3Sheets.ItemSheet;
        if (itemSheetTmp == null)
        {
            return false;
        }

        itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(data.Designer) as T3Sheets.ItemSheet;
        if (itemSheetTmp == null)
        {
            return false;
        }

        for (int j = 0; j < data.MaterialInfoList.Count; j++)
        {
            if (data.MaterialInfoList[j] == null)
            {
                continue;
            }

            count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(data.MaterialInfoList[j].Material, TItemAssemble.enBagEquip, false);
            if (count < data.MaterialInfoList[j].Count)
            {
                flag = false;
                break;
            }

            itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(data.MaterialInfoList[j].Material) as T3Sheets.ItemSheet;
            if (itemSheetTmp == null)
            {
                continue;
            }
        }

        return flag;
    }

    /// <summary>
    /// Like isProduce, but it requires the target sheet and passes the role check instead of
    /// looking up the base item sheet.
    /// </summary>
    private bool isCompose(FenteDex.CombineInfo data)
    {
        if (data == null)
        {
            return false;
        }

        T3Sheets.ItemSheet itemSheetTmp = null;

        int count = 0;
        bool flag = true;

        count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(data.Designer, TItemAssemble.enBagEquip, false);
        if (count < 1)
        {
            flag = false;
            return false;
        }

        count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(data.Legacyitem, TItemAssemble.enBagEquip, false);
        if (count < 1)
        {
            flag = false;
            return false;
        }

        itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(data.Target) as T3Sheets.ItemSheet;
        if (itemSheetTmp == null)
        {
            return false;
        }
        
        bool bRoleChecked = true;
        AppendRoleRequireToolTip(itemSheetTmp, ref bRoleChecked);
        if (!bRoleChecked)
        {
            flag = false;
            return false;
        }

        itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(data.Designer) as T3Sheets.ItemSheet;
        if (itemSheetTmp == null)
        {
            return false;
        }

        for (int j = 0; j < data.MaterialInfoList.Count; j++)
        {
            if (data.MaterialInfoList[j] == null)
            {
                continue;
            }

            count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(data.MaterialInfoList[j].Material, TItemAssemble.enBagEquip, false);
            if (count < data.MaterialInfoList[j].Count)
            {
                flag = false;
                break;
            }

            itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(data.MaterialInfoList[j].Material) as T3Sheets.ItemSheet;
            if (itemSheetTmp == null)
            {
                continue;
            }
        }

        return flag;
    }

	//格子对应制作
	public bool IsCanProduceByInvLocation( INVENTORY.TInvLocation loc )
	{
		if( loc == null )
		{
			return false;
		}

        GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(loc);
        if (itemSlot == null || itemSlot.GetSheet() == null)
        {
            return false;
        }
     

		bool flag = IsCanProduceBySheet(itemSlot.GetSheet()); 

		return flag;
	}

	//可升级
	public bool IsCanUpProduceByInvLocation ( INVENTORY.TInvLocation loc )
	{
		if( loc == null )
		{
			return false;
		}

        GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(loc);
        if (itemSlot == null || itemSlot.GetSheet() == null)
        {
            return false;
        }
		
		T3Sheets.ItemSheet sheet = itemSlot.GetSheet();
		
		List<FenteDex.CombineInfo> combineInfoListTmp = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().GetCombineInfoList();
		if( combineInfoListTmp == null )
		{
			return false;
		}

		bool isEquipment = Common.ItemTypeSupport.IsEquipment(sheet.m_ItemType);
		if(isEquipment)
		{
			for (int i = 0; i < combineInfoListTmp.Count; i++)
			{
				if (combineInfoListTmp[i] == null)
				{
					continue;
				}
				if (combineInfoListTmp[i].Legacyitem == sheet.sheetID.Name)
				{
					return true;
				}
			}
		}
		 
		if( sheet.m_ItemType == TItemType.Designer || sheet.m_ItemType == TItemType.ItemDesigner)
		{
			for (int i = 0; i < combineInfoListTmp.Count; i++)
			{
				if (combineInfoListTmp[i] == null)
				{
					continue;
				}
				if (combineInfoListTmp[i].Designer == sheet.sheetID.Name)
				{
					return true;
				}
			}
		}

		return false;
	}
	
	//sheetName对应制作
	public bool IsCanProduceBySheet( T3Sheets.ItemSheet sheet )
	{
		if( sheet == null )
		{
			return false;
		}

		List<FenteDex.CombineInfo> combineInfoListTmp = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().GetCombineInfoList();
		if( combineInfoListTmp == null )
		{
			return false;
		}
		
		FenteDex.CombineInfo CurCombineInfoTmp = null;

		bool isEquipment = Common.ItemTypeSupport.IsEquipment(sheet.m_ItemType);
		if( isEquipment )
		{
			for (int i = 0; i < combineInfoListTmp.Count; i++)
			{
				if (combineInfoListTmp[i] == null)
				{
					continue;
				}
				if (combineInfoListTmp[i].Target == sheet.sheetID.Name)
				{
					CurCombineInfoTmp = combineInfoListTmp[i];
					break;
				}
			}
		}

		// For a blueprint-type sheet this match replaces any match found by target. When both
		// apply, the first recipe found by blueprint is used.
		if( sheet.m_ItemType == TItemType.Designer || sheet.m_ItemType == TItemType.ItemDesigner)
		{
			for (int i = 0; i < combineInfoListTmp.Count; i++)
			{
				if (combineInfoListTmp[i] == null)
				{
					continue;
				}
				if (combineInfoListTmp[i].Designer == sheet.sheetID.Name)
				{
					CurCombineInfoTmp = combineInfoListTmp[i];
					break;
				}
			}
		}

		if( CurCombineInfoTmp == null )
		{
			return false;
		}
		
		bool flag = isCompose(CurCombineInfoTmp);
		return flag;
	}

	//符文可打造
	public bool IsCanProduceByRouleauIndex(int index)
	{
        PlayerInvManager.CItemFilterParam curParam = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.DesignerList);

        List<INVENTORY.TInvLocation> filterList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(curParam, TItemAssemble.enBag, null);

		// A negative index is not guarded and would throw when indexing.
		if( filterList == null || index >= filterList.Count || filterList[index] == null )
		{
			return false;
		}
		
		GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem( filterList[index] );
		if(  itemSlot == null || string.IsNullOrEmpty(itemSlot.GetSheetName())  )
		{
			return false;
		}
		List<FenteDex.CombineInfo> combineInfoListTmp = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().GetCombineInfoList();
		if( combineInfoListTmp == null )
		{
			return false;
		}
		
		FenteDex.CombineInfo curCombineInfoTmp = null;
		for( int i=0; i<combineInfoListTmp.Count; i++ )
		{
			if( combineInfoListTmp[i] == null )
			{
				continue;
			}
			
			if( combineInfoListTmp[i].Designer == itemSlot.GetSheetName() )
			{
				curCombineInfoTmp = combineInfoListTmp[i];
				break;
			}
		}
		
		if( curCombineInfoTmp == null )
		{
			return false;
		}
		
		bool flag = isProduce(curCombineInfoTmp);
		return flag;
	}
	
	//装备可打造
	public bool IsCanProduceByEquipIndex(int index)
	{
        PlayerInvManager.CItemFilterParam curParam = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.Vitalize);
        List<INVENTORY.TInvLocation> filterList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(curParam, TItemAssemble.enBagEquip, null);

		if( filterList == null || index >= filterList.Count || filterList[index] == null )
		{
			return false;
		}
		
		GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem( filterList[index] );
		if(  itemSlot == null || string.IsNullOrEmpty(itemSlot.GetSheetName())  )
		{
			return false;
		}
		List<FenteDex.CombineInfo> combineInfoListTmp = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().GetCombineInfoList();
		if( combineInfoListTmp == null )
		{
			return false;
		}
		
		FenteDex.CombineInfo curCombineInfoTmp = null;
		for( int i=0; i<combineInfoListTmp.Count; i++ )
		{
			if( combineInfoListTmp[i] == null )
			{
				continue;
			}
			
			if( combineInfoListTmp[i].Legacyitem == itemSlot.GetSheetName() )
			{
				curCombineInfoTmp = combineInfoListTmp[i];
				break;
			}
		}
		
		if( curCombineInfoTmp == null )
		{
			return false;
		}
		
		bool flag = isProduce(curCombineInfoTmp);
		return flag;
	}
	
	//可否打造
	public bool IsCanProduce(int equipProduceType , int index)
	{
		switch( (EquipProduceType)equipProduceType )
		{
		case EquipProduceType.ETP_Rouleau:
			{
				return IsCanProduceByRouleauIndex(index);
			}
		case EquipProduceType.ETP_Equip:
			{
				return IsCanProduceByEquipIndex(index);
			}
		}
		
		return false;
	}

	//依据道具名称获取成品物品名称
	public string GetLegacyitemByDesigner( string name )
	{
		List<FenteDex.CombineInfo> combineInfoListTmp = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().GetCombineInfoList();
		if( combineInfoListTmp == null )
		{
			return string.Empty;
		}

		for (int i = 0; i < combineInfoListTmp.Count; ++i)
		{
			if (combineInfoListTmp[i] == null)
			{
				continue;
			}
			if (combineInfoListTmp[i].Designer == name)
			{
				return combineInfoListTmp[i].Legacyitem;
			}
		}
		
		return string.Empty;
	}

	//可制作
	public bool IsCanProduce( T3Sheets.ItemSheet sheet )
	{
		if( sheet == null )
		{
			return false;
		}
		
		List<FenteDex.CombineInfo> combineInfoListTmp = FenteDex.Singleton<FenteDex.ItemCombineListSheet2Manager>.GetInstance().GetCombineInfoList();
		if( combineInfoListTmp == null )
		{
			return false;
		}
		
		bool isEquipment = Common.ItemTypeSupport.IsEquipment(sheet.m_ItemType);
		if( isEquipment )
		{
			for (int i = 0; i < combineInfoListTmp.Count; i++)
			{
				if (combineInfoListTmp[i] == null)
				{
					continue;
				}
				if (combineInfoListTmp[i].Legacyitem == sheet.sheetID.Name)
				{
					return true;
				}
			}
		}
		
		return false;
	}
	
	//推荐装备
	public T3Sheets.ItemSheet GetRecommondEquip( int site, INVENTORY.TInvLocation mLoc )
	{
		EquipProduceSiftItem curEquipProduceSiftItem = GetEquipProduceSiftItem();
		if( curEquipProduceSiftItem == null || curEquipProduceSiftItem.m_EquipSiteList == null )
		{
			return null;
		}
		
		EquipSite curSite = null;
		for( int i=0; i<curEquipProduceSiftItem.m_EquipSiteList.Count; i++ )
		{
			if( curEquipProduceSiftItem.m_EquipSiteList[i] == null )
			{
				continue;
			}
			
			if( curEquipProduceSiftItem.m_EquipSiteList[i].m_Site == site )
			{
				curSite = curEquipProduceSiftItem.m_EquipSiteList[i];
				break;
			}
		}

		if( curSite == null || curSite.m_EquipLevelList == null )
		{
			return null;
		}
		
		FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
		if( user == null )
		{
			return null;
		}
		T3Sheets.ItemSheet itemSheetUsed = null;
		GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem( mLoc );
		if( itemSlot != null )
		{
			itemSheetUsed = itemSlot.GetSheet();
		}

		int userLevel = user.GetLevelValue();
		int currEquipLevelIndex = 0;
		EquipLevel levelTmp = null;
		for (int i=0; i<curSite.m_EquipLevelList.Count; i++ )
		{
			levelTmp = curSite.m_EquipLevelList[i];

			// Bands are assumed to be sorted by start level. The scan stops at the first band
			// starting above the player level or at a null band, so the last band before it is the
			// current one.
			if( levelTmp == null || levelTmp.m_Start > userLevel )
			{
				break;
			}

			currEquipLevelIndex = i;
		}

		EquipItem itemTmp = null;
		List<EquipItem> equipItemListTmp = null;
		T3Sheets.ItemSheet itemSheetTmp = null;
		// Walks down from the current band toward lower ones and returns the first item the player
		// can use. When a slot is filled, that item must also beat the equipped one.
		for( int j=currEquipLevelIndex; j>=0; --j )
		{
			levelTmp = curSite.m_EquipLevelList[j];
			if( levelTmp == null )
			{
				continue;
			}
			
			equipItemListTmp = levelTmp.m_EquipItemList;
			// The recommended list is used only when the band has no regular item list.
			if( equipItemListTmp == null || equipItemListTmp.Count == 0)
			{
				equipItemListTmp = levelTmp.m_RecommondEquipItemList;
			}

			if( equipItemListTmp == null || equipItemListTmp.Count == 0 )
			{
				continue;
			}

			for( int i=0; i<equipItemListTmp.Count; i++ )
			{
				itemTmp = equipItemListTmp[i];

				if( itemTmp == null )
				{
					continue;
				}
				// With an empty slot, only type 0 entries are offered.
				if (itemSheetUsed == null && itemTmp.m_Type != 0)
				{
					continue;
				}

				itemSheetTmp = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(itemTmp.m_SheetName);
                if (itemSheetTmp == null || itemSheetTmp.userMinLevel > userLevel)
				{
					continue;
				}

				if( itemSheetUsed != null )
				{
					bool flag = CEquipGuideManager.IsEquipABetterThanB(itemSheetTmp, itemSheetUsed);
					if( flag )
					{
						return itemSheetTmp;
					}
				} 
				else
				{
					return itemSheetTmp;
				}
			} //end for
		} //end for

		return null;
	}
}
