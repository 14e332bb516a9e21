/*
 * Pools map icons, rich labels and mark objects, which are cloned from templates under one parent.
 * Init takes the templates and hides the icon and label templates. Each Get method reuses the
 * oldest cached item when more than one item is cached; otherwise it clones the template with a
 * reset transform. The Remoeve methods reset an item and put it back in its cache, ignoring null
 * and duplicates.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAreaMapTemPool
{
    protected UIAreaMapIconInfo mTempleteSprite;// icon精灵
    protected ExUIRichLabel mTemLabel;// lable
    protected UIAreaMapMarkInfo mTemMarkInfo;
    protected Transform mParentTran;

    protected List<ExUIRichLabel> mLabCache=new List<ExUIRichLabel>();
    protected List<UIAreaMapIconInfo> mCache=new List<UIAreaMapIconInfo>();
    protected List<UIAreaMapMarkInfo> mMarkCache=new List<UIAreaMapMarkInfo>();

    /// <summary>
    /// The mark template is not hidden here, unlike the other two templates.
    /// </summary>
    public void Init(UIAreaMapIconInfo sprite,ExUIRichLabel labelTem,UIAreaMapMarkInfo markInfo,Transform parentTran)
    {
        mTempleteSprite=sprite;
        if(null!=mTempleteSprite)
            mTempleteSprite.gameObject.SetActive(false);
        mParentTran=parentTran;
        mTemLabel=labelTem;
        if(null!=mTemLabel)
            mTemLabel.gameObject.SetActive(false);
        mTemMarkInfo=markInfo;
    }

    public UIAreaMapIconInfo GetSprite()
    {
        // Reuse needs at least two cached items; with only one cached, a new clone is made and the
        // cached item stays.
        if(mCache.Count>1)
        {
            UIAreaMapIconInfo icon=mCache[0];
            mCache.RemoveAt(0);
            icon.gameObject.SetActive(true);
            return icon;
        }

        if(null==mTempleteSprite)
            return null;
        GameObject obj=GameObject.Instantiate(mTempleteSprite.gameObject) as GameObject;
        if(null==obj)
            return null;
        Transform tran=obj.transform;
        tran.parent=mParentTran;
        tran.localPosition=Vector3.zero;
        tran.localEulerAngles=Vector3.zero;
        tran.localScale=Vector3.one;
        obj.SetActive(true);
        UIAreaMapIconInfo icon1=obj.GetComponent<UIAreaMapIconInfo>();
        if(null==icon1)
        {
            // A clone without the expected component is destroyed, and null is returned.
            GameObject.Destroy(obj);
        }
        return icon1;
    }

    public ExUIRichLabel GetLabel()
    {
        if(mLabCache.Count>1)
        {
            ExUIRichLabel label=mLabCache[0];
            mLabCache.RemoveAt(0);
            label.gameObject.SetActive(true);
            return label;
        }

        if(null==mTemLabel)
            return null;
        GameObject obj=GameObject.Instantiate(mTemLabel.gameObject) as GameObject;
        if(null==obj)
            return null;
        Transform tran=obj.transform;
        tran.parent=mParentTran;
        tran.localPosition=Vector3.zero;
        tran.localEulerAngles=Vector3.zero;
        // Labels are cloned at half scale, whereas icons and marks use full scale.
        tran.localScale=new Vector3(0.5f,0.5f,0.5f);
        obj.SetActive(true);
        ExUIRichLabel label1=obj.GetComponent<ExUIRichLabel>();
        if(null==label1)
        {
            GameObject.Destroy(obj);
        }
        return label1;
    }

    public UIAreaMapMarkInfo GetMarkInfo()
    {
        if(mMarkCache.Count>1)
        {
            UIAreaMapMarkInfo info=mMarkCache[0];
            mMarkCache.RemoveAt(0);
            info.gameObject.SetActive(true);
            return info;
        }

        if(null==mTemMarkInfo)
            return null;
        GameObject obj=GameObject.Instantiate(mTemMarkInfo.gameObject) as GameObject;
        if(null==obj)
            return null;
        Transform tran=obj.transform;
        tran.parent=mParentTran;
        tran.localPosition=Vector3.zero;
        tran.localEulerAngles=Vector3.zero;
        tran.localScale=Vector3.one;
        obj.SetActive(true);
        UIAreaMapMarkInfo info1=obj.GetComponent<UIAreaMapMarkInfo>();
        if(null==info1)
        {
            GameObject.Destroy(obj);
        }
        return info1;
    }

    public void RemoeveSprite(UIAreaMapIconInfo info)
    {
        if((null==info)||(mCache.Contains(info)))
            return ;
        // Clear also hides the icon and renames it "-1", and GetSprite makes it active again when
        // it is reused.
        info.Clear();
        mCache.Add(info);
    }

    public void RemoeveLabel(ExUIRichLabel info)
    {
        if((null==info)||(mLabCache.Contains(info)))
            return ;
        // Only the text is cleared, so a pooled label stays active until GetLabel hands it out
        // again.
        info.text=string.Empty;
        mLabCache.Add(info);
    }

    public void RemoeveMarkInfo(UIAreaMapMarkInfo info)
    {
        if((null==info)||(mMarkCache.Contains(info)))
            return;
        // Clear hides the mark and drops its data, so a reused mark needs a new SetInfo call.
        info.Clear();
        mMarkCache.Add(info);
    }
}
