/*
 * Loads the character-creation, head-icon, role-open and colour XML configs into in-memory lists,
 * answers lookups over them, and drives the login to character select or create flow. Init
 * registers the loaders and the login-end handler with ConfigLoaderManager and ClientEventManager;
 * ClearConfigData empties every list and unregisters that handler. LoadLoginScene stores a
 * callback, loads the login scene and, in LoadLoginFinish, finds scene objects, shows login_panel
 * and may preload one PlayerEntity per open role and sex. Server replies come in through
 * ResponseCharSummary or ResponseNoChar, which branch on m_CurCreateRoleUI. A GELoginGameEnd event
 * then reaches OnLoginEnd, which starts a camera animation. OnUpdate times that animation and then
 * opens the select or create panel.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Common;
using BehaviorSystem;
using BattleModule;
using GamesirSDK;
using FenteDex;
using T3Sheets;

/// <summary>
/// Singleton that owns the parsed configs and the login and role-scene state; OnUpdate has to be
/// called each frame for the post-login animation timer to advance.
/// </summary>
public class CreatePlayerManager : Singleton<CreatePlayerManager> {

    /// <summary>
    /// Set by OnLoginEnd from the event's parameter count: true when the event carries any
    /// parameter.
    /// </summary>
    public bool m_bHasChars = false;

    /// <summary>
    /// Entries from the "rolelist/role" nodes of the CreateRole language config, searched by
    /// GetRoleInfoById.
    /// </summary>
    private List<CreateRoleInfo> m_CreateRoleInfoList = new List<CreateRoleInfo>();
    /// <summary>
    /// Entries from the "rolelist/roleicon" nodes, matched on role id and sex by the head-icon
    /// lookups.
    /// </summary>
    private List<RoleHeadIconInfo> m_RoleHeadIconInfoList = new List<RoleHeadIconInfo>();
    /// <summary>
    /// Open roles from the open_role config; roles whose open value is EOpen.Close are never added,
    /// so every later loop only sees open roles.
    /// </summary>
    private List<RoleConfig> m_RoleConifgList = new List<RoleConfig>();
    /// <summary>
    /// Per-role lists of colour-ID triples from color_conf; the order of each list defines the
    /// 1-based style ids used by GetStyleIDByAssetStyleAndRole.
    /// </summary>
    private List<ColorRoleConfInfo> m_ColorRoleConfInfoList = new List<ColorRoleConfInfo>();
    /// <summary>
    /// Colour-ID to Color table from color_list, with channels already scaled to 0..1.
    /// </summary>
    private List<ColorInfo> m_ColorInfoList = new List<ColorInfo>();
    /// <summary>
    /// Single reused result object handed out by GetColorInfo.
    /// </summary>
    private ColorConfInfo mColorConfInfo;
    // 是否在游戏登录界面创建角色处的流程模块中
    public bool m_IsInCreatePlayerUI = false;

    /// <summary>
    /// Counts completed character loads reported to LoadCharacterResFinish; reset to 0 only by
    /// ClearConfigData.
    /// </summary>
    private int m_LoadRole = 0;
    /// <summary>
    /// Once true, OnLoadCharacterRes is not triggered again by LoadRoleSceneFinish or
    /// LoadLoginFinish, and further load callbacks are ignored.
    /// </summary>
    private bool m_PreRoleLoadFinish = false;
    /// <summary>
    /// Progress added per loaded role, set to 1/count by LoadConf; with 4 open roles each load adds
    /// 0.25.
    /// </summary>
    private float m_ProgressRate = 0f;
    /// <summary>
    /// Converts a 0..255 channel value to Unity's 0..1 range: 255 gives 1.0, 128 gives about 0.502.
    /// </summary>
    private float m_ColorRate = 1f / 255f;

    /// <summary>
    /// Caller's callback from LoadLoginScene, invoked once by OnSceneLoadFinish and then cleared.
    /// </summary>
    private SceneEx.VoidDelegate m_AllPreFinish;
    public Animation m_SceneAnimation = null;
    private SpriteRenderer m_LogoRenderer = null;
    private ParticleSystem m_LogoParticleSys = null;
    /// <summary>
    /// Entities built by CreateNewPlayerEntity; DestoryPlayerEntity nulls the slots but does not
    /// remove them from the list.
    /// </summary>
    private List<PlayerEntity> m_PreLoadEntityMap = new List<PlayerEntity>();
    public ECreateRoleUI m_CurCreateRoleUI;
    /// <summary>
    /// Original logo colour captured in GetSceneCamera, so SetLoginLogoAlpha can change only alpha.
    /// </summary>
    private Color mLogoColor;
    /// <summary>
    /// Scene names come from xyjClient.mLoginSceneSetting when that scene is enabled; otherwise
    /// they keep their previous value.
    /// </summary>
    private string m_SelectSceneName = string.Empty;
    private string m_CreateSceneName = string.Empty;
    private TweenPosition[] m_SkyLightTweenPos = null;
    private ParticleSystem m_RemoteLightParticle = null;

    /// <summary>
    /// 是否从角色创建界面进去过角色选择界面
    /// </summary>
    public bool m_IsEntrySelectFromCreate = false;

    /// <summary>
    /// 从角色选择界面进去的上一个UI是哪个
    /// </summary>
    public ECreateRoleUI m_EnterSelPreUI = ECreateRoleUI.eLoginUI;

    SceneEx m_SceneEx = null;

    ParticleSystem m_FirstParticle = null;
    ParticleSystem m_SceondParticle = null;
    /// <summary>
    /// Loader returned when login_panel is shown, read by GetLoginUILoadProgress.
    /// </summary>
    WWWLoaderBatch m_LoginUICallBack = null;

    /// <summary>
    /// Each loader below also passes ClearConfigData, which clears all five lists rather than only
    /// its own, and it also removes the OnLoginEnd handler added here.
    /// </summary>
    public void Init() {
        // 添加ConfigLoaderManager载入方法
        ConfigLoaderManager.GetInstance().AddLoadLangFunction(
            ELangConfigID.eLCCreateRole, 
            "CreateRole", 
            Load, 
            ClearConfigData);

        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(
           EConfigID.eCCreateRole,
           "open_role",
           LoadConf,
           ClearConfigData);

        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GELoginGameEnd, OnLoginEnd);
        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(
          EConfigID.eCColorConfig,
          "color_conf",
          LoadColorConf,
          ClearConfigData);
        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(
         EConfigID.eCColorListConfig,
         "color_list",
         LoadColorListConf,
         ClearConfigData);
    }

    /// <summary>
    /// Null checks guard each list, although the field initialisers always create them; clearing
    /// also resets the load counter, so progress restarts from zero.
    /// </summary>
    private void ClearConfigData() {
        if (m_CreateRoleInfoList != null) {
            m_CreateRoleInfoList.Clear();
        }

        if (m_RoleHeadIconInfoList != null) {
            m_RoleHeadIconInfoList.Clear();
        }

        if (m_RoleConifgList != null) {
            m_RoleConifgList.Clear();
        }

        if (m_ColorRoleConfInfoList != null) {
            m_ColorRoleConfInfoList.Clear();
        }

        if (m_ColorInfoList != null)
        {
            m_ColorInfoList.Clear();
        }
        m_LoadRole = 0;
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GELoginGameEnd, OnLoginEnd);
    }

    /// <summary>
    /// Reads "colorlist/role" elements, each with an id and ordered "colorid" children whose
    /// part_1..part_3 become the R, G and B channel colour IDs. Empty or unparsable text returns
    /// before the list is cleared, so the earlier data stays.
    /// </summary>
    private void LoadColorConf(string xmlText)
    {
        if (string.IsNullOrEmpty(xmlText))
        {
            return;
        }
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, LoadXml does not fetch external resources while parsing.
        xmlDoc.XmlResolver = null;
        try
        {
            xmlDoc.LoadXml(xmlText);
        }
        catch (Exception)
        {
            return;
        }

        m_ColorRoleConfInfoList.Clear();

        XmlNodeList colorRoleList = xmlDoc.SelectNodes("colorlist/role");
        ColorRoleConfInfo tempColorRoleInfo;
        ColorConfInfo tempColorInfo;
        XmlElement tempNodeElem;
        XmlElement tempRoleElem;
        string tempAttr;
        int tempVal = 0;
        for (int i = 0; i < colorRoleList.Count; i++)
        {
            tempNodeElem = colorRoleList[i] as XmlElement;
            if (tempNodeElem == null)
            {
                continue;
            }
            tempColorRoleInfo = new ColorRoleConfInfo();

            tempVal = 0;
            tempAttr = tempNodeElem.GetAttribute("id");
            // A missing or non-numeric id leaves TryParse's output at 0, so such a role gets id 0.
            int.TryParse(tempAttr, out tempVal);
            tempColorRoleInfo.m_RoleId = tempVal;

            XmlNodeList colorList = tempNodeElem.SelectNodes("colorid");
            if (colorList != null)
            {
                for (int j = 0, len = colorList.Count; j < len; j++)
                {
                    tempRoleElem = colorList[j] as XmlElement;
                    if (tempRoleElem == null)
                    {
                        continue;
                    }

                    tempColorInfo = new ColorConfInfo();
                    // The three part attributes are colour IDs looked up later through the colour
                    // list, not channel intensities.
                    int.TryParse(tempRoleElem.GetAttribute("part_1"), out tempColorInfo.m_RChannelColorID);
                    int.TryParse(tempRoleElem.GetAttribute("part_2"), out tempColorInfo.m_GChannelColorID);
                    int.TryParse(tempRoleElem.GetAttribute("part_3"), out tempColorInfo.m_BChannelColorID);

                    tempColorRoleInfo.m_ColorRoleCfgList.Add(tempColorInfo);
                }
            }

            m_ColorRoleConfInfoList.Add(tempColorRoleInfo);
        }
    }

    /// <summary>
    /// Reads "color_list/color" elements into ColorInfo entries. Each colorR/G/B value is expected
    /// in 0..255 and scaled by m_ColorRate; alpha is fixed at 1. A channel that fails to parse
    /// becomes 0.
    /// </summary>
    private void LoadColorListConf(string xmlText)
    {
        if (string.IsNullOrEmpty(xmlText))
        {
            return;
        }
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        try
        {
            xmlDoc.LoadXml(xmlText);
        }
        catch (Exception)
        {
            return;
        }

        m_ColorInfoList.Clear();

        XmlNodeList colorList = xmlDoc.SelectNodes("color_list/color");
        ColorInfo tempColorInfo;
        XmlElement tempNodeElem;
        for (int i = 0; i < colorList.Count; i++)
        {
            tempNodeElem = colorList[i] as XmlElement;
            if (tempNodeElem == null)
            {
                continue;
            }

            tempColorInfo = new ColorInfo();
            string tempAttr;
            tempAttr = tempNodeElem.GetAttribute("id");
            int.TryParse(tempAttr, out tempColorInfo.m_ColorId);
            Color color255 = new Color();

            float tempRbg = 0f;
            float.TryParse(tempNodeElem.GetAttribute("colorR"), out tempRbg);
            color255.r = tempRbg * m_ColorRate;
            float.TryParse(tempNodeElem.GetAttribute("colorG"), out tempRbg);
            color255.g = tempRbg * m_ColorRate;
            float.TryParse(tempNodeElem.GetAttribute("colorB"), out tempRbg);
            color255.b = tempRbg * m_ColorRate;
            color255.a = 1;
            tempColorInfo.m_Color = color255;

            m_ColorInfoList.Add(tempColorInfo);
        }
    }

    /// <summary>
    /// Returns the same ColorConfInfo instance on every call after running FromStyleId on it again,
    /// so a caller that keeps an earlier result sees it refilled by the next call.
    /// </summary>
    public ColorConfInfo GetColorInfo(uint styleId)
    {
        if (mColorConfInfo == null)
        {
            mColorConfInfo = new ColorConfInfo();
        }
        mColorConfInfo.FromStyleId(styleId);
        return mColorConfInfo;
    }

    /// <summary>
    /// Treats id as a 1-based index into the matching role's colour list: id 2 selects
    /// m_ColorRoleCfgList[1]. An id of 0, an id past the list end or an unmatched role falls
    /// through to 0. The first role entry that matches and has a non-null triple wins.
    /// </summary>
    public uint GetStyleIDByAssetStyleAndRole(ushort id, ERole role)
    {
        uint styleId = 0;
        if (m_ColorRoleConfInfoList == null)
        {
            return styleId;
        }

        foreach (ColorRoleConfInfo colorRole in m_ColorRoleConfInfoList)
        {
            if (colorRole != null && colorRole.m_RoleId == (int)role && id > 0 && id <= colorRole.m_ColorRoleCfgList.Count)
            {
                ColorConfInfo colorInfo = colorRole.m_ColorRoleCfgList[id - 1];
                if (colorInfo != null)
                {
                    return GetStyleIdByColors(colorInfo.m_RChannelColorID, colorInfo.m_GChannelColorID, colorInfo.m_BChannelColorID);
                }
            }
        }
        return styleId;
    }

    /// <summary>
    /// Packs three colour IDs into one uint: r keeps its low 12 bits (0..11), g its low 12 bits
    /// shifted to 12..23, b its low 8 bits at 24..31. Example: r=5, g=3, b=2 gives 0x00000005 |
    /// 0x00003000 | 0x02000000 = 0x02003005. Higher bits of each input are dropped by the masks.
    /// </summary>
    public uint GetStyleIdByColors(int rColorId, int gColorId, int bColorId)
    {
        uint color = (uint)((rColorId & 0x0FFF) | ((gColorId << 12) & 0x0FFF000) |
                  ((bColorId << 24) & 0x0FF000000));
        return color;
    }

    /// <summary>
    /// 根据道具的颜色id获取染色值
    /// </summary>
    /// <param name="sheet"></param>
    /// <returns></returns>
    public uint GetStyleIdBySheet(ItemSheet sheet)
    {
        if (sheet == null)
        {
            return 0;
        }
        // The item's style string is split on ';' into up to three IDs, for example "5;3;2" packs
        // to 0x02003005; missing or non-numeric parts count as 0.
        string tempColorString = sheet.GetStyleIdEx();
        string[] tempColor = tempColorString.Split(';');
        int tempr = 0;
        int tempg = 0;
        int tempb = 0;
        if (tempColor.Length > 0)
        {
            int.TryParse(tempColor[0], out tempr);
        }
        if (tempColor.Length > 1)
        {
            int.TryParse(tempColor[1], out tempg);
        }
        if (tempColor.Length > 2)
        {
            int.TryParse(tempColor[2], out tempb);
        }

        uint color = GetStyleIdByColors(tempr, tempg, tempb);
        return color;
    }

    /// <summary>
    /// Linear search; the first entry with the id wins, and an unknown id or empty table yields
    /// white.
    /// </summary>
    public Color GetColorByColorID(int colorId)
    {
        if (m_ColorInfoList != null)
        {
            foreach (ColorInfo colorInfo in m_ColorInfoList)
            {
                if (colorInfo.m_ColorId == colorId)
                {
                    return colorInfo.m_Color;
                }
            }
        }
        return Color.white;
    }

    /// <summary>
    /// Decodes the bytes as UTF-8 and reads two node sets: "rolelist/role" into
    /// m_CreateRoleInfoList and "rolelist/roleicon" into m_RoleHeadIconInfoList. Only the head-icon
    /// list is cleared here, while role entries are appended to whatever the list already holds.
    /// </summary>
    private void Load(byte[] createRole)
    {
        if (createRole == null)
            return;
        string text = System.Text.Encoding.UTF8.GetString(createRole);
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        try
        {
            xmlDoc.LoadXml(text);
        }
        catch (Exception)
        {
            return;
        }

        m_RoleHeadIconInfoList.Clear();

        XmlNodeList createList = xmlDoc.SelectNodes("rolelist/role");
        if (createList == null)
        {
            return;
        }

        XmlElement tempNodeElem;
        CreateRoleInfo tempCreateRoleInfo;
        for (int i = 0; i < createList.Count; i++)
        {
            tempNodeElem = createList[i] as XmlElement;
            if (tempNodeElem == null)
            {
                continue;
            }

            tempCreateRoleInfo = new CreateRoleInfo();
            int.TryParse(tempNodeElem.GetAttribute("roleid"), out tempCreateRoleInfo.m_RoleId);
            tempCreateRoleInfo.m_RolePicName = tempNodeElem.GetAttribute("picsprite");
            tempCreateRoleInfo.m_RolePicAtlas = tempNodeElem.GetAttribute("picatlas");
            tempCreateRoleInfo.m_RoleIntroduceTitle = tempNodeElem.GetAttribute("carrerTitle");
            tempCreateRoleInfo.m_RoleIntroduceInfo = tempNodeElem.GetAttribute("careerInfo");
            int.TryParse(tempNodeElem.GetAttribute("useDif"), out tempCreateRoleInfo.m_UseDif);
            m_CreateRoleInfoList.Add(tempCreateRoleInfo);
        }

        // 角色头像配置
        XmlNodeList roleHeadList = xmlDoc.SelectNodes("rolelist/roleicon");

        XmlElement nodeCloth;
        XmlElement nodeHair;
        RoleHeadIconInfo tempRoleHeadIconInfo;
        AssetConf tempAssetConf;
        for (int i = 0; i < roleHeadList.Count; i++)
        {
            tempNodeElem = roleHeadList[i] as XmlElement;
            if (tempNodeElem == null)
            {
                continue;
            }

            tempRoleHeadIconInfo = new RoleHeadIconInfo();
            int tempVal = 0;
            string tempAttr = tempNodeElem.GetAttribute("roleid");
            int.TryParse(tempAttr, out tempVal);
            tempRoleHeadIconInfo.m_RoleId = tempVal;
            tempRoleHeadIconInfo.m_RolePicName = tempNodeElem.GetAttribute("picsprite");
            tempRoleHeadIconInfo.m_RolePicAtlas = tempNodeElem.GetAttribute("picatlas");
            tempAttr = tempNodeElem.GetAttribute("sex");
            int.TryParse(tempAttr, out tempVal);
            tempRoleHeadIconInfo.m_RoleSex = tempVal;

            XmlNodeList clothList = tempNodeElem.SelectNodes("cloth");
            if (clothList != null)
            {
                for (int j = 0; j < clothList.Count; j++)
                {
                    nodeCloth = clothList[j] as XmlElement;
                    if (nodeCloth == null)
                    {
                        continue;
                    }

                    tempAssetConf = new AssetConf();
                    tempAssetConf.m_SheetName = nodeCloth.GetAttribute("sheetName");
                    ushort tempAssetStyle = 0;
                    // colorstyle is a 1-based style index of the kind
                    // GetStyleIDByAssetStyleAndRole accepts; an unparsable value leaves 0.
                    ushort.TryParse(nodeCloth.GetAttribute("colorstyle"), out tempAssetStyle);
                    tempAssetConf.m_AssetStyle = tempAssetStyle;
                    Color color255 = new Color();
                    float tempRbg = 0f;
                    float.TryParse(nodeCloth.GetAttribute("colorR"), out tempRbg);
                    color255.r = tempRbg * m_ColorRate;
                    float.TryParse(nodeCloth.GetAttribute("colorG"), out tempRbg);
                    color255.g = tempRbg * m_ColorRate;
                    float.TryParse(nodeCloth.GetAttribute("colorB"), out tempRbg);
                    color255.b = tempRbg * m_ColorRate;
                    color255.a = 1;
                    tempAssetConf.m_AssetColor = color255;

                    tempRoleHeadIconInfo.m_ClothCfgList.Add(tempAssetConf);
                }
            }

            XmlNodeList hairList = tempNodeElem.SelectNodes("hair");
            if (hairList != null)
            {
                for (int j = 0; j < hairList.Count; j++)
                {
                    nodeHair = hairList[j] as XmlElement;
                    if (nodeHair == null)
                    {
                        continue;
                    }

                    tempAssetConf = new AssetConf();
                    tempAssetConf.m_SheetName = nodeHair.GetAttribute("sheetName");
                    ushort tempAssetStyle = 0;
                    ushort.TryParse(nodeHair.GetAttribute("colorstyle"), out tempAssetStyle);
                    tempAssetConf.m_AssetStyle = tempAssetStyle;
                    Color color255 = new Color();
                    float tempRbg = 0f;
                    float.TryParse(nodeHair.GetAttribute("colorR"), out tempRbg);
                    color255.r = tempRbg * m_ColorRate;
                    float.TryParse(nodeHair.GetAttribute("colorG"), out tempRbg);
                    color255.g = tempRbg * m_ColorRate;
                    float.TryParse(nodeHair.GetAttribute("colorB"), out tempRbg);
                    color255.b = tempRbg * m_ColorRate;
                    color255.a = 1;
                    tempAssetConf.m_AssetColor = color255;

                    tempRoleHeadIconInfo.m_HairCfgList.Add(tempAssetConf);
                }
            }

            m_RoleHeadIconInfoList.Add(tempRoleHeadIconInfo);
        }
    }

    /// <summary>
    /// Unlike the other loaders this one has no empty-text check, so empty input reaches LoadXml,
    /// throws and returns with the old list intact.
    /// </summary>
    private void LoadConf(string xmlText)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        try
        {
            xmlDoc.LoadXml(xmlText);
        }
        catch (Exception)
        {
            return;
        }

        m_RoleConifgList.Clear();

        XmlNodeList roleList = xmlDoc.SelectNodes("role_config/role");
        XmlElement roleElem = null;
        for (int i = 0; i < roleList.Count; i++)
        {
            roleElem = roleList[i] as XmlElement;
            if (roleElem == null)
            {
                continue;
            }

            RoleConfig tempRoleConfig = new RoleConfig();
            string strVal = roleElem.GetAttribute("type");
            int intVal = 0;
            int.TryParse(strVal, out intVal);
            tempRoleConfig.m_Type = intVal;

            strVal = roleElem.GetAttribute("sex");
            int.TryParse(strVal, out intVal);
            // Sex values outside 0..2, including a failed parse that leaves 0 only when valid, are
            // forced to 2; OnLoadCharacterRes treats 2 as both male and female.
            if (intVal < 0 || intVal > 2)
            {
                intVal = 2;
            }
            tempRoleConfig.m_Sex = intVal;

            strVal = roleElem.GetAttribute("open");
            int.TryParse(strVal, out intVal);
            // A missing open attribute parses to 0 and is cast to EOpen directly; a role is
            // skipped only when that value equals EOpen.Close.
            tempRoleConfig.m_Open = (EOpen)intVal;
            if (tempRoleConfig.m_Open == EOpen.Close)
            {
                continue;
            }
            m_RoleConifgList.Add(tempRoleConfig);
        }
        // The progress step is only set for a non-empty list, so with no open roles m_ProgressRate
        // keeps its previous value.
        if (m_RoleConifgList.Count != 0)
        {
            m_ProgressRate = 1f / (float)m_RoleConifgList.Count;
        }
    }

    /// <summary>
    /// Only camps from Camp_One to Camp_Three produce a name; the static "SSCampIcon" string is
    /// used as a format with the camp's integer value as argument 0.
    /// </summary>
    public string GetCampName(ESSCampType campty)
    {
        if (campty < ESSCampType.Camp_One || campty > ESSCampType.Camp_Three)
        {
            return string.Empty;
        }
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SSCampIcon"), ((int)campty).ToString());
        return sb.ToString();
    }

    /// <summary>
    /// Returns the first open-role entry whose type equals role, or null when none matches.
    /// </summary>
    public RoleConfig GetRoleSexConf(int role)
    {
        if (m_RoleConifgList == null)
        {
            return null;
        }
        for (int i = 0; i < m_RoleConifgList.Count; i++)
        {
            if (m_RoleConifgList[i] != null && m_RoleConifgList[i].m_Type == role)
            {
                return m_RoleConifgList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Same search as GetRoleSexConf, casting the stored sex (0..2 after LoadConf) to ESex; no
    /// match gives ESex.NoSex.
    /// </summary>
    public ESex GetRoleSexByType(int role)
    {
        if (m_RoleConifgList == null)
        {
            return ESex.NoSex;
        }

        for (int i = 0; i < m_RoleConifgList.Count; i++)
        {
            if (m_RoleConifgList[i] != null && m_RoleConifgList[i].m_Type == role)
            {
                return  (ESex)m_RoleConifgList[i].m_Sex;
            }
        }
        return ESex.NoSex;
    }

    /// <summary>
    /// Never returns null: with no match the caller gets a fresh default CreateRoleInfo. The loop
    /// does not stop at a match, so with duplicate ids the last entry wins.
    /// </summary>
    public CreateRoleInfo GetRoleInfoById(int id)
    {
        CreateRoleInfo tempCreateRoleInfo = new CreateRoleInfo();
        if (m_CreateRoleInfoList == null)
        {
            return tempCreateRoleInfo;
        }
        for (int i = 0; i < m_CreateRoleInfoList.Count; i++)
        {
            if (m_CreateRoleInfoList[i].m_RoleId == id)
            {
                tempCreateRoleInfo = m_CreateRoleInfoList[i];
            }
        }

        return tempCreateRoleInfo;
    }

    public List<RoleConfig> GetRoleConfigList()
    {
        return m_RoleConifgList;
    }

    /// <summary>
    /// The byte is cast to ERole and the enum's name is used as the key for the localized static
    /// string.
    /// </summary>
    public string GetRoleName(byte roleVal)
    {
        ERole role = (ERole)roleVal;
        string roleName = T3StringManager.StringManagerParser.instance().GetStaticStringVal(role.ToString());
        return roleName;
    }

    /// <summary>
    /// Writes rich-label image markup "[I=0,96,96,0]#atlas:sprite[/I]" for the matching role and
    /// sex. The loop has no break, so the last matching entry decides; with no match the label text
    /// is left as it was.
    /// </summary>
    public void SetHeadIconSprite(UIRichLabel headLabel, int sex, int roleId)
    {
        if (headLabel == null || m_RoleHeadIconInfoList == null)
        {
            return;
        }
        string path = string.Empty;
        for (int i = 0; i < m_RoleHeadIconInfoList.Count; i++)
        {
            if (m_RoleHeadIconInfoList[i].m_RoleId == roleId && m_RoleHeadIconInfoList[i].m_RoleSex == sex)
            {
                path = string.Format("#{0}:{1}", m_RoleHeadIconInfoList[i].m_RolePicAtlas, m_RoleHeadIconInfoList[i].m_RolePicName);
                headLabel.text = string.Format("[I=0,96,96,0]{0}[/I]", path);
            }
        }
    }

    /// <summary>
    /// Fills atlas and sprite name from the first match and leaves both ref arguments untouched
    /// when nothing matches.
    /// </summary>
    public void GetRoleHeadIconInfo(int sex, int roleId, ref string atlas, ref string spritename)
    {
        if (m_RoleHeadIconInfoList == null)
        {
            return;
        }
        for (int i = 0; i < m_RoleHeadIconInfoList.Count; i++)
        {
            if (m_RoleHeadIconInfoList[i].m_RoleId == roleId && m_RoleHeadIconInfoList[i].m_RoleSex == sex)
            {
                atlas = m_RoleHeadIconInfoList[i].m_RolePicAtlas;
                spritename = m_RoleHeadIconInfoList[i].m_RolePicName;
                break;
            }
        }
    }

    public RoleHeadIconInfo GetRoleHeadCfg(int sex, int roleId)
    {
        if (m_RoleHeadIconInfoList == null)
        {
            return null;
        }
        for (int i = 0; i < m_RoleHeadIconInfoList.Count; i++)
        {
            if (m_RoleHeadIconInfoList[i].m_RoleId == roleId && m_RoleHeadIconInfoList[i].m_RoleSex == sex)
            {
                return m_RoleHeadIconInfoList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Builds one preview PlayerEntity for a role and sex, equips the sheet's male or female
    /// default weapon, and applies role and sex through the VPB and VPC visual properties. Roles at
    /// or past ERole.Count are ignored, as are roles with no character sheet.
    /// </summary>
    private void CreateNewPlayerEntity(ERole role, ESex sex)
    {
        if (role >= ERole.Count)
        {
            return;
        }

        CharacterSheet role_sheet = ClientCommon.GetSheetByRole(role);
        if (role_sheet != null)
        {
            PlayerEntity kPrePlayer = new PlayerEntity();
            kPrePlayer.BuildEntity(0, role_sheet);
            kPrePlayer.SetMode(MBEHAV.EMode.NORMAL);
            // The entity joins the list before the spawn check, so even when it returns early
            // below DestoryPlayerEntity still removes it.
            m_PreLoadEntityMap.Add(kPrePlayer);
            string weaponName = string.Empty;
            if (sex == ESex.Male)
            {
                weaponName = role_sheet.mMaleWeaponName;
            }
            else
            {
                weaponName = role_sheet.mFemaleWeaponName;
            }
            
            ItemSheet weapon = SheetManager.GetInstance().GetItemSheet(weaponName);
            VisualPropertyInfo kVpInfo = kPrePlayer.GetVpInfo();
            kVpInfo.SetDefaultWeapon(weapon);
            PlayerSpawn spawn = kPrePlayer.EntitySpawn as PlayerSpawn;
            if (spawn == null)
            {
                return;
            }
            VisualPropertyInfo.UnionVPB vpB = new VisualPropertyInfo.UnionVPB();
            vpB.VProperty64 = 0;
            vpB.Role = (byte)role;
            VisualPropertyInfo.UnionVPC vpC = new VisualPropertyInfo.UnionVPC();
            vpC.Sex = (byte)sex;

            // Completion is reported to LoadCharacterResFinish, which counts toward m_LoadRole and
            // the loading progress.
            spawn.RegisterLoadCompleteEvent(LoadCharacterResFinish);
            kVpInfo.UpdateVPB(kPrePlayer, vpB.VProperty64, 0);
            kVpInfo.UpdateVPC(kPrePlayer, vpC.VProperty64, 0);
        }
    }

    /// <summary>
    /// Spawns preview entities for every open role: sex 2 produces a male and a female entity, and
    /// any other value one entity of that sex. The result argument is not read.
    /// </summary>
    public void OnLoadCharacterRes(int result)
    {
        if (m_RoleConifgList == null)
        {
            return;
        }

        for (int i = 0; i < m_RoleConifgList.Count; i++)
        {
            if (m_RoleConifgList[i] == null)
            {
                continue;
            }
            if (m_RoleConifgList[i].m_Sex == 2)
            {
                CreateNewPlayerEntity((ERole)m_RoleConifgList[i].m_Type, ESex.Male);
                CreateNewPlayerEntity((ERole)m_RoleConifgList[i].m_Type, ESex.Female);
            }
            else
            {
                CreateNewPlayerEntity((ERole)m_RoleConifgList[i].m_Type, (ESex)m_RoleConifgList[i].m_Sex);
            }
        }
    }

    /// <summary>
    /// Each entity is given slot 254 and OnRemoveOldEntity is run, then its slot is nulled so a
    /// repeated call skips it.
    /// </summary>
    public void DestoryPlayerEntity()
    {
        if (m_PreLoadEntityMap == null)
        {
            return;

        }
        for (int i = 0; i < m_PreLoadEntityMap.Count; i++)
        {
            if (m_PreLoadEntityMap[i] == null)
            {
                continue;
            }
            m_PreLoadEntityMap[i].SetSlot(254);
            m_PreLoadEntityMap[i].OnRemoveOldEntity();
            m_PreLoadEntityMap[i] = null;
        }
    }

    /// <summary>
    /// 预加载角色头顶粒子
    /// </summary>
    public void PreLoadRoleParticle()
    {
        // Does nothing unless the client setting enables preloading before role selection.
        if (!xyjClient.Setting.PreLoadResourcesBeforeSelectRole)
        {
            return;
        }
        if (m_RoleConifgList == null)
        {
            return;
        }
        for (int i = 0; i < m_RoleConifgList.Count; i++)
        {
            if (m_RoleConifgList[i] == null)
            {
                continue;
            }
            CharacterSheet roleSheet = ClientCommon.GetSheetByRole((ERole)m_RoleConifgList[i].m_Type);
            if (roleSheet == null)
            {
                continue;
            }
            // A male role preloads the CreateBoy effects, a female role the CreateGirl ones, and
            // the NoSex case both; other sex values preload nothing.
            switch (m_RoleConifgList[i].m_Sex)
            {
                case (int)ESex.Male:
                    PreLoadAnimationFxSetData(roleSheet.GetStaticEffect(TCharacterStaticFXType.CreateBoy));
                    break;
                case (int)ESex.Female:
                    PreLoadAnimationFxSetData(roleSheet.GetStaticEffect(TCharacterStaticFXType.CreateGirl));
                    break;
                case (int)ESex.NoSex:
                    PreLoadAnimationFxSetData(roleSheet.GetStaticEffect(TCharacterStaticFXType.CreateBoy));
                    PreLoadAnimationFxSetData(roleSheet.GetStaticEffect(TCharacterStaticFXType.CreateGirl));
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 预加载静态资源
    /// </summary>
    private void PreLoadAnimationFxSetData(List<string> effectList)
    {
        if (effectList == null || effectList.Count == 0)
        {
            return;
        }
        // Each effect name becomes a numeric id via BattleAsset.GetStringID; names without an
        // AnimationFxSet config are skipped.
        for (int j = 0; j < effectList.Count; j++)
        {
            int id = BattleAsset.GetStringID(effectList[j]);
            AnimationFxSetData fxSetData = Singleton<BattleDataManager>.GetInstance().GetConfigData(BattleCfgType.AnimationFxSet, id, 0) as AnimationFxSetData;
            if (fxSetData == null)
            {
                continue;
            }
            Singleton<PreLoadResources>.GetInstance().PreLoadAnimationFxSetData(fxSetData, xyjClient.Setting.UsePreLoadAudioBeforeSelectRole, true);
        }
    }

    /// <summary>
    /// Counts one finished load. Once the count reaches the number of open roles, or there is no
    /// role list, loading is marked finished and later callbacks are ignored.
    /// </summary>
    public void LoadCharacterResFinish(int result)
    {
        if (m_PreRoleLoadFinish)
        {
            return;
        }

        m_LoadRole++;
        if (m_RoleConifgList == null || m_LoadRole >= m_RoleConifgList.Count)
        {
            m_PreRoleLoadFinish = true;
        }
    }

    /// <summary>
    /// With nothing loaded yet this reports 1 (complete) rather than 0; otherwise loaded count
    /// times step, so 3 of 4 roles gives 0.75.
    /// </summary>
    public float GetLoadRoleResProgress()
    {
        if (m_LoadRole == 0)
        {
            return 1f;
        }

        return m_LoadRole * m_ProgressRate;
    }

    /// <summary>
    /// If the role previews have not finished, they are started first; the scene itself is loaded
    /// through SceneManager.LoadLoginScene with the given finish callback.
    /// </summary>
    public SceneEx LoadRoleSceneFinish(string sceneName, SceneEx.VoidDelegate fun, bool showLoadScene = false)
    {
        if (!m_PreRoleLoadFinish)
        {
            OnLoadCharacterRes(0);
        }

        return SceneManager.GetInstance().LoadLoginScene(sceneName, fun, showLoadScene);
    }

    /// <summary>
    /// Relies on LoadLoginScene having stored m_AllPreFinish; clearing it after the call means the
    /// callback runs only once per load.
    /// </summary>
    void OnSceneLoadFinish()
    {
        ClearSceneEx();
        m_AllPreFinish();
        m_AllPreFinish = null;
    }

    /// <summary>
    /// When the loaded scene is the scene manager's current one it is closed through SceneManager,
    /// otherwise it is released directly; the reference is then dropped, so GetSceneLoadProgress
    /// reads 0 afterwards.
    /// </summary>
    void ClearSceneEx()
    {
        if (m_SceneEx != null)
        {
            if (SceneManager.Instance.mScene == m_SceneEx)
            {
                SceneManager.Instance.CloseSceneLoad();
            }
            else
            {
                m_SceneEx.Release();
            }
            m_SceneEx = null;
        }
    }

    /// <summary>
    /// Must precede LoadLoginFinish: it stores the callback that OnSceneLoadFinish invokes and
    /// keeps the SceneEx for progress queries.
    /// </summary>
    public void LoadLoginScene(SceneEx.VoidDelegate func, bool showLoadUI=true)
    {
        m_AllPreFinish = func;
        m_SceneEx = SceneManager.Instance.LoadLoginScene(xyjClient.mLoginSceneSetting.LoginScene.SceneName, LoadLoginFinish, showLoadUI);
    }

    /// <summary>
    /// Runs when the login scene finishes loading: it releases the scene handle, runs the stored
    /// callback, may preload role previews on hardware level below 2, and disconnects from the
    /// server.
    /// </summary>
    public void LoadLoginFinish()
    {
        OnSceneLoadFinish();

        // 客户端硬件预先加载角色
        if (HardWareQuality.HardWareLevel < 2 && !m_PreRoleLoadFinish)
        {
            OnLoadCharacterRes(0);
        }

        Singleton<GameClient>.GetInstance().GetNetManager().DisconnectServer(0x69);

        // Scene objects are looked up only while m_ResTransform is unset, that is until
        // GetSceneCamera has found a resource root.
        if (m_ResTransform == null)
        {
            GetSceneCamera();
            GetLoginParticleSystem();
        }

        if (xyjClient.Setting != null && xyjClient.Setting.LoginHideAllActiveUI && GameUIManager.instance != null)
        {
            GameUIManager.instance.HideAllLoginActivePanel();
        }
        // 登录UI必须加载进来
        m_LoginUICallBack = GameUIManager.instance.ShowWindow("login_panel",true);
        m_CurCreateRoleUI = ECreateRoleUI.eLoginUI;

        PreLoadRoleParticle();
    }

    /// <summary>
    /// 播放天灯进入动画
    /// </summary>
    public void PlaySkyLightTweenPos()
    {
        // nguiTween
        if (m_SkyLightTweenPos != null)
        {
            // Each sky-lantern tween is reset to its start before the remote lantern particles are
            // cleared and replayed.
            for (int j = 0; j < m_SkyLightTweenPos.Length; j++)
            {
                if (m_SkyLightTweenPos[j] == null)
                {
                    continue;
                }
                m_SkyLightTweenPos[j].ResetToBeginning();
            }
        }
        // 远景天灯
        if (m_RemoteLightParticle != null)
        {
            m_RemoteLightParticle.Clear();
            m_RemoteLightParticle.Play();
        }
    }

    /// <summary>
    /// 是否开启动画三帧逻辑
    /// </summary>
    private bool m_PlayAnimationThree = false;
    /// <summary>
    /// Clip length set by OnLoginEnd; if no scene animation exists it keeps its earlier value, 0 at
    /// first, so the timer fires on the next update.
    /// </summary>
    private float m_AnimationLength = 0f;
    private float m_CurPlayAnimationLength = 0f;

    public void OnUpdate()
    {
        // 开启动画三帧逻辑
        if (m_PlayAnimationThree)
        {
            // Accumulates frame time until the clip length is reached, then switches panels
            // exactly once by turning the flag off.
            m_CurPlayAnimationLength += Time.deltaTime;
            if (m_CurPlayAnimationLength >= m_AnimationLength)
            {
                PlayAnimationThreeFinish();
                m_PlayAnimationThree = false;
            }
        }
    }
	
    /// <summary>
    /// Players with at least one character summary go to the select panel, everyone else to the
    /// create panel.
    /// </summary>
    void PlayAnimationThreeFinish()
    {
        if (Singleton<GameClient>.GetInstance().GetSummaryCount() != 0)
        {
            LoadCharSelSceneFinish();
        }
        else
        {
            LoadCharCreateSceneFinish();
        }
    }

    Transform m_ResTransform = null;
    private ShadowRenderEx m_SceneCamera = null;

    public void GetSceneCamera()
    {
        // Looks for the four resource-root variants under SceneRoot and uses the first found, in
        // the order m100_2_res, medium, height, low; without a root nothing else is set up.
        GameObject obj = GameObject.Find("SceneRoot");
        if (obj == null)
        {
            Debug.Log("SceneRoot not find");
            return ;
        }
        Transform transform = null;
        
        Transform res_High = obj.transform.FindChild("m100_2_res");
        Transform res_Medium = obj.transform.FindChild("m100_2_res_medium");
        Transform res_lHeigh = obj.transform.FindChild("m100_2_res_height");
        Transform res_Low = obj.transform.FindChild("m100_2_res_low");

        if (res_High != null)
        {
            transform = res_High;
        }
        else if (res_Medium != null)
        {
            transform = res_Medium;
        }
        else if (res_lHeigh != null)
        {
            transform = res_lHeigh;
        }
        else if (res_Low != null)
        {
            transform = res_Low;
        }

        if (transform == null)
        {
            return;
        }

        m_ResTransform = transform;

        Transform animationTrans = transform.FindChild("m100_2_camera");
        if (animationTrans == null)
        {
            return;
        }

        // The logo renderer starts hidden and its colour is saved so SetLoginLogoAlpha can fade it
        // later.
        m_LogoParticleSys = animationTrans.GetComponentInChildren<ParticleSystem>();
        m_LogoRenderer = ObjectCommon.GetChildComponent<SpriteRenderer>(animationTrans.gameObject, xyjClient.Setting.LoginPicPath);
        if (m_LogoRenderer != null)
        {
            mLogoColor = m_LogoRenderer.color;
            m_LogoRenderer.gameObject.SetActive(false);
        }

        // Runs after the renderer and logo particles are found, since the replacement clears and
        // destroys them.
        ReplaceNewLoginLogo();

        m_SceneAnimation = animationTrans.GetComponent<Animation>();

        GameObject tianDengObj = ObjectCommon.GetChild(m_ResTransform.gameObject, "m100_2_Animation/tiandeng_01");
        if(tianDengObj != null)
        {
            m_SkyLightTweenPos = tianDengObj.GetComponentsInChildren<TweenPosition>();
        }

        m_RemoteLightParticle = ObjectCommon.GetChildComponent<ParticleSystem>(m_ResTransform.gameObject,"m100_2_Effect/other003_tiandeng02");

        m_SceneCamera = animationTrans.GetComponent<ShadowRenderEx>();
    }

    /// <summary>
    /// 打开影子挂点
    /// </summary>
    /// <param name="playerTrans"></param>
    public void OpenShadowTransform(Transform playerTrans)
    {
        // A null player transform drops shadow quality to Low before OpenShadow is still called
        // with null.
        bool isOpenShadow = true;
        if(!isOpenShadow)
        {
            return ;
        }
        if (m_SceneCamera == null)
        {
            return ;
        }
        if (playerTrans == null)
        {
            m_SceneCamera.setShadowQuality(ShadowRenderEx.ShadowQuality.Low);
        }
        m_SceneCamera.OpenShadow(playerTrans);
    }

    /// <summary>
    /// Picks a logo for the client's channel id. The "empty" value removes the logo sprite and
    /// particles. Otherwise, once a loading-background path resolves, the current logo is cleared
    /// and the picture is loaded from an asset bundle. With no resolved path the existing logo
    /// stays.
    /// </summary>
    private void ReplaceNewLoginLogo()
    {
        string logo = GetLogoByCHID(xyjClient.mADIDConfg.CHID);
        if (logo == "empty")
        {
            if (m_LogoRenderer != null)
            {
                m_LogoRenderer.sprite = null;
            }
            if (m_LogoParticleSys != null)
            {
                GameObject.Destroy(m_LogoParticleSys.gameObject);
            }
            return;
        }

        string pic = Singleton<LoadSceneManager>.GetInstance().GetLoadingBgResourcePath(logo);
        if (string.IsNullOrEmpty(pic))
        {
            return;
        }

        if (m_LogoRenderer != null)
        {
            m_LogoRenderer.sprite = null;
        }

        if (m_LogoParticleSys != null)
        {
            GameObject.Destroy(m_LogoParticleSys.gameObject);
        }
        WWWLoaderManager.instance.LoadResources(pic, OnLoadLoadingBg, AssetType.AssetType_AssetBundle, AssetPRI.DownloadPRI_Superlative);
    }

    /// <summary>
    /// Builds a sprite covering the whole loaded texture with a centred pivot; a missing renderer
    /// or texture leaves the logo as it is.
    /// </summary>
    private void OnLoadLoadingBg(Loader thisLoader)
    {
        if (m_LogoRenderer == null)
        {
            return;
        }

        Texture2D texture = thisLoader.GetTexture();
        if (null != texture)
        {
            Rect rect = new Rect(0, 0, texture.width, texture.height);
            m_LogoRenderer.sprite = Sprite.Create(texture, rect, new Vector2(0.5f, 0.5f));
        }
    }

    /// <summary>
    /// Returns the LOGO of the first NewLoginPicChIds entry whose CHID matches, or an empty string
    /// when none does.
    /// </summary>
    private string GetLogoByCHID(string chid)
    {
        if (xyjClient.Setting.NewLoginPicChIds == null)
        {
            return string.Empty;
        }
        List<NewLoginLogo> newLoginLogoLst = xyjClient.Setting.NewLoginPicChIds;
        for (int i = 0; i < newLoginLogoLst.Count; i++)
        {
            if (newLoginLogoLst[i] == null || newLoginLogoLst[i].CHID != chid)
            {
                continue;
            }
            return newLoginLogoLst[i].LOGO;
        }
        return string.Empty;
    }

    private Sprite GetCurPlatformLogoSprite()
    {
        string path = xyjClient.mStaticConfigSetting.WPLogo;
        // Resources.Load takes a path without file extension, so ".jpg" is stripped from the
        // configured path.
        path = path.Replace(".jpg", string.Empty);
        Sprite logo = Resources.Load<Sprite>(path);
        return logo;
    }

    void GetLoginParticleSystem()
    {
        if (m_ResTransform == null)
        {
            return ;
        }
        // If the first petal effect is missing the second is not looked up, and PlayLoginEffect
        // needs both before it plays either.
        Transform firstTrans = m_ResTransform.FindChild("m100_2_Object/huaban_once");
        if (firstTrans == null)
        {
            return ;
        }
        m_FirstParticle = firstTrans.GetComponent<ParticleSystem>();
        Transform sceoncTrans = m_ResTransform.FindChild("m100_2_Object/huaban_far");
        if (sceoncTrans == null)
        {
            return ;
        }
        m_SceondParticle = sceoncTrans.GetComponent<ParticleSystem>();
    }

    public void PlayLoginEffect()
    {
        if (m_FirstParticle == null || m_SceondParticle == null)
        {
            return;
        }
        m_FirstParticle.Play();
        m_SceondParticle.Play();
    }

    public void SetLoginLogoAlpha(float alpha)
    {
        if (m_LogoRenderer == null)
        {
            return ;
        }
        // Keeps the RGB captured when the logo was found and replaces only alpha.
        m_LogoRenderer.color = new Color(mLogoColor.r, mLogoColor.g, mLogoColor.b, alpha);
    }

    public void SetLoginLogoActive(bool active)
    {
        if (m_LogoRenderer == null)
        {
            return;
        }

        m_LogoRenderer.gameObject.SetActive(active);
    }

    public float PlayLogoParticle()
    {
        float time = 0;
        return time;
    }

    /// <summary>
    /// Returns 0 when no login scene load is tracked, including after it has finished and been
    /// cleared.
    /// </summary>
    public float GetSceneLoadProgress()
    {
        if (m_SceneEx == null)
        {
            return 0.0f;
        }
        return m_SceneEx.progress;
    }

    /// <summary>
    /// Reverses one step from the current panel: select goes back to login, and create goes to
    /// select when the account has characters, otherwise to login.
    /// </summary>
    public void BackToScene()
    {
        switch (m_CurCreateRoleUI)
        {
            case ECreateRoleUI.eSelCharUI:
                GameUIManager.instance.CloseWindowToRollback("char_select_panel");
                ReturnToLoginFromSelChar(m_SelectSceneName);
                break;
            case ECreateRoleUI.eCreateCharUI:
                GameUIManager.instance.CloseWindowToRollback("char_create_panel");
                if (Singleton<GameClient>.GetInstance().GetSummaryCount() != 0)
                {
                    if (m_CreateSceneName == null)
                    {
                        return;
                    }
                    LoadCharSelScene();
                }
                else
                {
                    ReturnToLoginFromSelChar(m_CreateSceneName);
                }
                break;
        }
    }

    void ReturnToLoginFromSelChar(string sceneName)
    {
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
    }

    public float GetLoginUILoadProgress()
    {
        if (m_LoginUICallBack == null)
        {
            return 0f;
        }
        return m_LoginUICallBack.GetProgress();
    }

    /// <summary>
    /// When the create and select scenes share a name, only the panels are swapped; otherwise the
    /// create scene is loaded with a loading screen first.
    /// </summary>
    public void EnterCreatePlayerScene()
    {
        if (m_CreateSceneName != null && m_CreateSceneName.Equals(m_SelectSceneName))
        {
            LoadCharCreateSceneFinish();
        }
        else
        {
            LoadCharCreateScene();
        }
    }

    /// <summary>
    /// Builds a CharSummary from the visual-property values, writing role, camp, sex and Face = 1
    /// over the values carried by vpb and vpc, and hands it to GameStateManager.EnterNewChar.
    /// Nothing is sent while LoginManager reports a server change.
    /// </summary>
    public void SendCreateRole(int curSex, int curRole, string roleName, uint clotheSheetId,
     ESSCampType campType, VisualPropertyInfo.UnionVPA vpa, VisualPropertyInfo.UnionVPB vpb, VisualPropertyInfo.UnionVPC vpc)
    {
        // 如果处于切换账户流程中，屏蔽含有切换服务器的接口【上锁】
        if (Singleton<LoginManager>.GetInstance().IsChangeServer)
        {
            return;
        }
        PlatformManger.instance.EventNodeCollectionFunc(20001, 20000, "EnterCreateRole");
        // char summary
        CharSummary info = new CharSummary();
        info.VisualPropA = vpa;
        info.VisualPropB = vpb;
        info.VisualPropC = vpc;
        info.VisualPropB.Role = (byte)curRole;
        info.VisualPropB.SSCampType = (byte)campType;
        info.VisualPropC.Sex = (byte)curSex;
        info.VisualPropC.Face = 1;
        info.Name = roleName;
        info.ClotheSheetId = clotheSheetId;

        Singleton<GameStateManager>.GetInstance().EnterNewChar(info);
        // loading
        GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20f);
    }

    /// <summary>
    /// Enters the game with the client's selected character and returns false when there is none.
    /// </summary>
    public bool AutoSelectChar()
    {
        CharSummary tempSummary = Singleton<GameClient>.Instance.GetSelectChar();
        if (tempSummary == null)
        {
            return false;
        }

        Singleton<LoginManager>.Instance.MsgEnterGame(tempSummary.RoleID);
        return true;
    }

    /// <summary>
    /// The role is used as an index into sizeList; an index past the end or a null entry is
    /// ignored, and a Size string that fails to parse sets the scale to 0.
    /// </summary>
    public void SetPlayerSize(Transform player, int role, List<PlayerSize> sizeList)
    {
        if (player == null || sizeList == null || role >= sizeList.Count || sizeList[role] == null)
        {
            return;
        }

        float size;
        float.TryParse(sizeList[role].Size, out size);
        player.localScale = new Vector3(size, size, size);
    }

    public void EnterChrSelect(uint uRoleId)
    {
        PlatformManger.instance.EventNodeCollectionFunc(20003, 20000, "SelectRoleEnterGame");
        Singleton<LoginManager>.Instance.MsgEnterGame(uRoleId);
    }

    /// <summary>
    /// Only switches panels; no scene is loaded here, and with no enabled or earlier select scene
    /// name nothing happens.
    /// </summary>
    public void LoadCharSelScene() 
    {
        if (xyjClient.mLoginSceneSetting != null &&
            xyjClient.mLoginSceneSetting.SelectScene != null && xyjClient.mLoginSceneSetting.SelectScene.SceneEnable)
        {
            m_SelectSceneName = xyjClient.mLoginSceneSetting.SelectScene.SceneName;
        }

        if (string.IsNullOrEmpty(m_SelectSceneName))
        {
            return;
        }

        LoadCharSelSceneFinish();
    }

    /// <summary>
    /// Marks the select UI as current before panels change, since BackToScene, ResponseCharSummary
    /// and ResponseNoChar branch on it.
    /// </summary>
    public void LoadCharSelSceneFinish()
    {
        m_CurCreateRoleUI = ECreateRoleUI.eSelCharUI;
        GameUIManager.instance.ShowWindow("char_select_panel");
        GameUIManager.instance.CloseWindowToRollback("char_create_panel");
        GameUIManager.instance.CloseWindowToRollback("login_panel");
    }
    
    /// <summary>
    /// Falls back to the previous create scene name when the setting is missing or disabled, then
    /// goes through LoadRoleSceneFinish so role previews load first.
    /// </summary>
    public void LoadCharCreateScene()
    {
        if (xyjClient.mLoginSceneSetting!= null &&
            xyjClient.mLoginSceneSetting.CreateScene != null && xyjClient.mLoginSceneSetting.CreateScene.SceneEnable)
        {
            m_CreateSceneName = xyjClient.mLoginSceneSetting.CreateScene.SceneName;
        }

        LoadRoleSceneFinish(m_CreateSceneName, LoadCharCreateSceneFinish, true);
    }

    void LoadCharCreateSceneFinish()
    {
        m_CurCreateRoleUI = ECreateRoleUI.eCreateCharUI;
        GameUIManager.instance.ShowWindow("char_create_panel");
        GameUIManager.instance.CloseWindowToRollback("char_select_panel");
    }

    /// <summary>
    /// Handles GELoginGameEnd. In the main-game state it just enters the game with the selected
    /// character. Otherwise it records whether characters exist, starts the login_camera03
    /// animation and sky-lantern effects, arms the OnUpdate timer, and tells the game state and
    /// LoginManager that login has finished.
    /// </summary>
    public void OnLoginEnd(ClientEvent eve)
    {
        GameState curState = Singleton<GameStateManager>.GetInstance().GetCurrentState();
        if (curState != null && curState.GetStateType() == GameStateType.EMainGame)
        {
            AutoSelectChar();
            return;
        }
        
        // ResponseCharSummary adds one parameter to this event and ResponseNoChar adds none, so
        // the count tells whether the account has characters.
        if (eve.GetParametersCout() == 0)
        {
            m_bHasChars = false;
        }
        else
        {
            m_bHasChars = true;
        }
        GameUIManager.instance.CloseWindowToRollback("loading_panel");

        // 天灯动画
        if (m_SceneAnimation != null)
        {
            m_SceneAnimation.Play("login_camera03");
            m_AnimationLength = m_SceneAnimation.GetClip("login_camera03").length;
            PlaySkyLightTweenPos();
        }

        // 播放logo动画逻辑三
        m_PlayAnimationThree = true;

        GameUIManager.instance.CloseWindowToRollback("login_panel");
        // 通知登陆为ok
        Singleton<GameStateManager>.GetInstance().SLGame.LoginEnd = true;
        Singleton<LoginManager>.GetInstance().LoginOK();
    }

    /// <summary>
    /// Reply handler for character summaries: from login it posts the summary-changed and login-end
    /// events, from select it closes loading and refreshes, and from create it reports a successful
    /// creation.
    /// </summary>
    public void ResponseCharSummary()
    {
        switch (m_CurCreateRoleUI)
        {
            case ECreateRoleUI.eLoginUI:
                {
                    Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECharacterSummaryChanged);

                    ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GELoginGameEnd);
                    if (eve != null)
                    {
                        CUILogin tempLoginUI = GameUIManager.instance.GetWindow("login_panel") as CUILogin;
                        // Only when the login dialog is showing is GEOpenLoginUI posted with
                        // parameter 1.
                        if (tempLoginUI != null && tempLoginUI.m_CurShowType == TLoginDlgType.LoginDlg)
                        {
                            ClientEvent addEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEOpenLoginUI);
                            if (addEvent != null)
                            {
                                addEvent.AddParameter((int)(1));    // 打开闪烁 
                            }
                        }
                        
                        float pendingTime = PlayLogoParticle();
                        if (pendingTime > 0.0f)
                        {
                            eve.SetTimeLapse(pendingTime);
                        }
                        // The event gets the parameter 0, which makes OnLoginEnd set m_bHasChars
                        // to true.
                        eve.SetID(GameEventID.GELoginGameEnd);
                        eve.AddParameter((int)(0));
                    }
                }
                break;
            case ECreateRoleUI.eSelCharUI:
                {
                    GameUIManager.instance.CloseWindowToRollback("loading_panel");
                    Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECharacterSummaryChanged);
                }
                break;
            case ECreateRoleUI.eCreateCharUI:
                {
                    Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECreateRoleSuccess);
                }
                break;
        }
    }

    /// <summary>
    /// Reply handler when the account has no characters: from login it posts GELoginGameEnd with no
    /// parameter, and from select it switches to the create panel. In every state it then clears
    /// summaries, flags a new player and calls DealHaveCharSer with null.
    /// </summary>
    public void ResponseNoChar()
    {
        switch (m_CurCreateRoleUI)
        {
            case ECreateRoleUI.eLoginUI:
                {
                    ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GELoginGameEnd);
                    if (eve != null)
                    {
                        float pendingTime = PlayLogoParticle();
                        if (pendingTime > 0.0f)
                        {
                            eve.SetTimeLapse(pendingTime);
                        }
                    }
                }
                break;
            case ECreateRoleUI.eSelCharUI:
                LoadCharCreateSceneFinish();
                break;
            default:
                break;
        }

        Singleton<GameClient>.GetInstance().SerialNoCharSummarys();
        Singleton<GameClient>.GetInstance().mIsNewPlayer = true;
        Singleton<ServiceManager>.GetInstance().DealHaveCharSer(null);
    }
}
