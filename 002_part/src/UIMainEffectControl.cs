/*
 * Keeps two serialized lists of Transforms, one for show effects and one for close effects, and
 * passes show or close on to the UIEffectControl found on each entry. The count properties resize
 * their list while keeping the entries that still fit, using the temporary arrays as a copy
 * buffer. AddEffectObj and AddCloseEffectObj set a count and then fill a fresh list from a
 * caller's array. OnShow walks only the show list and OnClose only the close list, skipping null
 * slots and slots that have no UIEffectControl.
 */
using UnityEngine;

/// <summary>
/// 特效控制
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("NGUIEx/Tween/UIMainEffectControl")]
public class UIMainEffectControl : MonoBehaviour 
{
    #region 编辑器属性
    /// <summary>
    /// Serialized with the component but hidden from the default Inspector by HideInInspector, like
    /// the other fields in this region.
    /// </summary>
    [HideInInspector][SerializeField] private bool m_TestShow = false;
    [HideInInspector][SerializeField] private bool m_TestClose = false;
    [HideInInspector][SerializeField] private bool m_Edit = false;
    [HideInInspector][SerializeField] private int m_EffectCount = 0;
    [SerializeField][HideInInspector] private Transform[] m_EffectObj;
    [SerializeField][HideInInspector] private int m_CloseEffectCount = 0;
    [HideInInspector][SerializeField] private Transform[] m_CloseEffectObj;
    #endregion
    /// <summary>
    /// Scratch reference shared by OnShow and OnClose; after a loop it holds the last
    /// UIEffectControl found, and OnDestroy clears it.
    /// </summary>
    private UIEffectControl         mControl;

    public UIMainEffectControl()
    {
    }

    #region 必须字段
    public int effectCount
    {
        get { return m_EffectCount; }
        set
        {
            // A null list is first allocated at the new size, so the copy loops below always have
            // an array to read and write.
            if (effectObj == null)
            {
                effectObj = new Transform[value];
            }
            // Resizes while keeping entries by index: going from a count of 3 to 2, slots 0 and 1
            // survive and slot 2 is dropped; going from 2 to 4, slots 0 and 1 are kept and slots 2
            // and 3 are null.
            if (m_EffectCount != value)
            {
                //临时存储已有数据
                mEffectObj = new Transform[m_EffectCount];
                for (int i = 0; i < m_EffectCount; i++)
                {
                    // The length check covers a list whose size no longer matches m_EffectCount,
                    // such as one just allocated at the new size above.
                    if (i >= effectObj.Length || effectObj[i] == null)
                        continue;
                    mEffectObj[i] = effectObj[i];
                }
                m_EffectCount = value;
                effectObj = new Transform[value];
                for (int i = 0; i < m_EffectCount; i++)
                {
                    if (i >= mEffectObj.Length || mEffectObj[i] == null)
                        continue;
                    effectObj[i] = mEffectObj[i];
                }
            }
        }
    }
    /// <summary>
    /// 特效列表
    /// </summary>
    public Transform[] effectObj
    {
        get { return m_EffectObj;}
        set 
        {
            if (m_EffectObj != value)
            {
                m_EffectObj = value;
            }
        }
    }
    #endregion
    #region 非必须
    /// <summary>
    /// 关闭特效个数
    /// </summary>
    public int closeEffectCount
    {
        get { return m_CloseEffectCount; }
        set
        {
            if (closeEffectObj == null)
            {
                closeEffectObj = new Transform[value];
            }
            // Same resize-and-keep logic as effectCount, applied to the close list.
            if (m_CloseEffectCount != value)
            {
                //临时存储已有数据
                mCloseEffectObj = new Transform[m_CloseEffectCount];
                for (int i = 0; i < m_CloseEffectCount; i++)
                {
                    if (i >= closeEffectObj.Length || closeEffectObj[i] == null)
                        continue;
                    mCloseEffectObj[i] = closeEffectObj[i];
                }
                m_CloseEffectCount = value;
                closeEffectObj = new Transform[value];
                for (int i = 0; i < m_CloseEffectCount; i++)
                {
                    if (i >= mCloseEffectObj.Length || mCloseEffectObj[i] == null)
                        continue;
                    closeEffectObj[i] = mCloseEffectObj[i];
                }
            }
        }
    }
    /// <summary>
    /// 关闭特效列表
    /// </summary>
    public Transform[]closeEffectObj
    {
        get { return m_CloseEffectObj;}
        set 
        {
            if (m_CloseEffectObj != value)
            {
                m_CloseEffectObj = value;
            }
        }
    }

    #endregion

    #region 临时变量
    private Transform[]         mEffectObj = null;
    private Transform[]         mCloseEffectObj = null;
    #endregion
    // Use this for initialization
    void    Start ()
    {

	}

    /// <summary>
    /// Drops the references to both lists and to the cached control.
    /// </summary>
    void OnDestroy()
    {
        effectObj = null;
        closeEffectObj = null;
        mControl = null;
    }

    /// <summary>
    /// 触发显示效果
    /// </summary>
    public void OnShow()
    {
        if (effectObj == null) return;

        for (int i = 0; i < effectObj.Length; i++)
        {
            if (effectObj[i] == null)
                continue;
            // The component is looked up again on every call, so an entry added or removed since
            // the last call is picked up.
            mControl = effectObj[i].GetComponent<UIEffectControl>();
            if (mControl != null)
                mControl.OnShow();
        }
        
    }
    /// <summary>
    /// 触发关闭效果
    /// </summary>
    public void OnClose()
    {
        if (closeEffectObj == null) return;
       
        for (int i = 0; i < closeEffectObj.Length; i++)
        {
            if (closeEffectObj[i] == null)
                continue;
            mControl = closeEffectObj[i].GetComponent<UIEffectControl>();
            if (mControl != null)
                mControl.OnClose();
        }
        
    }

    /// <summary>
    /// 添加显示特效
    /// </summary>
    public void     AddEffectObj(int count, Transform[] obj)
    {
        // The setter resizes and keeps old entries, but the next line replaces the list with an
        // empty one, so only entries from obj end up in it.
        effectCount = count;
        effectObj = new Transform[count];

        for (int i = 0; i < effectCount; i++)
        {
            // Copies by index up to count: AddEffectObj(3, an array of two) fills slots 0 and 1
            // and leaves slot 2 null, and any entries in obj past count are ignored.
            if (i >= obj.Length || obj[i] == null)
                continue;
            effectObj[i] = obj[i];
        }
    }

    /// <summary>
    /// 添加关闭特效
    /// </summary>
    public void     AddCloseEffectObj(int count, Transform[] obj)
    {
        // Same as AddEffectObj, applied to the close list.
        closeEffectCount = count;
        closeEffectObj = new Transform[count];

        for (int i = 0; i < closeEffectCount; i++)
        {
            if (i >= obj.Length || obj[i] == null)
                continue;
            closeEffectObj[i] = obj[i];
        }
    }
}
