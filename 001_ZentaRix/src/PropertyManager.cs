/*
 * Keeps the client's copy of the player character's numeric properties and turns property types
 * into display names, formatted values and change prompts. Init registers LoadShowPropertyConfig
 * with the config loader, which parses the show_property_config XML into m_ShowPropertyList, one
 * ShowProperty per show_list element keyed by its type attribute. RefreshProperty copies a server
 * refresh message into m_CharProperty and raises GECharacterProperty, and GetPropertyValue reads
 * that copy by CharPropertyType. DisposePropertyChangeNotice picks the ShowProperty whose type
 * equals the message's reason and posts one prompt for each listed property with a positive value,
 * so it posts nothing until the config has loaded.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Common;
using System.IO;
using FenteDex;
using T3StringManager;
using BattleModule;

/// <summary>
/// Reached through Singleton&lt;PropertyManager&gt;, so the property copy and the show list below
/// are shared by every caller. The property copy changes only when RefreshProperty runs, and the
/// show list only when LoadShowPropertyConfig runs.
/// </summary>
public class PropertyManager : Singleton<PropertyManager>
{
    /// <summary>
    /// Holds the character's current property values. RefreshProperty overwrites the fields it
    /// copies from each refresh message, and GetPropertyValue reads them back by type. The field is
    /// public and initialised here, so callers can read it before any refresh arrives. Fields that
    /// RefreshProperty never assigns keep whatever value they already held.
    /// </summary>
    public CharProperty m_CharProperty = new CharProperty();
    /// <summary>
    /// Display groups parsed from the show_property_config XML, in file order.
    /// GetShowPropertyByType scans it linearly and returns the first group whose m_ShowType
    /// matches. The list is cleared and rebuilt on each load and is empty until the loader callback
    /// has run.
    /// </summary>
    public List<ShowProperty> m_ShowPropertyList = new List<ShowProperty>();

    /// <summary>
    /// Does no setup. The two fields above are created by their initialisers, and the config hook
    /// is added only when Init is called.
    /// </summary>
    public PropertyManager()
    {

    }
    /// <summary>
    /// 初始化
    /// </summary>
    public bool Init()
    {
        // Registers LoadShowPropertyConfig under eCShowPropertyConfig with the config name
        // show_property_config. The loader calls it with the file's XML text. Until that callback
        // runs, m_ShowPropertyList stays empty and DisposePropertyChangeNotice returns without
        // posting any prompt.
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(
            EConfigID.eCShowPropertyConfig, "show_property_config",
            LoadShowPropertyConfig, null);
        // Returns true on every call. Registration is the only work done here, and no failure is
        // detected.
        return true;
    }

    /// <summary>
    /// 载入属性展示的配置文件
    /// </summary>
    private void LoadShowPropertyConfig(string config)
    {
        // Guards against the list having been set to null from outside. The field initialiser
        // creates it, so a null here means some other code replaced it. The method logs and leaves
        // without parsing.
        if (m_ShowPropertyList == null)
        {
            DebugLog.LogError("m_GuildActiveOpenItemList is null!");
            return;
        }
        // An empty or null config yields nothing to parse. The method returns before Clear, so an
        // earlier loaded list stays intact.
        if (string.IsNullOrEmpty(config))
        {
            DebugLog.LogError("config is null or  \"\"! ");
            return;
        }
        // Clearing before parsing makes each load replace the previous groups rather than append
        // to them. If parsing stops early below, the list holds only the groups read so far.
        m_ShowPropertyList.Clear();
        // The XML arrives as a string, so it is wrapped in a StringReader. Reading is
        // forward-only, element by element.
        XmlReader reader = XmlReader.Create(new StringReader(config));
        if (reader == null)
        {
            UnityEngine.Debug.LogError("xmlReader null");
            return;
        }

        // Reused for each show_list element. A new instance is created per element, so entries
        // already added to the list are never changed by later iterations.
        ShowProperty show = null;
        // Walks every node of the document. Nested elements are also reached here, but only
        // elements named show_list start a new group.
        while (reader.Read())
        {
            // MoveToContent skips whitespace, comments and processing instructions and lands on
            // the next content node. Only element nodes are inspected further, so text and end
            // tags fall through.
            if (reader.MoveToContent() == XmlNodeType.Element)
            {
                // Only show_list elements define a group. Other element names, including the
                // children that LoadPropertyInfo reads, are ignored at this level.
                if (reader.Name == "show_list")
                {
                    // A ShowProperty is created even when the element has no attributes. In that
                    // case it is dropped and never added to the list.
                    show = new ShowProperty();
                    // A show_list element without any attribute is skipped entirely, children
                    // included. Only an element carrying attributes yields a group, even if the
                    // type attribute itself is absent.
                    if (reader.HasAttributes)
                    {
                        // The type attribute becomes the key that DisposePropertyChangeNotice
                        // matches against the message's reason. ScriptsLoader.ParseXMLToInt32
                        // receives 0 as its second argument. Two show_list elements with the same
                        // type both get added, but lookups only ever find the first one.
                        show.m_ShowType = ScriptsLoader.ParseXMLToInt32(reader.GetAttribute("type"), 0);
                        // ReadSubtree yields a reader limited to this show_list element and its
                        // descendants. LoadPropertyInfo can therefore read the child entries
                        // without running past the end of this group.
                        XmlReader subReader = reader.ReadSubtree();
                        // If no subtree reader is available, parsing stops at once. Groups already
                        // added remain in the list, and later show_list elements are not read.
                        if (subReader == null)
                        {
                            return;
                        }
                        // LoadPropertyInfo fills the group from the subtree.
                        // DisposePropertyChangeNotice later reads the resulting m_PropertyList as
                        // a sequence of CharPropertyType values.
                        show.LoadPropertyInfo(subReader);
                        // The group is added only after its children are loaded, so the list never
                        // contains a half-read entry from this method.
                        m_ShowPropertyList.Add(show);
                    }
                }
            }
        }
        // Reached only after the whole document has been read without an early return.
        reader.Close();
    }
    /// <summary>
    /// 获取属性配置
    /// </summary>
    private ShowProperty GetShowPropertyByType(int showType)
    {
        // Returns null both when no config has loaded and when the list is empty. The only caller
        // treats null as "show no prompts".
        if (m_ShowPropertyList == null || m_ShowPropertyList.Count <= 0)
        {
            return null;
        }
        // Linear scan in list order, so the first group with a matching type wins. For example,
        // with stored types 1, 2, 1 and showType 1, the group at index 0 is returned and the one
        // at index 2 is never reached.
        for (int index = 0; index < m_ShowPropertyList.Count; index++)
        {
            // Null slots are skipped rather than dereferenced, so a null entry does not stop the
            // search.
            if (m_ShowPropertyList[index] == null)
            {
                continue;
            }
            // Compares against the int key parsed from the type attribute. The caller passes the
            // message's reason cast to int.
            if (m_ShowPropertyList[index].m_ShowType == showType)
            {
                return m_ShowPropertyList[index];
            }
        }
        // No group has this type, so the caller returns without posting prompts.
        return null;
    }
    /// <summary>
    /// 刷新属性
    /// </summary>
    public void RefreshProperty(ZentaRix.PBMsgRefreshPropertyNotice response)
    {
        // A null message changes nothing and raises no event. The code reads response.CharProperty
        // on every line below without a separate check.
        if (response == null)
        {
            return;
        }

        // Copies the server's values field by field into the shared m_CharProperty. Several
        // message fields have different names from their targets, for example PhyBonus into
        // m_PAPhyBonus and ResistantPhyCritical into m_ResistantPhy. DisposePropertyChangeNotice
        // uses the same pairing when it maps CharPropertyType values to message fields, so a
        // change to one mapping must be matched in the other.
        m_CharProperty.m_CurHP = response.CharProperty.CurHP;
        m_CharProperty.m_CurMP = response.CharProperty.CurMP;
        m_CharProperty.m_CurAP = response.CharProperty.CurAP;
        // Level is read from the message itself, not from its CharProperty block like every other
        // value here.
        m_CharProperty.m_Level = response.Level;
        m_CharProperty.m_Con = response.CharProperty.Con;
        m_CharProperty.m_Wis = response.CharProperty.Wis;
        m_CharProperty.m_Str = response.CharProperty.Str;
        m_CharProperty.m_Sta = response.CharProperty.Sta;
        m_CharProperty.m_Spr = response.CharProperty.Spr;
        m_CharProperty.m_MaxHP = response.CharProperty.MaxHP;
        m_CharProperty.m_MaxMP = response.CharProperty.MaxMP;
        m_CharProperty.m_MaxAP = response.CharProperty.MaxAP;
        m_CharProperty.m_PDefence = response.CharProperty.PDefence;
        m_CharProperty.m_MDefence = response.CharProperty.MDefence;
        m_CharProperty.m_PAttackMax = response.CharProperty.PAttackMax;
        m_CharProperty.m_PAttackMin = response.CharProperty.PAttackMin;
        m_CharProperty.m_MAttackMax = response.CharProperty.MAttackMax;
        m_CharProperty.m_MAttackMin = response.CharProperty.MAttackMin;
        m_CharProperty.m_PhyDodge = response.CharProperty.PhyDodge;
        m_CharProperty.m_MagDodge = response.CharProperty.MagDodge;
        m_CharProperty.m_PhyAccurate = response.CharProperty.PhyAccurate;
        m_CharProperty.m_MagAccurate = response.CharProperty.MagAccurate;
        // Bonus, break and parry are stored in the m_PA fields, which GetPropertyValue returns for
        // CPT_PAPhyBonus, CPT_PAMagBonus, CPT_PABreak and CPT_PAParry.
        m_CharProperty.m_PAPhyBonus = response.CharProperty.PhyBonus;
        m_CharProperty.m_PAMagBonus = response.CharProperty.MagBonus;
        m_CharProperty.m_PABreak = response.CharProperty.BreakValue;
        m_CharProperty.m_PAParry = response.CharProperty.Parry;
        // Eight elemental attack values are copied. Each goes into the m_Atk field of the same
        // element name.
        m_CharProperty.m_AtkIce = response.CharProperty.AtkIce;
        m_CharProperty.m_AtkPoison = response.CharProperty.AtkPoison;
        m_CharProperty.m_AtkElectricity = response.CharProperty.AtkElectricity;
        m_CharProperty.m_AtkFire = response.CharProperty.AtkFire;
        m_CharProperty.m_AtkWind = response.CharProperty.AtkWind;
        m_CharProperty.m_AtkLight = response.CharProperty.AtkLight;
        m_CharProperty.m_AtkFancy = response.CharProperty.AtkFancy;
        m_CharProperty.m_AtkSoil = response.CharProperty.AtkSoil;
        // The message's critical resistances fill m_ResistantPhy and m_ResistantMagic, which
        // GetPropertyValue returns for CPT_ResistantPhy and CPT_ResistantMagic.
        m_CharProperty.m_ResistantPhy = response.CharProperty.ResistantPhyCritical;
        m_CharProperty.m_ResistantMagic = response.CharProperty.ResistantMagCritical;
        // Only six elemental resistances are copied here. m_ResistantLight and m_ResistantFancy
        // are not assigned by this method, so GetPropertyValue returns whatever those fields held
        // before.
        m_CharProperty.m_ResistantIce = response.CharProperty.ResistantIce;
        m_CharProperty.m_ResistantPoison = response.CharProperty.ResistantPoison;
        m_CharProperty.m_ResistantElect = response.CharProperty.ResistantElect;
        m_CharProperty.m_ResistantFire = response.CharProperty.ResistantFire;
        m_CharProperty.m_ResistantWind = response.CharProperty.ResistantWind;
        m_CharProperty.m_ResistantSoil = response.CharProperty.ResistantSoil;
        // The Atk...Ignore message fields fill the m_Ignore element fields. For example,
        // AtkIceIgnore lands in m_IgnoreIce, which GetPropertyValue returns for CPT_IgnoreIce.
        m_CharProperty.m_IgnoreIce = response.CharProperty.AtkIceIgnore;
        m_CharProperty.m_IgnorePoison = response.CharProperty.AtkPoisonIgnore;
        m_CharProperty.m_IgnoreElect = response.CharProperty.AtkElectricityIgnore;
        m_CharProperty.m_IgnoreFire = response.CharProperty.AtkFireIgnore;
        m_CharProperty.m_IgnoreWind = response.CharProperty.AtkWindIgnore;
        m_CharProperty.m_IgnoreSoil = response.CharProperty.AtkSoilIgnore;
        m_CharProperty.m_IgnoreLight = response.CharProperty.AtkLightIgnore;
        m_CharProperty.m_IgnoreFancy = response.CharProperty.AtkFancyIgnore;
        // The Add...Time values fill the m_Force fields. Vertigo maps to Dazed and Confusion maps
        // to Chaos, so CPT_ForceDazed reads AddVertigoTime and CPT_ForceChaos reads
        // AddConfusionTime. Sleep, Bound, Fox and Petrify have no counterpart in this message and
        // keep their previous values.
        m_CharProperty.m_ForceChaos = response.CharProperty.AddConfusionTime;
        m_CharProperty.m_ForceFasten = response.CharProperty.AddFastenTime;
        m_CharProperty.m_ForceSlient = response.CharProperty.AddSilentTime;
        m_CharProperty.m_ForceDazed = response.CharProperty.AddVertigoTime;
        // The Reduce...Time values fill the m_Resistant control fields, with the same Vertigo to
        // Dazed and Confusion to Chaos renaming as the lines above.
        m_CharProperty.m_ResistantChaos = response.CharProperty.ReduceConfusionTime;
        m_CharProperty.m_ResistantFasten = response.CharProperty.ReduceFastenTime;
        m_CharProperty.m_ResistantSlient = response.CharProperty.ReduceSilentTime;
        m_CharProperty.m_ResistantDazed = response.CharProperty.ReduceVertigoTime;
        // The IgnoreReduce...Time values fill the m_Ignore control fields. The Ignore prefix is
        // therefore shared by element-ignore values and these control-time values, and the
        // CharPropertyType decides which one is meant.
        m_CharProperty.m_IgnoreChaos = response.CharProperty.IgnoreReduceConfusionTime;
        m_CharProperty.m_IgnoreFasten = response.CharProperty.IgnoreReduceFastenTime;
        m_CharProperty.m_IgnoreSlient = response.CharProperty.IgnoreReduceSilentTime;
        m_CharProperty.m_IgnoreDazed = response.CharProperty.IgnoreReduceVertigoTime;
        // The ...Pro values keep their element names but gain an Add prefix on the m_CharProperty
        // side. For example, ConfusionPro goes into m_AddConfusionPro.
        m_CharProperty.m_AddConfusionPro = response.CharProperty.ConfusionPro;
        m_CharProperty.m_AddFastenPro = response.CharProperty.FastenPro;
        m_CharProperty.m_AddSilentPro = response.CharProperty.SilentPro;
        m_CharProperty.m_AddVertigoPro = response.CharProperty.VertigoPro;
        // The ReducePro values follow the same Add-prefix pattern, for example ReduceFastenPro
        // into m_AddReduceFastenPro.
        m_CharProperty.m_AddReduceConfusionPro = response.CharProperty.ReduceConfusionPro;
        m_CharProperty.m_AddReduceFastenPro = response.CharProperty.ReduceFastenPro;
        m_CharProperty.m_AddReduceSilentPro = response.CharProperty.ReduceSilentPro;
        m_CharProperty.m_AddReduceVertigoPro = response.CharProperty.ReduceVertigoPro;
        // The last four copies. After them, every field that this message carries is current.
        m_CharProperty.m_AddIgnoreReduceConfusionPro = response.CharProperty.IgnoreReduceConfusionPro;
        m_CharProperty.m_AddIgnoreReduceFastenPro = response.CharProperty.IgnoreReduceFastenPro;
        m_CharProperty.m_AddIgnoreReduceSilentPro = response.CharProperty.IgnoreReduceSilentPro;
        m_CharProperty.m_AddIgnoreReduceVertigoPro = response.CharProperty.IgnoreReduceVertigoPro;

		// The event is raised only after all fields are written, so listeners that call
		// GetPropertyValue see the complete new values rather than a mix of old and new.
		Singleton<ClientEventManager>.GetInstance().AddEvent (GameEventID.GECharacterProperty);
    }
    /// <summary>
    /// 通过属性类型获取属性值
    /// </summary>
    public int GetPropertyValue(CharPropertyType type)
    {
        // Declared as uint, so each m_CharProperty field read below must convert to uint. The
        // result is cast to int on return.
        uint value = 0;
        // Maps each CharPropertyType to its m_CharProperty field. The enum name and the field name
        // match case by case, for example CPT_MaxHP to m_MaxHP. The renaming done in
        // RefreshProperty happens on the message side, not here.
        switch (type)
        {
            case CharPropertyType.CPT_CurHP:
                value = m_CharProperty.m_CurHP;
                break;
            case CharPropertyType.CPT_CurMP:
                value = m_CharProperty.m_CurMP;
                break;
            case CharPropertyType.CPT_CurAP:
                value = m_CharProperty.m_CurAP;
                break;
            case CharPropertyType.CPT_Level:
                value = m_CharProperty.m_Level;
                break;
            case CharPropertyType.CPT_Con:
                value = m_CharProperty.m_Con;
                break;
            case CharPropertyType.CPT_Wis:
                value = m_CharProperty.m_Wis;
                break;
            case CharPropertyType.CPT_Str:
                value = m_CharProperty.m_Str;
                break;
            case CharPropertyType.CPT_Sta:
                value = m_CharProperty.m_Sta;
                break;
            case CharPropertyType.CPT_Spr:
                value = m_CharProperty.m_Spr;
                break;
            case CharPropertyType.CPT_MaxHP:
                value = m_CharProperty.m_MaxHP;
                break;
            case CharPropertyType.CPT_MaxMP:
                value = m_CharProperty.m_MaxMP;
                break;
            case CharPropertyType.CPT_MaxAP:
                value = m_CharProperty.m_MaxAP;
                break;
            case CharPropertyType.CPT_PDefence:
                value = m_CharProperty.m_PDefence;
                break;
            case CharPropertyType.CPT_MDefence:
                value = m_CharProperty.m_MDefence;
                break;
            case CharPropertyType.CPT_PAttackMax:
                value = m_CharProperty.m_PAttackMax;
                break;
            case CharPropertyType.CPT_PAttackMin:
                value = m_CharProperty.m_PAttackMin;
                break;
            case CharPropertyType.CPT_MAttackMax:
                value = m_CharProperty.m_MAttackMax;
                break;
            case CharPropertyType.CPT_MAttackMin:
                value = m_CharProperty.m_MAttackMin;
                break;
            case CharPropertyType.CPT_PhyDodge:
                value = m_CharProperty.m_PhyDodge;
                break;
            case CharPropertyType.CPT_MagDodge:
                value = m_CharProperty.m_MagDodge;
                break;
            case CharPropertyType.CPT_PhyAccurate:
                value = m_CharProperty.m_PhyAccurate;
                break;
            case CharPropertyType.CPT_MagAccurate:
                value = m_CharProperty.m_MagAccurate;
                break;
            case CharPropertyType.CPT_PAPhyBonus:
                value = m_CharProperty.m_PAPhyBonus;
                break;
            case CharPropertyType.CPT_PAMagBonus:
                value = m_CharProperty.m_PAMagBonus;
                break;
            case CharPropertyType.CPT_PABreak:
                value = m_CharProperty.m_PABreak;
                break;
            case CharPropertyType.CPT_PAParry:
                value = m_CharProperty.m_PAParry;
                break;
            // RefreshProperty assigns neither m_PALuckyScore, m_PAHealInc, m_PAPhyAttack nor
            // m_PAMagAttack, so these four cases return whatever those fields already held.
            case CharPropertyType.CPT_PALuckyScore:
                value = m_CharProperty.m_PALuckyScore;
                break;
            case CharPropertyType.CPT_PAHealInc:
                value = m_CharProperty.m_PAHealInc;
                break;
            case CharPropertyType.CPT_PAPhyAttack:
                value = m_CharProperty.m_PAPhyAttack;
                break;
            case CharPropertyType.CPT_PAMagAttack:
                value = m_CharProperty.m_PAMagAttack;
                break;
            case CharPropertyType.CPT_ForceDazed:
                value = m_CharProperty.m_ForceDazed;
                break;
            // RefreshProperty never writes the Sleep, Bound, Fox or Petrify variants of the Force,
            // Resistant and Ignore fields. Reading them here returns values that no refresh
            // message has changed.
            case CharPropertyType.CPT_ForceSleep:
                value = m_CharProperty.m_ForceSleep;
                break;
            case CharPropertyType.CPT_ForceChaos:
                value = m_CharProperty.m_ForceChaos;
                break;
            case CharPropertyType.CPT_ForceSlient:
                value = m_CharProperty.m_ForceSlient;
                break;
            case CharPropertyType.CPT_ForceBound:
                value = m_CharProperty.m_ForceBound;
                break;
            case CharPropertyType.CPT_ForceFasten:
                value = m_CharProperty.m_ForceFasten;
                break;
            case CharPropertyType.CPT_ForceFox:
                value = m_CharProperty.m_ForceFox;
                break;
            case CharPropertyType.CPT_ForcePetrify:
                value = m_CharProperty.m_ForcePetrify;
                break;
            case CharPropertyType.CPT_ResistantDazed:
                value = m_CharProperty.m_ResistantDazed;
                break;
            case CharPropertyType.CPT_ResistantSleep:
                value = m_CharProperty.m_ResistantSleep;
                break;
            case CharPropertyType.CPT_ResistantChaos:
                value = m_CharProperty.m_ResistantChaos;
                break;
            case CharPropertyType.CPT_ResistantSlient:
                value = m_CharProperty.m_ResistantSlient;
                break;
            case CharPropertyType.CPT_ResistantBound:
                value = m_CharProperty.m_ResistantBound;
                break;
            case CharPropertyType.CPT_ResistantFasten:
                value = m_CharProperty.m_ResistantFasten;
                break;
            case CharPropertyType.CPT_ResistantFox:
                value = m_CharProperty.m_ResistantFox;
                break;
            case CharPropertyType.CPT_ResistantPetrify:
                value = m_CharProperty.m_ResistantPetrify;
                break;
            case CharPropertyType.CPT_ResistantIce:
                value = m_CharProperty.m_ResistantIce;
                break;
            case CharPropertyType.CPT_ResistantPoison:
                value = m_CharProperty.m_ResistantPoison;
                break;
            case CharPropertyType.CPT_ResistantElect:
                value = m_CharProperty.m_ResistantElect;
                break;
            case CharPropertyType.CPT_ResistantFire:
                value = m_CharProperty.m_ResistantFire;
                break;
            case CharPropertyType.CPT_ResistantWind:
                value = m_CharProperty.m_ResistantWind;
                break;
            // m_ResistantLight and m_ResistantFancy are readable here, but RefreshProperty does
            // not copy them.
            case CharPropertyType.CPT_ResistantLight:
                value = m_CharProperty.m_ResistantLight;
                break;
            case CharPropertyType.CPT_ResistantFancy:
                value = m_CharProperty.m_ResistantFancy;
                break;
            case CharPropertyType.CPT_ResistantSoil:
                value = m_CharProperty.m_ResistantSoil;
                break;
            case CharPropertyType.CPT_ResistantPhy:
                value = m_CharProperty.m_ResistantPhy;
                break;
            case CharPropertyType.CPT_ResistantMagic:
                value = m_CharProperty.m_ResistantMagic;
                break;
            case CharPropertyType.CPT_IgnoreDazed:
                value = m_CharProperty.m_IgnoreDazed;
                break;
            case CharPropertyType.CPT_IgnoreSleep:
                value = m_CharProperty.m_IgnoreSleep;
                break;
            case CharPropertyType.CPT_IgnoreChaos:
                value = m_CharProperty.m_IgnoreChaos;
                break;
            case CharPropertyType.CPT_IgnoreSlient:
                value = m_CharProperty.m_IgnoreSlient;
                break;
            case CharPropertyType.CPT_IgnoreBound:
                value = m_CharProperty.m_IgnoreBound;
                break;
            case CharPropertyType.CPT_IgnoreFasten:
                value = m_CharProperty.m_IgnoreFasten;
                break;
            case CharPropertyType.CPT_IgnoreFox:
                value = m_CharProperty.m_IgnoreFox;
                break;
            case CharPropertyType.CPT_IgnorePetrify:
                value = m_CharProperty.m_IgnorePetrify;
                break;
            case CharPropertyType.CPT_IgnoreIce:
                value = m_CharProperty.m_IgnoreIce;
                break;
            case CharPropertyType.CPT_IgnorePoison:
                value = m_CharProperty.m_IgnorePoison;
                break;
            case CharPropertyType.CPT_IgnoreElect:
                value = m_CharProperty.m_IgnoreElect;
                break;
            case CharPropertyType.CPT_IgnoreFire:
                value = m_CharProperty.m_IgnoreFire;
                break;
            case CharPropertyType.CPT_IgnoreWind:
                value = m_CharProperty.m_IgnoreWind;
                break;
            case CharPropertyType.CPT_IgnoreLight:
                value = m_CharProperty.m_IgnoreLight;
                break;
            case CharPropertyType.CPT_IgnoreFancy:
                value = m_CharProperty.m_IgnoreFancy;
                break;
            case CharPropertyType.CPT_IgnoreSoil:
                value = m_CharProperty.m_IgnoreSoil;
                break;
            // None of the eight m_Fend fields is assigned in RefreshProperty.
            case CharPropertyType.CPT_FendDazed:
                value = m_CharProperty.m_FendDazed;
                break;
            case CharPropertyType.CPT_FendSleep:
                value = m_CharProperty.m_FendSleep;
                break;
            case CharPropertyType.CPT_FendChaos:
                value = m_CharProperty.m_FendChaos;
                break;
            case CharPropertyType.CPT_FendSlient:
                value = m_CharProperty.m_FendSlient;
                break;
            case CharPropertyType.CPT_FendBound:
                value = m_CharProperty.m_FendBound;
                break;
            case CharPropertyType.CPT_FendFasten:
                value = m_CharProperty.m_FendFasten;
                break;
            case CharPropertyType.CPT_FendFox:
                value = m_CharProperty.m_FendFox;
                break;
            case CharPropertyType.CPT_FendPetrify:
                value = m_CharProperty.m_FendPetrify;
                break;
            case CharPropertyType.CPT_AtkIce:
                value = m_CharProperty.m_AtkIce;
                break;
            case CharPropertyType.CPT_AtkPoison:
                value = m_CharProperty.m_AtkPoison;
                break;
            case CharPropertyType.CPT_AtkElectricity:
                value = m_CharProperty.m_AtkElectricity;
                break;
            case CharPropertyType.CPT_AtkFire:
                value = m_CharProperty.m_AtkFire;
                break;
            case CharPropertyType.CPT_AtkWind:
                value = m_CharProperty.m_AtkWind;
                break;
            case CharPropertyType.CPT_AtkLight:
                value = m_CharProperty.m_AtkLight;
                break;
            case CharPropertyType.CPT_AtkFancy:
                value = m_CharProperty.m_AtkFancy;
                break;
            case CharPropertyType.CPT_AtkSoil:
                value = m_CharProperty.m_AtkSoil;
                break;
            // m_DefAll, m_CharAll and m_L1 through m_L4 are likewise outside the fields
            // RefreshProperty copies.
            case CharPropertyType.CPT_DefAll:
                value = m_CharProperty.m_DefAll;
                break;
            case CharPropertyType.CPT_CharAll:
                value = m_CharProperty.m_CharAll;
                break;
            case CharPropertyType.CPT_L1:
                value = m_CharProperty.m_L1;
                break;
            case CharPropertyType.CPT_L2:
                value = m_CharProperty.m_L2;
                break;
            case CharPropertyType.CPT_L3:
                value = m_CharProperty.m_L3;
                break;
            case CharPropertyType.CPT_L4:
                value = m_CharProperty.m_L4;
                break;
            case CharPropertyType.CPT_AddVertigoPro:
                value = m_CharProperty.m_AddVertigoPro;
                break;
            case CharPropertyType.CPT_AddReduceVertigoPro:
                value = m_CharProperty.m_AddReduceVertigoPro;
                break;
            case CharPropertyType.CPT_AddIgnoreReduceVertigoPro:
                value = m_CharProperty.m_AddIgnoreReduceVertigoPro;
                break;
            case CharPropertyType.CPT_AddConfusionPro:
                value = m_CharProperty.m_AddConfusionPro;
                break;
            case CharPropertyType.CPT_AddReduceConfusionPro:
                value = m_CharProperty.m_AddReduceConfusionPro;
                break;
            case CharPropertyType.CPT_AddIgnoreReduceConfusionPro:
                value = m_CharProperty.m_AddIgnoreReduceConfusionPro;
                break;
            case CharPropertyType.CPT_AddSilentPro:
                value = m_CharProperty.m_AddSilentPro;
                break;
            case CharPropertyType.CPT_AddReduceSilentPro:
                value = m_CharProperty.m_AddReduceSilentPro;
                break;
            case CharPropertyType.CPT_AddIgnoreReduceSilentPro:
                value = m_CharProperty.m_AddIgnoreReduceSilentPro;
                break;
            case CharPropertyType.CPT_AddFastenPro:
                value = m_CharProperty.m_AddFastenPro;
                break;
            case CharPropertyType.CPT_AddReduceFastenPro:
                value = m_CharProperty.m_AddReduceFastenPro;
                break;
            case CharPropertyType.CPT_AddIgnoreReduceFastenPro:
                value = m_CharProperty.m_AddIgnoreReduceFastenPro;
                break;
            // Any type without a case returns 0. This covers CPT_SkillLevelAdd, CPT_PHealValue,
            // CPT_Endurance, the Common and Hurt types, and any int cast to CharPropertyType that
            // has no case. A 0 result therefore does not tell "unknown type" apart from "value is
            // zero".
            default:
                value = 0;
                break;
        }

        // The uint is converted to int. In an unchecked context a value above int.MaxValue wraps
        // negative; for example, 4294967295 comes back as -1.
        return (int)value;
    }
    /// <summary>
    /// 获取属性的名字
    /// </summary>
    public string GetPropertyName(CharPropertyType type, string changeValueStr)
    {
        // Overload used when the extra value arrives as text. Only CPT_SkillLevelAdd uses that
        // value, so for every other type the string has no effect on the result.
        if (string.IsNullOrEmpty(changeValueStr))
        {
            return GetPropertyName(type);
        }
        // Receives the parsed number. If parsing fails, the code below uses the one-argument call
        // instead, so the value 0 never stands in for text that failed to parse.
        int valueInt = 0;
        // Only whole numbers in int range parse. For example, "655363" is passed on as 655363,
        // while "12a" or "3000000000" fails and falls through to the name lookup with the default
        // 0.
        if (int.TryParse(changeValueStr, out valueInt))
        {
            return GetPropertyName(type, valueInt);
        }
        // With only the type argument, the call binds to the int overload and changeValue takes
        // its default of 0. For CPT_SkillLevelAdd that looks up skill ID 0.
        return GetPropertyName(type);

    }
    public string GetPropertyName(CharPropertyType type, int changeValue = 0)
    {
        // Starts as empty, so a skill lookup that finds no data returns string.Empty rather than
        // null.
        string value = string.Empty;
        // Most cases fetch a localized string whose key is the matching m_CharProperty field name,
        // for example "m_MaxHP" for CPT_MaxHP. The Common, Hurt, Luck, Curse and
        // ResistantPhyAndMag types use keys that begin with "CPT_" instead.
        switch (type)
        {
            // Each key is resolved through StringManagerParser.instance().GetStaticStringVal. This
            // switch only decides which key is asked for; the returned text comes from that
            // lookup.
            case CharPropertyType.CPT_CurHP:
                value = StringManagerParser.instance().GetStaticStringVal("m_CurHP");
                break;
            case CharPropertyType.CPT_CurMP:
                value = StringManagerParser.instance().GetStaticStringVal("m_CurMP");
                break;
            case CharPropertyType.CPT_CurAP:
                value = StringManagerParser.instance().GetStaticStringVal("m_CurAP");
                break;
            case CharPropertyType.CPT_Level:
                value = StringManagerParser.instance().GetStaticStringVal("m_Level");
                break;
            case CharPropertyType.CPT_Con:
                value = StringManagerParser.instance().GetStaticStringVal("m_Con");
                break;
            case CharPropertyType.CPT_Wis:
                value = StringManagerParser.instance().GetStaticStringVal("m_Wis");
                break;
            case CharPropertyType.CPT_Str:
                value = StringManagerParser.instance().GetStaticStringVal("m_Str");
                break;
            case CharPropertyType.CPT_Sta:
                value = StringManagerParser.instance().GetStaticStringVal("m_Sta");
                break;
            case CharPropertyType.CPT_Spr:
                value = StringManagerParser.instance().GetStaticStringVal("m_Spr");
                break;
            case CharPropertyType.CPT_MaxHP:
                value = StringManagerParser.instance().GetStaticStringVal("m_MaxHP");
                break;
            case CharPropertyType.CPT_MaxMP:
                value = StringManagerParser.instance().GetStaticStringVal("m_MaxMP");
                break;
            case CharPropertyType.CPT_MaxAP:
                value = StringManagerParser.instance().GetStaticStringVal("m_MaxAP");
                break;
            case CharPropertyType.CPT_PDefence:
                value = StringManagerParser.instance().GetStaticStringVal("m_PDefence");
                break;
            case CharPropertyType.CPT_MDefence:
                value = StringManagerParser.instance().GetStaticStringVal("m_MDefence");
                break;
            case CharPropertyType.CPT_PAttackMax:
                value = StringManagerParser.instance().GetStaticStringVal("m_PAttackMax");
                break;
            case CharPropertyType.CPT_PAttackMin:
                value = StringManagerParser.instance().GetStaticStringVal("m_PAttackMin");
                break;
            case CharPropertyType.CPT_MAttackMax:
                value = StringManagerParser.instance().GetStaticStringVal("m_MAttackMax");
                break;
            case CharPropertyType.CPT_MAttackMin:
                value = StringManagerParser.instance().GetStaticStringVal("m_MAttackMin");
                break;
            case CharPropertyType.CPT_PhyDodge:
                value = StringManagerParser.instance().GetStaticStringVal("m_PhyDodge");
                break;
            case CharPropertyType.CPT_MagDodge:
                value = StringManagerParser.instance().GetStaticStringVal("m_MagDodge");
                break;
            case CharPropertyType.CPT_PhyAccurate:
                value = StringManagerParser.instance().GetStaticStringVal("m_PhyAccurate");
                break;
            case CharPropertyType.CPT_MagAccurate:
                value = StringManagerParser.instance().GetStaticStringVal("m_MagAccurate");
                break;
            case CharPropertyType.CPT_PAPhyBonus:
                value = StringManagerParser.instance().GetStaticStringVal("m_PAPhyBonus");
                break;
            case CharPropertyType.CPT_PAMagBonus:
                value = StringManagerParser.instance().GetStaticStringVal("m_PAMagBonus");
                break;
            case CharPropertyType.CPT_PABreak:
                value = StringManagerParser.instance().GetStaticStringVal("m_PABreak");
                break;
            case CharPropertyType.CPT_PAParry:
                value = StringManagerParser.instance().GetStaticStringVal("m_PAParry");
                break;
            case CharPropertyType.CPT_PALuckyScore:
                value = StringManagerParser.instance().GetStaticStringVal("m_PALuckyScore");
                break;
            case CharPropertyType.CPT_PAHealInc:
                value = StringManagerParser.instance().GetStaticStringVal("m_PAHealInc");
                break;
            case CharPropertyType.CPT_PAPhyAttack:
                value = StringManagerParser.instance().GetStaticStringVal("m_PAPhyAttack");
                break;
            case CharPropertyType.CPT_PAMagAttack:
                value = StringManagerParser.instance().GetStaticStringVal("m_PAMagAttack");
                break;
            case CharPropertyType.CPT_ForceDazed:
                value = StringManagerParser.instance().GetStaticStringVal("m_ForceDazed");
                break;
            case CharPropertyType.CPT_ForceSleep:
                value = StringManagerParser.instance().GetStaticStringVal("m_ForceSleep");
                break;
            case CharPropertyType.CPT_ForceChaos:
                value = StringManagerParser.instance().GetStaticStringVal("m_ForceChaos");
                break;
            case CharPropertyType.CPT_ForceSlient:
                value = StringManagerParser.instance().GetStaticStringVal("m_ForceSlient");
                break;
            case CharPropertyType.CPT_ForceBound:
                value = StringManagerParser.instance().GetStaticStringVal("m_ForceBound");
                break;
            case CharPropertyType.CPT_ForceFasten:
                value = StringManagerParser.instance().GetStaticStringVal("m_ForceFasten");
                break;
            case CharPropertyType.CPT_ForceFox:
                value = StringManagerParser.instance().GetStaticStringVal("m_ForceFox");
                break;
            case CharPropertyType.CPT_ForcePetrify:
                value = StringManagerParser.instance().GetStaticStringVal("m_ForcePetrify");
                break;
            case CharPropertyType.CPT_ResistantDazed:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantDazed");
                break;
            case CharPropertyType.CPT_ResistantSleep:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantSleep");
                break;
            case CharPropertyType.CPT_ResistantChaos:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantChaos");
                break;
            case CharPropertyType.CPT_ResistantSlient:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantSlient");
                break;
            case CharPropertyType.CPT_ResistantBound:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantBound");
                break;
            case CharPropertyType.CPT_ResistantFasten:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantFasten");
                break;
            case CharPropertyType.CPT_ResistantFox:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantFox");
                break;
            case CharPropertyType.CPT_ResistantPetrify:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantPetrify");
                break;
            case CharPropertyType.CPT_ResistantIce:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantIce");
                break;
            case CharPropertyType.CPT_ResistantPoison:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantPoison");
                break;
            case CharPropertyType.CPT_ResistantElect:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantElect");
                break;
            case CharPropertyType.CPT_ResistantFire:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantFire");
                break;
            case CharPropertyType.CPT_ResistantWind:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantWind");
                break;
            case CharPropertyType.CPT_ResistantLight:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantLight");
                break;
            case CharPropertyType.CPT_ResistantFancy:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantFancy");
                break;
            case CharPropertyType.CPT_ResistantSoil:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantSoil");
                break;
            case CharPropertyType.CPT_ResistantPhy:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantPhy");
                break;
            case CharPropertyType.CPT_ResistantMagic:
                value = StringManagerParser.instance().GetStaticStringVal("m_ResistantMagic");
                break;
            case CharPropertyType.CPT_IgnoreDazed:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreDazed");
                break;
            case CharPropertyType.CPT_IgnoreSleep:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreSleep");
                break;
            case CharPropertyType.CPT_IgnoreChaos:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreChaos");
                break;
            case CharPropertyType.CPT_IgnoreSlient:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreSlient");
                break;
            case CharPropertyType.CPT_IgnoreBound:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreBound");
                break;
            case CharPropertyType.CPT_IgnoreFasten:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreFasten");
                break;
            case CharPropertyType.CPT_IgnoreFox:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreFox");
                break;
            case CharPropertyType.CPT_IgnorePetrify:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnorePetrify");
                break;
            case CharPropertyType.CPT_IgnoreIce:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreIce");
                break;
            case CharPropertyType.CPT_IgnorePoison:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnorePoison");
                break;
            case CharPropertyType.CPT_IgnoreElect:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreElect");
                break;
            case CharPropertyType.CPT_IgnoreFire:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreFire");
                break;
            case CharPropertyType.CPT_IgnoreWind:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreWind");
                break;
            case CharPropertyType.CPT_IgnoreLight:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreLight");
                break;
            case CharPropertyType.CPT_IgnoreFancy:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreFancy");
                break;
            case CharPropertyType.CPT_IgnoreSoil:
                value = StringManagerParser.instance().GetStaticStringVal("m_IgnoreSoil");
                break;
            case CharPropertyType.CPT_FendDazed:
                value = StringManagerParser.instance().GetStaticStringVal("m_FendDazed");
                break;
            case CharPropertyType.CPT_FendSleep:
                value = StringManagerParser.instance().GetStaticStringVal("m_FendSleep");
                break;
            case CharPropertyType.CPT_FendChaos:
                value = StringManagerParser.instance().GetStaticStringVal("m_FendChaos");
                break;
            case CharPropertyType.CPT_FendSlient:
                value = StringManagerParser.instance().GetStaticStringVal("m_FendSlient");
                break;
            case CharPropertyType.CPT_FendBound:
                value = StringManagerParser.instance().GetStaticStringVal("m_FendBound");
                break;
            case CharPropertyType.CPT_FendFasten:
                value = StringManagerParser.instance().GetStaticStringVal("m_FendFasten");
                break;
            case CharPropertyType.CPT_FendFox:
                value = StringManagerParser.instance().GetStaticStringVal("m_FendFox");
                break;
            case CharPropertyType.CPT_FendPetrify:
                value = StringManagerParser.instance().GetStaticStringVal("m_FendPetrify");
                break;
            case CharPropertyType.CPT_AtkIce:
                value = StringManagerParser.instance().GetStaticStringVal("m_AtkIce");
                break;
            case CharPropertyType.CPT_AtkPoison:
                value = StringManagerParser.instance().GetStaticStringVal("m_AtkPoison");
                break;
            case CharPropertyType.CPT_AtkElectricity:
                value = StringManagerParser.instance().GetStaticStringVal("m_AtkElectricity");
                break;
            case CharPropertyType.CPT_AtkFire:
                value = StringManagerParser.instance().GetStaticStringVal("m_AtkFire");
                break;
            case CharPropertyType.CPT_AtkWind:
                value = StringManagerParser.instance().GetStaticStringVal("m_AtkWind");
                break;
            case CharPropertyType.CPT_AtkLight:
                value = StringManagerParser.instance().GetStaticStringVal("m_AtkLight");
                break;
            case CharPropertyType.CPT_AtkFancy:
                value = StringManagerParser.instance().GetStaticStringVal("m_AtkFancy");
                break;
            case CharPropertyType.CPT_AtkSoil:
                value = StringManagerParser.instance().GetStaticStringVal("m_AtkSoil");
                break;
            case CharPropertyType.CPT_DefAll:
                value = StringManagerParser.instance().GetStaticStringVal("m_DefAll");
                break;
            case CharPropertyType.CPT_CharAll:
                value = StringManagerParser.instance().GetStaticStringVal("m_CharAll");
                break;
            case CharPropertyType.CPT_L1:
                value = StringManagerParser.instance().GetStaticStringVal("m_L1");
                break;
            case CharPropertyType.CPT_L2:
                value = StringManagerParser.instance().GetStaticStringVal("m_L2");
                break;
            case CharPropertyType.CPT_L3:
                value = StringManagerParser.instance().GetStaticStringVal("m_L3");
                break;
            case CharPropertyType.CPT_L4:
                value = StringManagerParser.instance().GetStaticStringVal("m_L4");
                break;
            // These three types have name keys here but no case in GetPropertyValue, which returns
            // 0 for them.
            case CharPropertyType.CPT_PHealValue:
                value = StringManagerParser.instance().GetStaticStringVal("m_PHealValue");
                break;
            case CharPropertyType.CPT_Endurance:
                value = StringManagerParser.instance().GetStaticStringVal("m_Endurance");
                break;
            case CharPropertyType.CPT_Endurance_max:
                value = StringManagerParser.instance().GetStaticStringVal("m_Endurance_max");
                break;
            case CharPropertyType.CPT_AddVertigoPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddVertigoPro");
                break;
            case CharPropertyType.CPT_AddReduceVertigoPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddReduceVertigoPro");
                break;
            case CharPropertyType.CPT_AddIgnoreReduceVertigoPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddIgnoreReduceVertigoPro");
                break;
            case CharPropertyType.CPT_AddConfusionPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddConfusionPro");
                break;
            case CharPropertyType.CPT_AddReduceConfusionPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddReduceConfusionPro");
                break;
            case CharPropertyType.CPT_AddIgnoreReduceConfusionPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddIgnoreReduceConfusionPro");
                break;
            case CharPropertyType.CPT_AddSilentPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddSilentPro");
                break;
            case CharPropertyType.CPT_AddReduceSilentPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddReduceSilentPro");
                break;
            case CharPropertyType.CPT_AddIgnoreReduceSilentPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddIgnoreReduceSilentPro");
                break;
            case CharPropertyType.CPT_AddFastenPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddFastenPro");
                break;
            case CharPropertyType.CPT_AddReduceFastenPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddReduceFastenPro");
                break;
            case CharPropertyType.CPT_AddIgnoreReduceFastenPro:
                value = StringManagerParser.instance().GetStaticStringVal("m_AddIgnoreReduceFastenPro");
                break;
            // The only type whose name depends on changeValue. Its name is the name of the skill
            // that the value points to.
            case CharPropertyType.CPT_SkillLevelAdd:
                // Takes the upper 16 bits as the skill ID. For example, 655363 (0x000A0003) gives
                // ID 10. The right shift keeps the sign, so a negative changeValue gives a
                // negative ID.
                int skillID = changeValue >> 16;
                // Looks the ID up in the battle config under BattleCfgType.SkillPhrase with 0 as
                // the third argument. The as cast yields null if the entry exists but is not
                // SkillCfgData.
                SkillCfgData skillData = Singleton<BattleDataManager>.GetInstance().GetConfigData(BattleCfgType.SkillPhrase, skillID, (int)0) as SkillCfgData;
                // If the skill or its UI info is absent, value stays string.Empty and the prompt
                // begins with no name text.
                if (skillData != null && skillData.m_UIInfoData != null)
                {
                    value = skillData.m_UIInfoData.m_sSkillName;
                }
                break;
            // These keys are the enum member names themselves, such as "CPT_Common_Attack", unlike
            // the m_ prefixed keys above.
            case CharPropertyType.CPT_Common_Attack:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_Common_Attack");
                break;
            case CharPropertyType.CPT_Common_Defence:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_Common_Defence");
                break;
            case CharPropertyType.CPT_Common_Dodge:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_Common_Dodge");
                break;
            case CharPropertyType.CPT_Common_Accurate:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_Common_Accurate");
                break;
            case CharPropertyType.CPT_Common_Critical:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_Common_Critical");
                break;
            case CharPropertyType.CPT_HurtAddPercent:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_HurtAddPercent");
                break;
            case CharPropertyType.CPT_HurtReboundFactor:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_HurtReboundFactor");
                break;
            case CharPropertyType.CPT_eLuckValue:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_eLuckValue");
                break;
            case CharPropertyType.CPT_eCurseValue:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_eCurseValue");
                break;
            case CharPropertyType.CPT_ResistantPhyAndMag:
                value = StringManagerParser.instance().GetStaticStringVal("CPT_ResistantPhyAndMag");
                break;
            default:
                // Unlisted types fall back to a key made from the enum name. Enum ToString gives
                // the member name, or the number in digits for a value that has no name, and that
                // text becomes the lookup key.
                value = StringManagerParser.instance().GetStaticStringVal(type.ToString());
                break;

        }
        // Returns whatever the lookup produced for the chosen key, or the skill name, or
        // string.Empty when the skill data was missing.
        return value;
    }
    /// <summary>
    /// 获取得到的属性值
    /// </summary>
    public string GetPropertyValueStr(CharPropertyType type, string valueStr)
    {
        // Formats a property value given as text. The two Hurt types are shown as percentages,
        // CPT_SkillLevelAdd keeps only its lowest 8 bits, and every other type returns the text
        // unchanged.
        int value = 0;
        // Both Hurt types store hundredths of a percent, so the value is scaled down by 100 and
        // given two decimals.
        if (type == CharPropertyType.CPT_HurtAddPercent || type == CharPropertyType.CPT_HurtReboundFactor)
        {
            // Text that does not parse as an int, including null, returns an empty string for
            // these two types.
            if (int.TryParse(valueStr, out value))
            {
                // The value is multiplied by 0.01 as a float. For example, 1250 becomes 12.5.
                float v = 0.01f * value;
                // F2 gives exactly two decimals, so 12.5 is shown as "12.50%" and 7 as "0.07%".
                // The decimal separator follows the current culture.
                return string.Format("{0:F2}%", v);
            }
            else
            {

                // An unparseable Hurt value yields an empty string, unlike the skill case below,
                // which hands back the original text.
                return string.Empty;
            }
            
        }
        else if (type == CharPropertyType.CPT_SkillLevelAdd)
        {
            // Parses the packed skill value that GetPropertyName decodes. This method decodes the
            // other part of it.
            if (int.TryParse(valueStr, out value))
            {
                // Keeps the lowest 8 bits. For example, 655363 (0x000A0003) gives 3, while the
                // upper 16 bits (10) are the skill ID used by GetPropertyName.
                value = value & 255;
                return value.ToString();
            }
            else
            {
                // Text that does not parse is shown as it was received.
                return valueStr;
            }
        }
        // Every other type is returned unchanged, with no parsing or scaling.
        return valueStr;
    }
    /// <summary>
    /// 获取得到的属性值
    /// </summary>
    public string GetPropertyValueStr(CharPropertyType type, int value)
    {
        // Same rules as the string overload, applied to a number already parsed.
        // DisposePropertyChangeNotice uses this overload.
        if (type == CharPropertyType.CPT_HurtAddPercent || type == CharPropertyType.CPT_HurtReboundFactor)
        {
            // For example, 250 gives 2.5f, shown as "2.50%". A negative value gives a negative
            // percentage.
            float v = 0.01f * value;
            return string.Format("{0:F2}%", v);
        }
        else if (type == CharPropertyType.CPT_SkillLevelAdd)
        {
            // Lowest 8 bits only, so the result is in 0 to 255. A negative value also lands in
            // that range; for example, -5 & 255 gives 251.
            value = value & 255;
            return value.ToString();
        }
        // Every other type is shown as a plain decimal integer.
        return value.ToString();
    }

    /// <summary>
    /// 弹提示
    /// </summary>
    public void DisposePropertyChangeNotice(ZentaRix.PBMsgPropertyChangeNotice response)
    {
        // Needs both the message and its property block. Otherwise it returns without any prompt.
        if (response == null || response.property == null)
        {
            return;
        }
        // The message's reason, cast to int, selects the display group. Each reason shows only the
        // properties its show_list lists.
        ShowProperty showPropertyCfg = GetShowPropertyByType((int)response.reason);
        // No group for this reason, or no config loaded yet, means no prompts at all.
        if (showPropertyCfg == null)
        {
            return;
        }
        // A group that lists no properties produces no prompts.
        if (showPropertyCfg.m_PropertyList == null || showPropertyCfg.m_PropertyList.Count <= 0)
        {
            return;
        }
        // Prompts are queued in the order the properties are listed in the group's config.
        for (int index = 0; index < showPropertyCfg.m_PropertyList.Count; index++)
        {
            // Config entries are cast to CharPropertyType. An int with no matching case below
            // leaves the value at 0, so no prompt is posted for it.
            CharPropertyType charProperty = (CharPropertyType)showPropertyCfg.m_PropertyList[index];
            // Reset for each entry, so a type with no case or with an empty case contributes 0 and
            // never a value carried over from the previous entry.
            int propertyVlaue = 0;
            // Reads the new value straight from the message using the same field pairing as
            // RefreshProperty. This method does not update m_CharProperty; only RefreshProperty
            // does that.
            switch (charProperty)
            {
                // Each case casts the message field to int. If a field is unsigned and above
                // int.MaxValue, an unchecked cast makes it negative, and the positive check below
                // then skips it.
                case CharPropertyType.CPT_Con:
                    propertyVlaue = (int)response.property.Con;
                    break;
                case CharPropertyType.CPT_Spr:
                    propertyVlaue = (int)response.property.Spr;
                    break;
                case CharPropertyType.CPT_Str:
                    propertyVlaue = (int)response.property.Str;
                    break;
                case CharPropertyType.CPT_Wis:
                    propertyVlaue = (int)response.property.Wis;
                    break;
                case CharPropertyType.CPT_Sta:
                    propertyVlaue = (int)response.property.Sta;
                    break;
                case CharPropertyType.CPT_MaxHP:
                    propertyVlaue = (int)response.property.MaxHP;
                    break;
                case CharPropertyType.CPT_MaxMP:
                    propertyVlaue = (int)response.property.MaxMP;
                    break;
                case CharPropertyType.CPT_MaxAP:
                    propertyVlaue = (int)response.property.MaxAP;
                    break;
                // These two types have a case but set no value, so they stay at 0 and never
                // produce a prompt.
                case CharPropertyType.CPT_PAPhyAttack: break;
                case CharPropertyType.CPT_PAMagAttack: break;
                case CharPropertyType.CPT_PDefence:
                    propertyVlaue = (int)response.property.PDefence;
                    break;
                case CharPropertyType.CPT_MDefence:
                    propertyVlaue = (int)response.property.MDefence;
                    break;
                case CharPropertyType.CPT_PAttackMin:
                    propertyVlaue = (int)response.property.PAttackMin;
                    break;
                case CharPropertyType.CPT_PAttackMax:
                    propertyVlaue = (int)response.property.PAttackMax;
                    break;
                case CharPropertyType.CPT_MAttackMin:
                    propertyVlaue = (int)response.property.MAttackMin;
                    break;
                case CharPropertyType.CPT_MAttackMax:
                    propertyVlaue = (int)response.property.MAttackMax;
                    break;
                case CharPropertyType.CPT_PhyDodge:
                    propertyVlaue = (int)response.property.PhyDodge;
                    break;
                case CharPropertyType.CPT_MagDodge:
                    propertyVlaue = (int)response.property.MagDodge;
                    break;
                case CharPropertyType.CPT_PhyAccurate:
                    propertyVlaue = (int)response.property.PhyAccurate;
                    break;
                case CharPropertyType.CPT_MagAccurate:
                    propertyVlaue = (int)response.property.MagAccurate;
                    break;
                case CharPropertyType.CPT_PAPhyBonus:
                    propertyVlaue = (int)response.property.PhyBonus;
                    break;
                case CharPropertyType.CPT_PAMagBonus:
                    propertyVlaue = (int)response.property.MagBonus;
                    break;
                case CharPropertyType.CPT_PABreak:
                    propertyVlaue = (int)response.property.BreakValue;
                    break;
                // CPT_PALuckyScore and CPT_PAHealInc likewise leave the value at 0.
                case CharPropertyType.CPT_PALuckyScore: break;
                case CharPropertyType.CPT_PAHealInc: break;
                case CharPropertyType.CPT_PAParry:
                    propertyVlaue = (int)response.property.Parry;
                    break;
                case CharPropertyType.CPT_AtkIce:
                    propertyVlaue = (int)response.property.AtkIce;
                    break;
                case CharPropertyType.CPT_AtkPoison:
                    propertyVlaue = (int)response.property.AtkPoison;
                    break;
                case CharPropertyType.CPT_AtkElectricity:
                    propertyVlaue = (int)response.property.AtkElectricity;
                    break;
                case CharPropertyType.CPT_AtkFire:
                    propertyVlaue = (int)response.property.AtkFire;
                    break;
                case CharPropertyType.CPT_AtkWind:
                    propertyVlaue = (int)response.property.AtkWind;
                    break;
                case CharPropertyType.CPT_AtkLight:
                    propertyVlaue = (int)response.property.AtkLight;
                    break;
                case CharPropertyType.CPT_AtkFancy:
                    propertyVlaue = (int)response.property.AtkFancy;
                    break;
                case CharPropertyType.CPT_AtkSoil:
                    propertyVlaue = (int)response.property.AtkSoil;
                    break;
                // As in RefreshProperty, only six elemental resistances are read.
                // CPT_ResistantLight and CPT_ResistantFancy fall outside the switch and stay at 0.
                case CharPropertyType.CPT_ResistantIce:
                    propertyVlaue = (int)response.property.ResistantIce;
                    break;
                case CharPropertyType.CPT_ResistantPoison:
                    propertyVlaue = (int)response.property.ResistantPoison;
                    break;
                case CharPropertyType.CPT_ResistantElect:
                    propertyVlaue = (int)response.property.ResistantElect;
                    break;
                case CharPropertyType.CPT_ResistantFire:
                    propertyVlaue = (int)response.property.ResistantFire;
                    break;
                case CharPropertyType.CPT_ResistantWind:
                    propertyVlaue = (int)response.property.ResistantWind;
                    break;
                case CharPropertyType.CPT_ResistantSoil:
                    propertyVlaue = (int)response.property.ResistantSoil;
                    break;
                // The element-ignore types read the Atk...Ignore message fields, for example
                // CPT_IgnoreIce from AtkIceIgnore.
                case CharPropertyType.CPT_IgnoreIce:
                    propertyVlaue = (int)response.property.AtkIceIgnore;
                    break;
                case CharPropertyType.CPT_IgnorePoison:
                    propertyVlaue = (int)response.property.AtkPoisonIgnore;
                    break;
                case CharPropertyType.CPT_IgnoreElect:
                    propertyVlaue = (int)response.property.AtkElectricityIgnore;
                    break;
                case CharPropertyType.CPT_IgnoreFire:
                    propertyVlaue = (int)response.property.AtkFireIgnore;
                    break;
                case CharPropertyType.CPT_IgnoreWind:
                    propertyVlaue = (int)response.property.AtkWindIgnore;
                    break;
                case CharPropertyType.CPT_IgnoreSoil:
                    propertyVlaue = (int)response.property.AtkSoilIgnore;
                    break;
                case CharPropertyType.CPT_IgnoreLight:
                    propertyVlaue = (int)response.property.AtkLightIgnore;
                    break;
                case CharPropertyType.CPT_IgnoreFancy:
                    propertyVlaue = (int)response.property.AtkFancyIgnore;
                    break;
                // The Force types read the Add...Time fields with Vertigo mapped to Dazed and
                // Confusion mapped to Chaos, exactly as in RefreshProperty.
                case CharPropertyType.CPT_ForceChaos:
                    propertyVlaue = (int)response.property.AddConfusionTime;
                    break;
                case CharPropertyType.CPT_ForceFasten:
                    propertyVlaue = (int)response.property.AddFastenTime;
                    break;
                case CharPropertyType.CPT_ForceSlient:
                    propertyVlaue = (int)response.property.AddSilentTime;
                    break;
                case CharPropertyType.CPT_ForceDazed:
                    propertyVlaue = (int)response.property.AddVertigoTime;
                    break;
                case CharPropertyType.CPT_ResistantChaos:
                    propertyVlaue = (int)response.property.ReduceConfusionTime;
                    break;
                case CharPropertyType.CPT_ResistantFasten:
                    propertyVlaue = (int)response.property.ReduceFastenTime;
                    break;
                case CharPropertyType.CPT_ResistantSlient:
                    propertyVlaue = (int)response.property.ReduceSilentTime;
                    break;
                case CharPropertyType.CPT_ResistantDazed:
                    propertyVlaue = (int)response.property.ReduceVertigoTime;
                    break;
                case CharPropertyType.CPT_IgnoreChaos:
                    propertyVlaue = (int)response.property.IgnoreReduceConfusionTime;
                    break;
                case CharPropertyType.CPT_IgnoreFasten:
                    propertyVlaue = (int)response.property.IgnoreReduceFastenTime;
                    break;
                case CharPropertyType.CPT_IgnoreSlient:
                    propertyVlaue = (int)response.property.IgnoreReduceSilentTime;
                    break;
                case CharPropertyType.CPT_IgnoreDazed:
                    propertyVlaue = (int)response.property.IgnoreReduceVertigoTime;
                    break;
                // The control probability types read the ...Pro message fields, matching the
                // assignments in RefreshProperty.
                case CharPropertyType.CPT_AddConfusionPro:
                    propertyVlaue = (int)response.property.ConfusionPro;
                    break;
                case CharPropertyType.CPT_AddFastenPro:
                    propertyVlaue = (int)response.property.FastenPro;
                    break;
                case CharPropertyType.CPT_AddSilentPro:
                    propertyVlaue = (int)response.property.SilentPro;
                    break;
                case CharPropertyType.CPT_AddVertigoPro:
                    propertyVlaue = (int)response.property.VertigoPro;
                    break;
                case CharPropertyType.CPT_AddReduceConfusionPro:
                    propertyVlaue = (int)response.property.ReduceConfusionPro;
                    break;
                case CharPropertyType.CPT_AddReduceFastenPro:
                    propertyVlaue = (int)response.property.ReduceFastenPro;
                    break;
                case CharPropertyType.CPT_AddReduceSilentPro:
                    propertyVlaue = (int)response.property.ReduceSilentPro;
                    break;
                case CharPropertyType.CPT_AddReduceVertigoPro:
                    propertyVlaue = (int)response.property.ReduceVertigoPro;
                    break;
                case CharPropertyType.CPT_AddIgnoreReduceConfusionPro:
                    propertyVlaue = (int)response.property.IgnoreReduceConfusionPro;
                    break;
                case CharPropertyType.CPT_AddIgnoreReduceFastenPro:
                    propertyVlaue = (int)response.property.IgnoreReduceFastenPro;
                    break;
                case CharPropertyType.CPT_AddIgnoreReduceSilentPro:
                    propertyVlaue = (int)response.property.IgnoreReduceSilentPro;
                    break;
                case CharPropertyType.CPT_AddIgnoreReduceVertigoPro:
                    propertyVlaue = (int)response.property.IgnoreReduceVertigoPro;
                    break;
            }
            // Only positive values are announced. Zero, negative, and every type without a case
            // (such as CPT_SkillLevelAdd, CPT_HurtAddPercent or CPT_Level) are skipped, which is
            // why the special formats in GetPropertyValueStr are never reached from here.
            if (propertyVlaue > 0)
            {
                // The prompt text is the localized name, then " +", then the formatted value. For
                // example, CPT_Con with 15 becomes the m_Con string followed by " +15". It is
                // posted with the "AddAttribute" tag, EmDonotAffectOthers and 0.8f.
                Singleton<MessagePromptMgr>.GetInstance().AddMessagePrompt(GetPropertyName(charProperty, propertyVlaue) + " +" + GetPropertyValueStr(charProperty, propertyVlaue), "AddAttribute", null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);
            }
        }
    }

}
