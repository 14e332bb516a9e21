/*
 * Collects pending floating messages and tells the UI to show them. AddMessage fills a data
 * object, reused from mCacheData when one is there, and appends it to mMsgData. Unless showAtOnce
 * is false, it then opens "bulletin_board_panel" if that panel is hidden, or else raises
 * GENewCustomMsg. The display side reads GetCustomMsgData and then calls Clear, which moves those
 * entries into mCacheData for reuse.
 */
using System.Collections.Generic;

using FenteDex;
public class
CustomMsgManager : Singleton<CustomMsgManager>
{
    List<CCustomMsgData> mMsgData = new List<CCustomMsgData>();
    List<CCustomMsgData> mCacheData = new List<CCustomMsgData>(); //缓存飘窗内容


    public class CCustomMsgData   //自定义消息
    {
        public bool  isRichLabel;
        public string text    = string.Empty;            //消息文本
        public string styleName = string.Empty;         
        public string audioName = string.Empty;          //该消息对应的音效名
    }

    public void 
    AddMessage(string text, string styleName, bool isRichLabel =false, bool showAtOnce = true, string audioName = null)
    {
        // Null or empty text is dropped before any data is taken from the cache.
        if (string.IsNullOrEmpty(text))
            return;

        CCustomMsgData msg_data = AddCustomMsgData();
        if (msg_data == null)
            return;

        // All four fields are overwritten because reused entries still hold values from an earlier
        // message.
        msg_data.text = text;
        msg_data.styleName = styleName;
        msg_data.audioName = audioName;
        msg_data.isRichLabel = isRichLabel;

        if (mMsgData != null)
            mMsgData.Add(msg_data);

        if (!showAtOnce)
            return;

        ShowCustomMsgAtOnce();
    }

    public void
    ShowCustomMsgAtOnce()
    {
        // When the panel has to be opened, no event is raised on this call.
        if (!GameUIManager.instance.IsPanelVisible("bulletin_board_panel"))
        {
            GameUIManager.instance.ShowWindow("bulletin_board_panel", true, null, null);
            return;
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GENewCustomMsg);
    }

    public List<CCustomMsgData>
    GetCustomMsgData()
    {
        return mMsgData;
    }

    public void 
    Clear()
    {
        if (mMsgData == null || mCacheData == null)
            return;
        // Entries go to the cache rather than being discarded, so the list handed to the display
        // side is emptied but the objects survive.
        mCacheData.AddRange(mMsgData);
        mMsgData.Clear();
    }

    private CCustomMsgData
    AddCustomMsgData()
    {
        CCustomMsgData data = null;
		
        if(mCacheData != null && mCacheData.Count > 0)  //取缓存中的Data
        {
            data = mCacheData[0];
		    mCacheData.RemoveAt(0);
		    return data;
        }
        return new CCustomMsgData();    //缓存里没有，就new
    }
}
