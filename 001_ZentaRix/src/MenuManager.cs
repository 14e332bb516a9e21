using System.Collections.Generic;
using System.Xml;
using Common;
using FenteDex;
using Assets.Scripts.Logic.Utility;

/// <summary>
/// A window that has registered with the menu (CUIMenuPanel adds itself) and whether it has
/// finished showing.
/// </summary>
public class ChangeInterface
{
    public bool m_IsFinish = false;
    public string m_PanelName = string.Empty;
}

/// <summary>
/// Data of the main menu (CUIMenuPanel): the shortcut buttons of each direction (top, bottom,
/// fixed) from the "menu" config, the windows whose opening rebuilds the menus, the experience
/// bar's break marks, spacing of the buttons and the times after which an opened menu collapses.
/// The menu panel keeps its collapse timers here so they survive the panel being rebuilt.
/// Config form:
///   &lt;Setting ShowTime="5" TopShowTime="5" TopDis="80" BottomDis="80" FixDis="80"/&gt;
///   &lt;Menu Dir="0" Id="1" Name="..." Sprite="..." Tab="0" Line="0" TopDefault="0" Effect="0"/&gt;
///   &lt;Window Id="12"/&gt;   &lt;ExpBreak Value="0.25"/&gt;
/// </summary>
public class MenuManager : Singleton<MenuManager>
{
    private const float DefaultShowTime = 5.0f;
    private const float DefaultDistance = 80.0f;

    /// <summary>
    /// Logged in with a temporary (guest) account: having no character then asks for random
    /// names instead of starting the create-character flow.
    /// </summary>
    public bool m_IsTempLogin = false;
    /// <summary>
    /// Whether the stand-alone buttons (mail, world, guild) of the menu are shown.
    /// </summary>
    public bool m_TempUnityStandShow = true;
    public bool m_BottomIsShow = false;

    public List<ChangeInterface> m_ChangeInterfaceList = new List<ChangeInterface>();
    public List<float> m_ExpBreakList = new List<float>();

    public float m_OpearatTime = 0.0f;
    public float m_ShowTime = DefaultShowTime;
    public float m_TopOpearatTime = 0.0f;
    public float m_TopShowTime = DefaultShowTime;

    public float m_MenuTopDis = DefaultDistance;
    public float m_MenuBottomDis = DefaultDistance;
    public float m_MenuFixDis = DefaultDistance;

    private readonly Dictionary<EMenuDir, List<MenuData>> mMenuDataDic = new Dictionary<EMenuDir, List<MenuData>>();
    private readonly HashSet<int> mMenuWindows = new HashSet<int>();

    /// <summary>
    /// Registers the menu config's loader; the menus stay empty until it is loaded.
    /// </summary>
    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCMenu, "menu", LoadMenuConfig, ClearMenuConfig);
    }

    /// <summary>
    /// The buttons of one direction in config order; an empty list for a direction without any.
    /// </summary>
    public List<MenuData> GetMenuDataListByType(EMenuDir dir)
    {
        List<MenuData> list;
        if (!mMenuDataDic.TryGetValue(dir, out list))
        {
            list = new List<MenuData>();
            mMenuDataDic[dir] = list;
        }
        return list;
    }

    /// <summary>
    /// Whether opening this window (a Common.Window value) changes the menus.
    /// </summary>
    public bool CheckInMenuConf(int windowType)
    {
        return mMenuWindows.Contains(windowType);
    }

    private void ClearMenuConfig()
    {
        mMenuDataDic.Clear();
        mMenuWindows.Clear();
        m_ExpBreakList.Clear();
    }

    private void LoadMenuConfig(string xmlText)
    {
        ClearMenuConfig();
        XmlElement root = GenericXmlSerializer.ReadRootElement(xmlText);
        if (root == null)
        {
            return;
        }
        foreach (XmlNode node in root.ChildNodes)
        {
            XmlElement el = node as XmlElement;
            if (el == null)
            {
                continue;
            }
            switch (el.Name)
            {
                case "Setting":
                    m_ShowTime = ReadFloat(el, "ShowTime", m_ShowTime);
                    m_TopShowTime = ReadFloat(el, "TopShowTime", m_TopShowTime);
                    m_MenuTopDis = ReadFloat(el, "TopDis", m_MenuTopDis);
                    m_MenuBottomDis = ReadFloat(el, "BottomDis", m_MenuBottomDis);
                    m_MenuFixDis = ReadFloat(el, "FixDis", m_MenuFixDis);
                    break;
                case "Menu":
                    MenuData data = new MenuData();
                    data.m_MenuId = ReadInt(el, "Id", 0);
                    data.m_MenuName = el.GetAttribute("Name");
                    data.m_SpriteName = el.GetAttribute("Sprite");
                    data.m_TabIndex = ReadInt(el, "Tab", 0);
                    data.m_ShowLine = ReadInt(el, "Line", 0);
                    data.m_IsTopDefult = ReadInt(el, "TopDefault", 0) != 0;
                    data.m_IsShowEffect = ReadInt(el, "Effect", 0) != 0;
                    GetMenuDataListByType((EMenuDir)ReadInt(el, "Dir", 0)).Add(data);
                    break;
                case "Window":
                    mMenuWindows.Add(ReadInt(el, "Id", -1));
                    break;
                case "ExpBreak":
                    m_ExpBreakList.Add(ReadFloat(el, "Value", 0f));
                    break;
            }
        }
    }

    private static int ReadInt(XmlElement el, string name, int def)
    {
        int value;
        return int.TryParse(el.GetAttribute(name), out value) ? value : def;
    }

    private static float ReadFloat(XmlElement el, string name, float def)
    {
        float value;
        return float.TryParse(el.GetAttribute(name), System.Globalization.NumberStyles.Float,
            System.Globalization.CultureInfo.InvariantCulture, out value) ? value : def;
    }
}
