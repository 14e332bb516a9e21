/*
 * Resolves localized strings from keys. Init registers three loaders with ConfigLoaderManager,
 * each paired with a clear method. LoadKey builds a table of key records, LoadValue keeps the
 * string data either in a file read through LangFileManager or in an in-memory stream, and
 * LoadHideItem reads the item IDs to leave out of searches. GetStrEx finds a record by the key's
 * UTF-8 bytes, reads its string from whichever store is active and caches it on the record. The
 * GetStr overloads build on GetStrEx to apply colors, fill format arguments and expand dynamic
 * strings.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using Common;
using FenteDex;
using Assets.Scripts.Logic.Utility;
using T3Network;

public class StrMgrEx : Singleton<StrMgrEx>
{
	/// <summary>
	/// Key records filled by LoadKey and searched by GetStrEx with QuickFind on UTF-8 key bytes.
	/// </summary>
	SortArray<MgrData> mStrMgrList = new SortArray<MgrData>();

    /// <summary>
    /// Item IDs that SearchItemByKey leaves out; null until LoadHideItem succeeds.
    /// </summary>
    List<string> HideItemList = null;
    public void Init()
    {
		ClearConfigData();
		// Both language registrations share ClearConfigData, so clearing either one drops the key
		// table and the value data together.
		Singleton<ConfigLoaderManager>.GetInstance().AddLoadLangFunction(Common.ELangConfigID.eLCMsgClient, "string_cache_exkey", new ConfigLoaderManager.LoadLangDelegate(LoadKey), new ConfigLoaderManager.VoidDelegate(ClearConfigData));
        
		Singleton<ConfigLoaderManager>.GetInstance().AddLoadLangFunction(Common.ELangConfigID.eLCCreatureWord, "string_cache_exvalue", new ConfigLoaderManager.LoadLangDelegate(LoadValue), new ConfigLoaderManager.VoidDelegate(ClearConfigData));

        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCHideItem, "hide_item_list", new ConfigLoaderManager.LoadDelegate(LoadHideItem), new ConfigLoaderManager.VoidDelegate(ClearHideItem));
       }

    //隐藏物品功能
    public void LoadHideItem(string bytes)
    {
         // The argument is read as XML text. Empty input or a null parse result leaves the current
         // list unchanged.
         if (string.IsNullOrEmpty(bytes))
         {
             return;
         }

         HideItem data = GenericXmlSerializer.ReadFromXmlString<HideItem>(bytes);
         if (data == null)
         {
             return;
         }

         HideItemList = data.ItemList;
     }

    public void ClearHideItem()
    {
        HideItemList = null;
    }

    /// <summary>
    /// Reads a record count, resizes the table to that count, and reads that many MgrData records
    /// into consecutive slots. A count of zero or less leaves the table unchanged. A record that
    /// fails to load stops the loop, so later slots keep whatever Resize put there.
    /// </summary>
    public 	void LoadKey(byte[] bytes)
    {
		MemStream memstream = new MemStream(bytes, bytes.Length, true);
		
		if( mStrMgrList == null)
		{
			mStrMgrList = new SortArray<MgrData>();
		}
		
		int nCount = 0;
		memstream.Serial(ref nCount);
		if( nCount <= 0)
		{
			return;	
		}
		
		mStrMgrList.Resize(nCount, null);
		for( int i=0; i<nCount; i=i+1)
		{
			MgrData md = new MgrData();
			if( md.LoadFromStream(ref memstream) == false)
			{
				return;
			}
			mStrMgrList.Set(md, i);
		}
    }

	/// <summary>
	/// When the lang_block unzip info exists and need is false, the bytes are written to the unzip
	/// path if no file is there yet, then loaded through LangFileManager. The bytes are kept in
	/// mStaticMemstream for offset reads only if that load fails or the info does not apply.
	/// </summary>
	public void LoadValue(byte[] bytes)
	{
		bool bLoaded = false;
		UnZipFileManager.UnZipInfo unZipInfo = Singleton<UnZipFileManager>.GetInstance().GetUnZipInfo("lang_block");
		if(unZipInfo != null && !unZipInfo.need)
		{
			LangFileManager.GetInstance().Init();
			if (!File.Exists(unZipInfo.unFilePath))
			{
				Singleton<UnZipFileManager>.GetInstance().WriteFile(unZipInfo.unFilePath, bytes);
			}
			bLoaded = LangFileManager.GetInstance().Load(unZipInfo.unFilePath);
			if (bLoaded)
				return;
		}
	    mStaticMemstream = new MemStream(bytes, bytes.Length, true);
	}

    /// <summary>
    /// Also run by Release and at the start of Init, so a new Init starts from an empty table.
    /// </summary>
    public void ClearConfigData()
    {    
		if( mStrMgrList != null)
		{
			mStrMgrList.Clear();
		}
		
		if (LangFileManager.GetInstance() != null)
		{
			LangFileManager.GetInstance().Free();
		}
		
        mStaticMemstream = null;
    }

    /// <summary>
    /// Checks every key containing .sitem, resolves its text with GetStrEx, and keeps those whose
    /// text contains strKey (ordinal, case-sensitive). The item ID is the key with sitem_name
    /// replaced by sitem, and IDs in HideItemList are skipped. Exact matches go to the front in
    /// reverse scan order, so searching Sword lists an item named Sword before one named Iron
    /// Sword.
    /// </summary>
    public List<string> SearchItemByKey(string strKey)
    {
        if (string.IsNullOrEmpty(strKey))
            return null;

		if( mStrMgrList == null)
		{
			return null;	
		}

        List<string> list = new List<string>();

		
        for (int i = 0; i < mStrMgrList.Length; ++i)
        {
		
			MgrData md = mStrMgrList.Get(i);
			if( md == null || md.key == null)
			{
			    continue;
			}
			
			// Keys are stored as UTF-8 bytes, so each is decoded before the text tests.
			string strkey = System.Text.Encoding.UTF8.GetString(md.key, 0, md.key.Length);

            if (strkey.Contains(".sitem"))
            {
                string strItemName = null;
                GetStrEx(strkey ,out strItemName);
                if (string.IsNullOrEmpty(strItemName))
                    continue;

                if (!strItemName.Contains(strKey))
                    continue;

                if (strItemName.Equals(strKey))
                {
                    string strItemID = strkey.Replace("sitem_name", "sitem");

                    if (HideItemList != null && HideItemList.Contains(strItemID))
                    {
                        continue;
                    }

                    list.Insert(0, strItemID);
                }
                else
                {
                    string strItemID = strkey.Replace("sitem_name", "sitem");

                    if (HideItemList != null && HideItemList.Contains(strItemID))
                    {
                        continue;
                    }

                    list.Add(strItemID);
                }
            }
        }

        return list;
    }
    
    public StrMgrEx()
    {
    }
    
    public void Release()
    {
        ClearConfigData();
    }
    
    /// <summary>
    /// In-memory value data from LoadValue. GetStrEx also reuses this stream to decode buffers read
    /// through LangFileManager.
    /// </summary>
    MemStream mStaticMemstream = null;
	
	//LangFileManager
	byte[] StrBuff = null;
	
    /// <summary>
    /// Returns a cached non-empty strvalue first. Otherwise the record's value, if not negative,
    /// locates the string. With LangFileManager loaded, the value is passed to ReadData and the
    /// returned bytes are decoded; otherwise mStaticMemstream moves to that offset and reads. The
    /// result is stored on the record. An empty result fails the cache test, so it is read again on
    /// the next call. Returns false for a missing table, empty or unknown key, negative value, or
    /// missing stream.
    /// </summary>
    public bool GetStrEx(string key, out string rOutValue)
    {
        rOutValue = null;

        if( mStrMgrList == null || string.IsNullOrEmpty(key))
        {
        	return false;	
        }


        byte[] byteKey = System.Text.Encoding.UTF8.GetBytes(key);

        MgrData md = mStrMgrList.QuickFind(byteKey);

		if( md == null)
		{
		    return false;	
		}

        if (!string.IsNullOrEmpty(md.strvalue))
        {
            rOutValue = md.strvalue;
            return true;
        }

        int nValue = md.value;
		
        if (nValue < 0)
        {
            return false;
        }

        string strValue = string.Empty;
		
		if (LangFileManager.mIsLoader)
		{
			bool bGet = LangFileManager.GetInstance().ReadData(nValue, ref StrBuff);
			if (bGet)
			{
				if (mStaticMemstream == null)
				{
					mStaticMemstream = new MemStream(StrBuff, StrBuff.Length, true);
				}
				else
				{
					mStaticMemstream.SetData(StrBuff);
				}
				mStaticMemstream.Serial(ref strValue);
				md.strvalue = strValue;
			}
		}
		else
		{ 
			if (mStaticMemstream == null)
				return false;
			
            mStaticMemstream.SetPos(nValue);
			mStaticMemstream.Serial(ref strValue);
		}

        rOutValue = strValue;
        md.strvalue = strValue;
		
        return true;
    }

    //获取物品颜色
    public string GetStr(string key, ZentaRix.PBParamColorType colorType)
    {
        // With no color this is a plain lookup. With a color, only keys containing .sitem_name are
        // resolved: every _name is removed to form the item sheet key, and the sheet's colored
        // name is returned. Any other key, or an unknown item, comes back unchanged.
        if (string.IsNullOrEmpty(key))
            return null;

        string strValue = key;

        if (colorType == ZentaRix.PBParamColorType.enColor_None)
            return GetStr(key);

        //物品的返回特殊处理
        if (key.Contains(".sitem_name"))
        {
            key = key.Replace("_name", string.Empty);
            T3Sheets.ItemSheet item = Singleton<SheetManager>.GetInstance().GetItemSheet(key);
            if (item == null)
                return strValue;

            strValue = item.GetNameWithColor();
        }

        return strValue;
    }

    public string GetStr(string key)
    {
        if (string.IsNullOrEmpty(key))
            return null;
        string strValue;
        GetStrEx(key, out strValue);
        return strValue;
    }


    /// <summary>
    /// Returns the key itself when it has no string or when formatting throws. For the text {0} got
    /// {1} with A and B the result is A got B. A {2} with only two arguments makes string.Format
    /// throw, so the key is returned.
    /// </summary>
    public string GetStr(string key, params string[] strParam)
    {
        string str = null;
        string strValue = null;

        GetStrEx(key, out str);

        if (str == null)
            return key;

        try
        {
            strValue = string.Format(str, strParam);
        }
        catch(System.Exception ex)
        {
            DebugLog.LogException(string.Format("key:{0}  exception:{1}",key,ex.Message));
            return key;
        }
        return strValue;
    }

    /// <summary>
    /// 获取动态字符串
    /// </summary>
    /// <param name="pbDynStr"></param>
    /// <returns></returns>
    public string GetStr(ZentaRix.PBDynStr pbDynStr)
    {
        // Resolves each parameter by its type, formats the key's string with them, and returns
        // null if anything throws.
        if (pbDynStr == null)
            return string.Empty;

        try
        {
            string strKey = pbDynStr.str_name;

            string[] strParamList = new string[pbDynStr.str_params.Count];

            for (int i = 0; i < strParamList.Length; ++i)
            {
                ZentaRix.PBParam param = pbDynStr.str_params[i];
                // A null parameter leaves its slot null, which string.Format renders as empty
                // text.
                if (param == null)
                    continue;
                
                switch(param.param_type)
                {
                    case 1:// general string
                        strParamList[i] = GetStr(param.param_str, param.param_color);
                        break;
                    case 3:// item name
                        strParamList[i] = GetItemStr(param.param_str);
                        break;
                    case 4:// pet-name
                        strParamList[i] = GetPetNameStr(param.param_str);
                        break;
                    case 5:// server-name
                        strParamList[i] = GetServerName(param.param_str);
                        break;
                    default:
                        strParamList[i] = param.param_str;
                        break;
                }
            }

            return GetStr(strKey, strParamList);
        }
        catch(System.Exception ex)
        {
            DebugLog.LogException(ex.Message);
            return null;
        }
    }

    /// <summary>
    /// Text that is not an integer parses as 0, and 0 is passed on as gw_id.
    /// </summary>
    public string GetServerName(string key)
    {
        int gw_id = 0;
        int.TryParse(key, out gw_id);
        return Singleton<ServiceManager>.GetInstance().GetShortServerNameByGWID(gw_id);
    }

    /// <summary>
    /// Looks the key up by sheet name and returns the item's colored name. Returns null for an
    /// empty key or a sheet that is not an ItemSheet.
    /// </summary>
    public string GetItemStr(string key)
    {
        if (string.IsNullOrEmpty(key))
            return null;
        T3Sheets.ItemSheet item = Singleton<SheetManager>.GetInstance().GetSheetByName(key) as T3Sheets.ItemSheet;
        if (item == null)
            return null;
        return item.GetNameWithColor();
    }

    private string GetPetNameStr(string key)
    {
        if (string.IsNullOrEmpty(key))
            return null;
        T3Sheets.PetSheet item = Singleton<SheetManager>.GetInstance().GetPetSheet(key);
        if (item == null)
            return null;
        return item.GetNameWithColor();
    }

    /// <summary>
    /// Takes the string from T3StringManager's static strings instead of this table. Returns empty
    /// for a null argument array or empty key, and returns the key when lookup or formatting
    /// throws.
    /// </summary>
    public string GetStr2(string key, params string[] strParam)
    {
        if (strParam == null || string.IsNullOrEmpty(key))
            return string.Empty;

        string strValue = null;
        string newValue = null;
        try
        {
            strValue = T3StringManager.StringManagerParser.instance().GetStaticStringVal(key);
            newValue = string.Format(strValue, strParam);
        }
        catch(System.Exception ex)
        {
            DebugLog.LogException(ex.Message);
            return key;
        }
        return newValue;
    }

    /// <summary>
    /// 获取动态字符串
    /// </summary>
    /// <param name="pbDynStr"></param>
    /// <returns></returns>
    public string GetStr2(ZentaRix.PBDynStr pbDynStr)
    {
        // Unlike GetStr, this resolves only type 1 parameters, without color; all other parameters
        // pass through as raw text.
        if (pbDynStr == null)
            return string.Empty;

        try
        {
            string strKey = pbDynStr.str_name;

            string[] strParamList = new string[pbDynStr.str_params.Count];

            for (int i = 0; i < strParamList.Length; ++i)
            {
                ZentaRix.PBParam param = pbDynStr.str_params[i];
                if (param.param_type == 1)
                {
                    strParamList[i] = GetStr(param.param_str);
                } 
                else
                {
                    strParamList[i] = param.param_str;
                }
            }

            return GetStr2(strKey, strParamList);
        }
        catch(System.Exception ex)
        {
            DebugLog.LogException(ex.Message);
            return null;
        }
    }

    /// <summary>
    /// 只取第一个动态字符串
    /// </summary>
    /// <param name="pbDynStr"></param>
    /// <returns></returns>
    public string GetNameStr(ZentaRix.PBDynStr pbDynStr)
    {
        // Returns the raw text of the first parameter, or empty when there is none.
        if (pbDynStr == null)
            return string.Empty;

        try
        {
            if (pbDynStr.str_params != null && pbDynStr.str_params.Count > 0 && pbDynStr.str_params[0] != null)
            {
                return pbDynStr.str_params[0].param_str;
            }
        }
        catch(System.Exception ex)
        {
            DebugLog.LogException(ex.Message);
        }

        return string.Empty;
    }


    /// <summary>
    /// 获取静态或者动态字符串
    /// </summary>
    /// <param name="pbStr"></param>
    /// <returns></returns>
    public string GetStr(ZentaRix.PBStr pbStr)
    {
        if (pbStr == null)
            return string.Empty;

        // Dynamic strings go through GetStr(PBDynStr); static ones are returned as received.
        if (pbStr.is_dyn_str)
        {
            return GetStr(pbStr.dyn_str);
        }
        else
        {
            return pbStr.original_str;
        }
    }

    /// <summary>
    /// 获取静态或动态字符串
    /// </summary>
    /// <param name="pbParam"></param>
    /// <returns></returns>
    public string GetStr(string key, ZentaRix.PBParam pbParam)
    {
        // Formats the key's string with one argument, resolving the parameter first when it is
        // type 1. Returns null if anything throws.
        if (pbParam == null)
            return string.Empty;

        try
        {
            string value = string.Empty;

            if (pbParam.param_type == 1)
            {
                value = GetStr(pbParam.param_str);
            }
            else
            {
                value = pbParam.param_str;
            }

            return GetStr(key, new string[]{value});
        }
        catch (System.Exception ex)
        {
            DebugLog.LogException(ex.Message);
            return null;
        }
    }



	
}
