/*
 * Wraps one menu button GameObject. Init binds its child widgets and click handler, and InitValue
 * then applies a MenuData: sprite, name, object name, tab index and flash effect. A click raises a
 * GEUIOPENByID event carrying the menu id and, when set, the tab index. ShowRedIconByCount drives
 * the red dot, and for menu 54 also an activity-name label that takes the dot's place.
 */
using UnityEngine; 
using FenteDex;

class MenuNodeClass
{
    private GameObject m_Go;                //该节点的GameObject
    private UILabel    m_MenuName;        //菜单名称
    private UISlicedSprite m_MenuSp;        //菜单的显示的图片
    private GameObject     m_RedPointGo;      //红点显示
    private TweenPosition  m_TweenPosition;   //主菜单较之次级菜单的按钮效果是不一样的 
    private MenuData       m_MenuData;        //菜单结点的数据
    private UIDynamicEffect m_DynamicEffect;  //主菜单特效
    private int             m_OpenTabIndex;   //需要打开的tab标签页索引
    private UILabel         m_ActNameLabel;   //活动名称，，为活动加上名字时需要

    public MenuNodeClass() {}
    /// <summary>
    /// 初始化每个功能菜单结点
    /// </summary>
    public void Init(GameObject menuGo, int index)
    {
        // A null menuGo leaves every widget field unset, so this node never shows anything.
        if (menuGo == null)
        {
            return;
        }

        m_Go            = menuGo;
        m_MenuSp = ObjectCommon.GetChildUISlicedSprite(menuGo, "b");

        UIButton btn    = menuGo.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickFunBtn);
        }

        m_MenuName      = ObjectCommon.GetChildUILabel(menuGo, "l1");
        m_RedPointGo    = ObjectCommon.GetChild(menuGo, "s3");
        m_TweenPosition = menuGo.GetComponent<TweenPosition>();
        // The red dot and the position tween both start off, until red counts arrive or the tween
        // is enabled.
        if (m_RedPointGo != null)
        {
            m_RedPointGo.SetActive(false);           
        }
        if (m_TweenPosition != null)
        {
            m_TweenPosition.enabled = false;
        }

        m_ActNameLabel = ObjectCommon.GetChildUILabel(menuGo, "act_name");
        if (m_ActNameLabel != null)
        {
            m_ActNameLabel.text = string.Empty;
        }

        // The flash effect component is added on the child "effect" and is switched on or off
        // later by FlushEffect.
        m_DynamicEffect = ObjectCommon.AddChildComponent<UIDynamicEffect>(menuGo, "effect");
    }

    /// <summary>
    /// Only these five widget references are cleared; m_MenuData, the effect and the activity label
    /// are kept, so MenuId still reports the last data.
    /// </summary>
    public void Clear()
    {
        m_Go         = null;
        m_MenuName   = null;
        m_MenuSp =null;
        m_RedPointGo = null;
        m_TweenPosition = null;
    }

    public bool GetRedDotFlag()
    {
        if (m_RedPointGo == null)
        {
            return false;
        }
        // activeSelf reflects only the dot's own flag, not whether its parents are active.
        return m_RedPointGo.activeSelf;
    }

    //根据选项的信息来设置
    public void InitValue(MenuData menuData)
    {
        // menuData must be non-null. The GameObject is renamed to the sprite name and activated,
        // and the tab index is stored for clicks.
        m_MenuData = menuData;

        if (m_MenuSp != null)
        {
            m_MenuSp.spriteName = menuData.m_SpriteName;
        }

        if (m_MenuName != null)
        {
            m_MenuName.text = menuData.m_MenuName;
        }

        if (m_Go != null)
        {
            m_Go.name = menuData.m_SpriteName;
            m_Go.SetActive(true);
        }

        m_OpenTabIndex = menuData.m_TabIndex;
        FlushEffect();
    }

    /// <summary>
    /// 刷新主菜单上按钮闪烁特效
    /// </summary>
    public void FlushEffect()
    {
        if (m_DynamicEffect == null || m_MenuData == null)
        {
            return;
        }

        // The flash is visible only while ChargeManager's mIsAlreadyOpen is false and the menu
        // data asks for an effect; OnPlay is called either way.
        bool bShowEffect = !Singleton<ChargeManager>.GetInstance().mIsAlreadyOpen && m_MenuData.m_IsShowEffect;
        m_DynamicEffect.gameObject.SetActive(bShowEffect);
        m_DynamicEffect.OnPlay();
    }

    void OnClickFunBtn()
    {
        if (m_MenuData == null)
        {
            return;
        }
        // Parameters are sent as strings in order. For example, menu id 12 with tab 2 gives "12"
        // then "2", while tab -1 sends only "12".
        ClientEvent _event = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUIOPENByID);
        if (_event != null)
        {
            _event.AddParameter(m_MenuData.m_MenuId.ToString());
            if(m_OpenTabIndex != -1)
            {
                _event.AddParameter(m_OpenTabIndex.ToString());
            }
        }
    }

    //显示红点
    public void ShowRedIconByCount(int count)
    {
        if (count > 0)
        {
            // For menu 54, GetRedCount fills actName by ref. The dot shows only when that name is
            // empty, so a named activity replaces the dot, and with no label actName stays empty
            // and the dot shows.
            if (m_MenuData.m_MenuId == 54)
            {
                string actName = string.Empty;
                if (m_ActNameLabel != null)
                {
                    Singleton<ActivityManager>.GetInstance().GetRedCount(ref actName);
                    m_ActNameLabel.text = actName;
                }

                if (m_RedPointGo != null)
                {
                    m_RedPointGo.SetActive(string.IsNullOrEmpty(actName) ? true : false);
                }
            }
            else
            {
                if (m_RedPointGo != null)
                {
                    m_RedPointGo.SetActive(true);
                }
            }
        }
        else
        {
            // A zero or negative count clears the menu 54 activity name and hides the dot for
            // every menu.
            if (m_MenuData.m_MenuId == 54 && m_ActNameLabel != null)
            {
                m_ActNameLabel.text = string.Empty;
            }

            if (m_RedPointGo != null)
            {
                m_RedPointGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 设置记录按钮激活隐藏
    /// </summary>
    /// <param name="isActive"></param>
    public void SetMenuNodeActive(bool isActive)
    {
        if (m_Go == null)
        {
            return;
        }

        // m_Go.gameObject is m_Go itself, so this toggles the whole button.
        m_Go.gameObject.SetActive(isActive);
    }

    public int MenuId
    {
        get
        {
            // Returns 0 until InitValue has supplied menu data.
            return m_MenuData == null ? 0 : m_MenuData.m_MenuId;
        }
    }

    public GameObject MenuGo
    {
        get
        {
            return m_Go;
        }
    }
};
