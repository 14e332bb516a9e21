/*
 * Draws one map marker with an icon, an optional quest badge and an optional name label, all found
 * as children named "icon", "quest" and "name". SetInfo stores the mark, places the icon through
 * the shared UIAreaMapPosTool, then sets the name and quest badge; both of those read mInfo, so
 * they must follow it. The quest badge comes from looking up the mark's sheet and quest state, and
 * it sits 10 units above the icon. ShowName and ClearName toggle the name text from outside, but
 * names flagged forceShow are never cleared. Clear resets everything so the object can go back to
 * its pool.
 */
using UnityEngine;

/// <summary>
/// 地图标记
/// </summary>
public class UIAreaMapMarkInfo : MonoBehaviour
{
    protected CMarkInfo mInfo;
    protected UISprite mIconSprite;
    protected UISprite mQuestSprite;
    protected ExUIRichLabel mNameLabel;
    protected UIAreaMapPosTool mPosTool;// 坐标转化工具
    /// <summary>
    /// Separate helpers let the icon and the quest badge load from different atlases independently.
    /// </summary>
    protected UIIconBaseEx mIconBase=new UIIconBaseEx();
    protected UIIconBaseEx mQuestIconBase=new UIIconBaseEx();
    protected string mQuestAtlasName=string.Empty;
    protected string mQuestSpriteName=string.Empty;
    // ------------- property -------------
    void Awake()
    {
        // The property getters find the child sprites here, so later calls reuse the cached
        // references.
        mIconBase.SetSprite(iconSprite);
        mQuestIconBase.SetSprite(questSprite);
    }
	public UISprite iconSprite
	{
		get 
		{
            if(null==mIconSprite)
                mIconSprite=ObjectCommon.GetChildUISprite(gameObject,"icon");
			return mIconSprite;
		}
	}
	public UISprite questSprite
	{
		get 
		{
            if(null==mQuestSprite)
                mQuestSprite=ObjectCommon.GetChildUISprite(gameObject,"quest");
			return mQuestSprite;
		}
	}

	public ExUIRichLabel nameLabel
	{
		get 
		{
            if(null==mNameLabel)
                mNameLabel=ObjectCommon.GetChildRichLabel(gameObject,"name");
			return mNameLabel;
		}
	}
	// ------------- public function--------------
    public void Clear()
    {
        // Dropping mInfo makes SetIcon, SetName and SetSprite skip their work until the next
        // SetInfo.
        mInfo=null;
        gameObject.name="-1";
        gameObject.SetActive(false);
        mIconBase.Clear();
        mQuestIconBase.Clear();
        if(null!=nameLabel)
            nameLabel.text=string.Empty;
        mQuestAtlasName=string.Empty;
        mQuestSpriteName=string.Empty;
    }
    /// <summary>
    /// 设置标志的基本信息
    /// </summary>
    /// <param name="info"></param>
    /// <param name="posTool"></param>
    public void SetInfo(CMarkInfo info,UIAreaMapPosTool posTool)
    {
        if(null==info)
        {
            Clear();
            return;
        }
        mInfo=info; 
        // The object is renamed to the mark text, while Clear renames it "-1".
        gameObject.name=info.text;
        mPosTool=posTool;

        SetIcon();
        SetName();
        SetQuest();
    }

    // ------------ protected function ------------
    /// <summary>
    /// 设置标记icon
    /// </summary>
    protected void SetIcon()
    {
        // The icon is only moved when a position tool was given; with no tool it keeps its
        // previous local position.
        if((null!=mInfo)&&(null!=iconSprite)&&(null!=mPosTool))
        {
            Vector3 pos=new Vector3((float)mInfo.mapX,(float)mInfo.mapY,(float)mInfo.mapZ);
            mPosTool.SetTranPosByWorld(iconSprite.transform,pos);
        }

        // This call runs even when the position step was skipped, and SetSprite applies its own
        // null checks.
        SetSprite(iconSprite,mIconBase,mInfo.atlasName,mInfo.spriteName);
    }

    /// <summary>
    /// 设置标记的名称
    /// </summary>
    protected void SetName()
    {
        if((null==nameLabel)||(null==mInfo)||(null==mInfo.extraList)||(mInfo.extraList.Count<1))
            return ;

        // Only the first extra entry is used; without forceShow, the name stays empty until
        // ShowName is called.
        if(mInfo.extraList[0].forceShow)
        {
            ShowName();
        }
    }

    public void ShowName()
    {
        if((null==nameLabel)||(null==mInfo)||(null==mInfo.extraList)||(mInfo.extraList.Count<1))
            return ;

        nameLabel.text=mInfo.extraList[0].text;
        // The label's scale and its offset both come from that first extra entry, for example a
        // scale of 0.8 shrinks the text to 80 percent.
        nameLabel.transform.localScale=Vector3.one*(float)mInfo.extraList[0].scale;
        Vector3 localPos=new Vector3((float)mInfo.extraList[0].posX,(float)mInfo.extraList[0].posY,0);
        nameLabel.transform.localPosition=localPos;
    }

    /// <summary>
    /// 清除标记的名称
    /// </summary>
    public void ClearName()
    {
        // A forceShow name is kept, so this only clears names that ShowName added on demand.
        if((mInfo!=null)&&(mInfo.extraList!=null)&&(mInfo.extraList.Count>0)&&(mInfo.extraList[0]!=null)&&(mInfo.extraList[0].forceShow))
            return;

        if(null!=nameLabel)
            nameLabel.text=string.Empty;
        // The badge is placed again after the name changes, using the icon position.
        SetQuestPosition();
    }

    /// <summary>
    /// 设置标记任务信息
    /// </summary>
    protected void SetQuest()
    {
        if((null==mInfo)||(null==questSprite))
            return;

        // 获取本标记的任务信息
        uint sheetId = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(mInfo.sheetName);
        // A sheet id of 0 means the mark has no sheet, and the quest badge is left as it was.
        if (sheetId == 0)
            return;

        Common.enQuestState state = (Common.enQuestState)FenteDex.Singleton<QuestMgrEx>.GetInstance().GetQuestInfoBySheetId(sheetId);
        // The quest state picks the badge: enCanAcc uses questSpriteS1, enCanCommit uses
        // questSpriteS3 and enCannotCommit uses questSpriteS4, all from questAtlas.
        if (state == Common.enQuestState.enCanAcc )
        {
            mQuestAtlasName=FenteDex.Singleton<MapMarkManager>.GetInstance().mapList.questAtlas;
            mQuestSpriteName=FenteDex.Singleton<MapMarkManager>.GetInstance().mapList.questSpriteS1;
        }
        else if( state == Common.enQuestState.enCanCommit )
        {
            mQuestAtlasName=FenteDex.Singleton<MapMarkManager>.GetInstance().mapList.questAtlas;
            mQuestSpriteName=FenteDex.Singleton<MapMarkManager>.GetInstance().mapList.questSpriteS3;
      
        }
        else if( state == Common.enQuestState.enCannotCommit)
        {
            mQuestAtlasName=FenteDex.Singleton<MapMarkManager>.GetInstance().mapList.questAtlas;
            mQuestSpriteName=FenteDex.Singleton<MapMarkManager>.GetInstance().mapList.questSpriteS4;
        }
        else 
        {
            // For any other state the names are emptied and the badge is hidden, so
            // SetQuestPosition also does nothing.
            mQuestAtlasName=string.Empty;
            mQuestSpriteName=string.Empty;
            questSprite.enabled=false;
        }

        if((!string.IsNullOrEmpty(mQuestAtlasName))&&(!string.IsNullOrEmpty(mQuestSpriteName)))
        {
            // mQuestSprite is filled by the questSprite getter in the check at the top of this
            // method.
            SetSprite(mQuestSprite,mQuestIconBase,mQuestAtlasName,mQuestSpriteName);
            SetQuestPosition();
        }
    
    }

    // 设置任务标记位置，仅在任务标记不为空时设置
    public void SetQuestPosition()
    {
        if((null==mQuestSprite)||(string.IsNullOrEmpty(mQuestAtlasName))||(string.IsNullOrEmpty(mQuestSpriteName)))
            return;
        if(null==iconSprite)
            return;

        // 与icon相似
        Vector3 localPos=iconSprite.transform.localPosition;
        // The badge sits 10 units above the icon; for example, an icon at (40, -20) puts the badge
        // at (40, -10).
        localPos.y+=10;
        mQuestSprite.transform.localPosition=localPos;
    }
    // ---------- 工具函数-----------
    /// <summary>
    /// 设置精灵
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="iconBase"></param>
    /// <param name="atlasName"></param>
    /// <param name="spriteName"></param>
    protected void SetSprite(UISprite sprite,UIIconBaseEx iconBase,string atlasName,string spriteName)
    {
        // mInfo is required because the colour comes from its hex string.
        if((null==sprite)||(iconBase==null)||(null==mInfo)||(string.IsNullOrEmpty(atlasName))
            ||(string.IsNullOrEmpty(spriteName)))
            return;

        sprite.enabled=true;
        // The icon and the quest badge share the mark's colour.
        sprite.color=MapMarkManager.Get16Str2Color(mInfo.color);
        iconBase.mIfMakePixelPerfect=true;
        iconBase.SetIcon(atlasName,spriteName,DefaultIconType.DIT_Map);   
    }
}
