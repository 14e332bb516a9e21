/*
 * Drives a skill panel with four tabs for active, passive, unique and marriage skills, each with
 * its own window and list of row items built from SkillManager data. Awake looks up the windows,
 * tabs, dots and equip icons once. OnShow picks a tab from its parameter, refreshes the active,
 * passive and equip views and updates the tab dots, then subscribes to skill-up and skill-equip
 * events; OnClose drops that subscription again. Each list refresh reuses existing rows, hides
 * surplus ones and queues missing skills for a coroutine that clones a hidden template row. A
 * skill-up event re-reads the affected list and marks the matching row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZentaRix;
using Common;
using BattleModule;
using ProtoTable;
using Games.LogicObj;
using GamePlayer;
using FenteDex;
using T3MsgHandle;

class CPropertySkillPanel : GameUIPanelBase
{
    /// <summary>
    /// Content windows indexed by tab number: 0 active (Window1), 1 passive (Window2), 2 unique
    /// (Window3), 3 marriage (Window4). Slot 4 is never assigned here, and ShowSkillContent skips
    /// null slots.
    /// </summary>
    private GameObject[] mSkillContents;

    /// <summary>
    /// Parent of the active skill rows; m_Template is the hidden prototype row cloned for each new
    /// one.
    /// </summary>
    private GameObject m_Tasble;
    private GameObject m_Template;
    private ExUITab m_InstantiateTab;	                    //主动技能
    private ExUITab m_PassivityTab;                         //被动技能
    private UISprite m_InstantiateDot;
    private UISprite m_PassivityDot;
    /// <summary>
    /// Four equipped-skill slots, filled in Awake from zd/it0 to zd/it3; PlushSkillEquipList
    /// indexes it in step with the equip list.
    /// </summary>
    private CEquipSkillIcon[] m_SkillIconList = new CEquipSkillIcon[4];
    /// <summary>
    /// Rows already built for active skills. After a refresh, row i shows skillList[i], and rows
    /// past the list length are hidden rather than destroyed.
    /// </summary>
    private List<CSkillItem> m_SkillItemList = new List<CSkillItem>();
    /// <summary>
    /// Active skills waiting for UpdateSkillList to build rows for; rebuilt by each refresh that
    /// needs more rows than exist.
    /// </summary>
    private List<PBSkillInfo> m_InstantiatekillList = new List<PBSkillInfo>();
    private List<CTalentItem> m_PassivitySkillItemList = new List<CTalentItem>();
    /// <summary>
    /// Passive counterparts of the table, template, pending list and row list above, used by
    /// PlushPassivitySkill and UpdatePassivitySkillList.
    /// </summary>
    private GameObject m_PassivityTasble;
    private GameObject m_PassivityTemplate;
    private List<PBSkillInfo> m_PassivitykillList = new List<PBSkillInfo>();
    /// <summary>
    /// True while OnSkillUp and OnSkillEquip are registered, so SetEventListen never registers or
    /// removes them twice.
    /// </summary>
    private bool mEveListen = false;

    private ExUITab m_UniqueSkilTab;                        //独特技能
    private UISprite m_UniqueSkillDot;
    private GameObject m_UniqueSkillTasble;
    private GameObject m_UniqueSkillTemplate;
    /// <summary>
    /// Pending unique skills for UpdateUniqueSkillList, which empties it once the rows are built.
    /// </summary>
    private List<PBSkillInfo> m_UniqueSkillList = new List<PBSkillInfo>();
    private List<CUniqueSkillItem> m_UniqueSkillItemList = new List<CUniqueSkillItem>();
    //联姻技能
    private ExUITab m_MarrySkilTab;                     
    /// <summary>
    /// Unlike the other dots this one is a plain GameObject, toggled directly in UpdateDot.
    /// </summary>
    private GameObject m_MarrySkillDot;
    private GameObject m_MarryTasble;
    private GameObject m_MarryTemplate;
    private List<CMarryItem> m_MarrySkillItemList = new List<CMarryItem>();
    private List<PBSkillInfo> m_MarrySkillList = new List<PBSkillInfo>();

    void Awake()
    {
        // Five slots, but only indices 0 to 3 are filled below; each window's index must match the
        // number passed to ShowSkillContent.
        mSkillContents = new GameObject[5];

        GameObject window1 = null;

        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window1");
        if( null != window)
        {
            // The bound 4 matches the fixed length of m_SkillIconList; a missing child leaves that
            // slot null.
            for (int i = 0; i < 4; ++i)
            {
                window1 = ObjectCommon.GetChild(window, string.Format("zd/it{0}", i));
                if (null != window1)
                {
                    m_SkillIconList[i] = window1.AddComponent<CEquipSkillIcon>();
                }
            }
            m_Tasble = ObjectCommon.GetChild(window, "LIst/Tasble");
            m_Template = ObjectCommon.GetChild(window, "LIst/Tasble/template");
            // The template only serves as a prototype for cloning, so it is hidden; each coroutine
            // activates its clones itself.
            if (m_Template != null)
            {
                m_Template.SetActive(false);
            }
        }
        // Stored even when null, since ShowSkillContent skips null windows.
        mSkillContents[0] = window;

        m_InstantiateTab = ObjectCommon.GetChildExUITab(gameObject, "Anchor/Window0/Tab0");
        if(null != m_InstantiateTab)
        {
            m_InstantiateDot = ObjectCommon.GetChildUISprite(m_InstantiateTab.gameObject, "dot");
            // Clicking the active or passive tab only switches windows; their lists are filled in
            // OnShow and on skill-up events.
            m_InstantiateTab.OnClickHandler = OnClickInstantiateTab;
        }

        m_PassivityTab = ObjectCommon.GetChildExUITab(gameObject, "Anchor/Window0/Tab1");
        if(null != m_PassivityTab)
        {
            m_PassivityDot = ObjectCommon.GetChildUISprite(m_PassivityTab.gameObject, "dot");
            m_PassivityTab.OnClickHandler = OnClickPassivityTab;
        }

        GameObject window2 = ObjectCommon.GetChild(gameObject, "Anchor/Window2");
        if(null != window2)
        {
            m_PassivityTasble = ObjectCommon.GetChild(window2, "LIst/Tasble");
            m_PassivityTemplate = ObjectCommon.GetChild(window2, "LIst/Tasble/template");
            if (m_PassivityTemplate != null)
            {
                m_PassivityTemplate.SetActive(false);
            }
        }
        mSkillContents[1] = window2;

        // Guild skill button: OnClickGuildskillBtn decides which window, if any, to open.
        UIButton guildskill = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Window0/Btn0");
        if (guildskill != null)
        {
            EventDelegate.Set(guildskill.onClick, OnClickGuildskillBtn);
        }

        m_UniqueSkilTab = ObjectCommon.GetChildExUITab(gameObject, "Anchor/Window0/Tab2");
        if(null != m_UniqueSkilTab)
        {
            m_UniqueSkillDot = ObjectCommon.GetChildUISprite(m_UniqueSkilTab.gameObject, "dot");
            // The unique and marriage tab handlers also re-read their skill lists on every click.
            m_UniqueSkilTab.OnClickHandler = OnClickUniqueSkillTab;
        }

        GameObject window3 = ObjectCommon.GetChild(gameObject, "Anchor/Window3");
        if (null != window3)
        {
            m_UniqueSkillTasble = ObjectCommon.GetChild(window3, "LIst/Tasble");
            m_UniqueSkillTemplate = ObjectCommon.GetChild(window3, "LIst/Tasble/template");
            if (m_UniqueSkillTemplate != null)
            {
                m_UniqueSkillTemplate.SetActive(false);
            }
        }
        mSkillContents[2] = window3;

        m_MarrySkilTab = ObjectCommon.GetChildExUITab(gameObject, "Anchor/Window0/Tab3");
        if(null != m_MarrySkilTab)
        {
            m_MarrySkillDot = ObjectCommon.GetChild(m_MarrySkilTab.gameObject, "dot");
            m_MarrySkilTab.OnClickHandler = OnClickMarryTab;
        }

        GameObject window4 = ObjectCommon.GetChild(gameObject, "Anchor/Window4");
        if (null != window4)
        {
            m_MarryTasble = ObjectCommon.GetChild(window4, "LIst/Tasble");
            m_MarryTemplate = ObjectCommon.GetChild(window4, "LIst/Tasble/template");
            if (m_MarryTemplate !=null)
            {
                m_MarryTemplate.SetActive(false);
            }
        }
        mSkillContents[3] = window4;

    }

    public override void OnShow(object showParam = null)
    {
        // The optional parameter is a string list whose first entry is the tab number 0 to 3. Text
        // that does not parse, or a number outside that range, selects no tab. A null or empty
        // list falls back to the active tab.
        List<string> param = showParam as List<string>;
        if (param != null && param.Count > 0)
        {
            int showType = 0;
            bool ret = int.TryParse(param[0], out showType);
            if (ret == true)
            {
                switch (showType)
                {
                    case 0:
                        if (null != m_InstantiateTab)
                        {
                            // An already pressed tab has its handler called directly, so the
                            // matching window is still shown; otherwise only the pressed state is
                            // set.
                            if (m_InstantiateTab.pressed == true)
                            {
                                OnClickInstantiateTab(m_InstantiateTab);
                            }
                            else
                            {
                                m_InstantiateTab.pressed = true;
                            }
                        }
                        break;
                    case 1:
                        if (null != m_PassivityTab)
                        {
                            if (m_PassivityTab.pressed == true)
                            {
                                OnClickPassivityTab(m_PassivityTab);
                            }
                            else
                            {
                                m_PassivityTab.pressed = true;
                            }
                        }
                        break;
                    case 2:
                        if (null != m_UniqueSkilTab)
                        {
                            if (m_UniqueSkilTab.pressed == true)
                            {
                                OnClickUniqueSkillTab(m_UniqueSkilTab);
                            }
                            else
                            {
                                m_UniqueSkilTab.pressed = true;
                            }
                        }
                        break;
                    case 3:
                        if (null != m_MarrySkilTab)
                        {
                            if (m_MarrySkilTab.pressed == true)
                            {
                                OnClickMarryTab(m_MarrySkilTab);
                            }
                            else
                            {
                                m_MarrySkilTab.pressed = true;
                            }
                        }
                        break;
                }
            }
        }
        else if (null != m_InstantiateTab)
        {
            // Default for a missing or empty parameter list, handled the same way as case 0.
            if (m_InstantiateTab.pressed == true)
            {
                OnClickInstantiateTab(m_InstantiateTab);
            }
            else
            {
                m_InstantiateTab.pressed = true;
            }
        }

        // Only the active, passive and equip views are refreshed here. The unique and marriage
        // lists are filled when their tabs are clicked or when a skill of that kind levels up.
        PlushInitiativeSkill();
        PlushSkillEquipList();
        PlushPassivitySkill();

        UpdateDot();

        // Repeated shows without a close register the handlers once only, because of the
        // mEveListen guard.
        SetEventListen(true);
    }

    public override void OnClose()
    {
        // Unregistering here means skill events arriving while the panel is closed do not touch
        // its rows.
        SetEventListen(false);
    }
    
    public override void OnRemove()
    {
        // Sets the four array entries to null; the CEquipSkillIcon components added in Awake are
        // not removed from their GameObjects by this call.
        System.Array.Clear(m_SkillIconList,0, 4);
        m_Tasble = null;
        m_Template = null;
        // Each row is asked to Remove itself before the list is cleared, and null entries are
        // skipped; the same pattern follows for the other three row lists.
        for (int i = 0; i < m_SkillItemList.Count; ++i)
        {
            if (m_SkillItemList[i] == null)
                continue;

            m_SkillItemList[i].Remove();
        }
        m_SkillItemList.Clear();
        // The pending list is emptied too, so a coroutine started later finds nothing left to
        // build.
        m_InstantiatekillList.Clear();
        m_InstantiateTab = null;
        m_PassivityTab = null;
        m_PassivityTasble = null;
        m_PassivityTemplate = null;
        for (int i = 0; i < m_PassivitySkillItemList.Count; ++i)
        {
            if (m_PassivitySkillItemList[i] == null)
                continue;

            m_PassivitySkillItemList[i].Remove();
        }
        m_PassivitySkillItemList.Clear();
        m_PassivitykillList.Clear();

        m_UniqueSkillTasble = null;
        m_UniqueSkillTemplate = null;
        for (int i = 0; i < m_UniqueSkillItemList.Count; ++i)
        {
            if (m_UniqueSkillItemList[i] == null)
                continue;

            m_UniqueSkillItemList[i].Remove();
        }
        m_UniqueSkillItemList.Clear();

        m_UniqueSkillList.Clear();
        m_InstantiateDot = null;
        m_PassivityDot = null;
        m_UniqueSkillDot = null;

        //联姻技能
        m_MarrySkilTab = null;
        // The marriage tab's fields are cleared last, together with its rows and pending skills.
        m_MarrySkillDot = null;
        m_MarryTasble = null;
        m_MarryTemplate = null;
        for (int i = 0; i < m_MarrySkillItemList.Count; ++i )
        {
            if (m_MarrySkillItemList[i] == null)
                continue;
            m_MarrySkillItemList[i].Remove();
        }
        m_MarrySkillItemList.Clear();
        m_MarrySkillList.Clear();
    }

    public override void GetRollbackdata(ref object data)
    {

    }

    private void SetEventListen(bool bListen)
    {
        // Returns early when the panel is already in the requested state. For example, OnShow
        // twice in a row registers only once, and OnClose before any OnShow removes nothing.
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GESkillUp, OnSkillUp);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GESkillEquip, OnSkillEquip);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GESkillUp, OnSkillUp);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GESkillEquip, OnSkillEquip);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Activates only the window whose index equals skillType and deactivates the rest. For
    /// example, 2 shows Window3 and hides Window1, Window2 and Window4; any value outside 0 to 4
    /// hides all of them.
    /// </summary>
    void ShowSkillContent(int skillType)
    {
        if (mSkillContents == null)
            return;

        for (int i = 0; i < mSkillContents.Length; i++)
        {
            if (mSkillContents[i] == null) continue;

            mSkillContents[i].SetActive(i == skillType);
        }
    }

    /// <summary>
    /// These four wrappers fix the tab-to-window mapping used by the click handlers: 0 active, 1
    /// passive, 2 unique, 3 marriage.
    /// </summary>
    void PlushInitiativeWindow()
    {
        ShowSkillContent(0);
    }
    void PlushPassivityWindow()
    {
        ShowSkillContent(1);
    }
    void PlushUniqueSkillWindow()
    {
        ShowSkillContent(2);
    }
    void PlushMarryWindow()
    {
        ShowSkillContent(3);
    }

    public void PlushInitiativeSkill()
    {
        // The manager's list is read directly. The refresh does not change it; it only copies
        // overflow entries into the pending list.
        List<PBSkillInfo> skillList = SkillManager.GetInstance().m_InitiativeSkillList;
        
        PlushSkill(skillList);
    }

    public void PlushPassivitySkill()
    {
        List<PBSkillInfo>  skillList = SkillManager.GetInstance().m_PassiviteSkillList;

        PlushPassivitySkill(skillList);
    }

    public void FlushUniqueSkill()
    {
        List<PBSkillInfo> skillList = SkillManager.GetInstance().m_UniqueSkillList;

        FlushUniqueSkill(skillList);
    }

    public void PlushMarrySkill()
    {
        List<PBSkillInfo> skillList = SkillManager.GetInstance().m_MarrySkillList;

        PlushMarrySkill(skillList);
    }
    
    /// <summary>
    /// Brings the active rows in line with skillList. With more skills than rows, the existing rows
    /// are updated, the rest of the skills are queued and UpdateSkillList is restarted to build
    /// them. For example, 3 rows and 5 skills updates rows 0 to 2 and queues skills 3 and 4.
    /// Otherwise rows 0 to Count-1 are shown and updated, and the remaining rows are hidden.
    /// </summary>
    public void PlushSkill(List<PBSkillInfo> skillList)
    {
        if (skillList == null)
            return;
        if (skillList.Count > m_SkillItemList.Count)
        {
            for (int i = 0; i < m_SkillItemList.Count; ++i)
            {
                // A null skill leaves its row untouched, keeping whatever content and visibility
                // it had before.
                if (m_SkillItemList[i] != null && skillList[i] != null)
                {
                    if (m_SkillItemList[i].m_Obj != null)
                    {
                        m_SkillItemList[i].m_Obj.SetActive(true);
                    }
                    m_SkillItemList[i].SetSkillInfo(skillList[i]);
                }
            }
            m_InstantiatekillList.Clear();
            // Null skills past the existing rows are not queued, so each following skill moves up
            // one row.
            for (int i = m_SkillItemList.Count; i < skillList.Count; ++i)
            {
                if (skillList[i] == null)
                    continue;
                m_InstantiatekillList.Add(skillList[i]);
            }
            // Both calls use the coroutine's name, which lets StopCoroutine end a run started the
            // same way. An unfinished earlier run is stopped before it can read the rebuilt
            // pending list.
            StopCoroutine("UpdateSkillList");
            StartCoroutine("UpdateSkillList");
        }
        else
        {
            for (int i = 0; i < skillList.Count; ++i)
            {
                if (m_SkillItemList[i] != null && skillList[i] != null)
                {
                    if (m_SkillItemList[i].m_Obj != null)
                    {
                        m_SkillItemList[i].m_Obj.SetActive(true);
                    }
                    m_SkillItemList[i].SetSkillInfo(skillList[i]);
                }
            }
            // Surplus rows are hidden, not destroyed, so a later, longer list reuses them before
            // any new row is created.
            for (int i = skillList.Count; i < m_SkillItemList.Count; ++i)
            {
                if (m_SkillItemList[i] != null && m_SkillItemList[i].m_Obj != null)
                {
                    m_SkillItemList[i].m_Obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Clones one row per pending skill, one per frame: the loop body runs, then yield return 1
    /// waits a frame. count is read once at the start and equals the row count the pending list was
    /// built from. With 3 rows, the first clone is named Skill3 and placed at y = 3 * -142 = -426.
    /// If the template or table is missing, nothing is created, and the next refresh queues the
    /// same skills again.
    /// </summary>
    public IEnumerator UpdateSkillList()
    {
        if (m_Template == null || m_Tasble == null)
            yield break;
        int count = m_SkillItemList.Count;
        for (int i = 0; i < m_InstantiatekillList.Count; ++i)
        {
            GameObject obj = Instantiate(m_Template) as GameObject;
            obj.SetActive(true);
            obj.name = string.Format("Skill{0}", count + i);
            obj.transform.parent = m_Tasble.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(0, (count + i) * -142, -1);
            CSkillItem item = new CSkillItem();
            item.Init(obj);
            item.SetSkillInfo(m_InstantiatekillList[i]);
            m_SkillItemList.Add(item);
            // The pending list is not cleared here; the next refresh that needs new rows clears it
            // and refills it.
            yield return 1;
        }
    }

    /// <summary>
    /// Fills the four equip icons, then overlays locked icons. Icons are set from the equip list
    /// only when it has at least four entries. Then each slot from the learned-skill count up to 3
    /// shows GetSingleSkillLogic(i)'s skill as locked, replacing what the first loop set. For
    /// example, 2 learned skills locks slots 2 and 3, while 4 or more leaves every slot as the
    /// equip list set it.
    /// </summary>
    public void PlushSkillEquipList()
    {
        List<PBSkillEquip> equipList = SkillManager.GetInstance().m_SkillEquipList;
        if (equipList.Count >= m_SkillIconList.Length)
        {
            for (int i = 0; i < m_SkillIconList.Length; ++i)
            {
                if (m_SkillIconList[i] == null)
                    continue;
                m_SkillIconList[i].SetSkillIcon(equipList[i]);
            }
        }
        SingleSkillLogic pLogic = null;
        int learnSkillCnt = SkillManager.GetInstance().GetLearnSkillCnt();
        for (int i = learnSkillCnt; i < 4; ++i)
        {
            pLogic = SkillManager.GetInstance().GetSingleSkillLogic(i);
            if (pLogic != null)
            {
                if( i < m_SkillIconList.Length)    //防止数组越界失败
                    m_SkillIconList[i].SetSkillIconWithLock( (int)pLogic.GetSkillID(), (int)pLogic.GetSkillLevel() );
            }
        }
    }

    /// <summary>
    /// Same reuse, queue and hide scheme as PlushSkill, applied to passive rows and built by
    /// UpdatePassivitySkillList.
    /// </summary>
    public void PlushPassivitySkill(List<PBSkillInfo>skillList)
    {
        if (skillList == null)
            return;
        if (skillList.Count > m_PassivitySkillItemList.Count)
        {
            for (int i = 0; i < m_PassivitySkillItemList.Count; ++i)
            {
                if (m_PassivitySkillItemList[i] != null && skillList[i] != null)
                {
                    if (m_PassivitySkillItemList[i].m_Obj != null)
                    {
                        m_PassivitySkillItemList[i].m_Obj.SetActive(true);
                    }
                    m_PassivitySkillItemList[i].SetSkillInfo(skillList[i]);
                }
            }
            m_PassivitykillList.Clear();
            for (int i = m_PassivitySkillItemList.Count; i < skillList.Count; ++i)
            {
                if (skillList[i] == null)
                    continue;
                m_PassivitykillList.Add(skillList[i]);
            }
            StopCoroutine("UpdatePassivitySkillList");
            StartCoroutine("UpdatePassivitySkillList");
        }
        else
        {
            for (int i = 0; i < skillList.Count; ++i)
            {
                if (m_PassivitySkillItemList[i] != null && skillList[i] != null)
                {
                    if (m_PassivitySkillItemList[i].m_Obj != null)
                    {
                        m_PassivitySkillItemList[i].m_Obj.SetActive(true);
                    }
                    m_PassivitySkillItemList[i].SetSkillInfo(skillList[i]);
                }
            }
            for (int i = skillList.Count; i < m_PassivitySkillItemList.Count; ++i)
            {
                if (m_PassivitySkillItemList[i] != null && m_PassivitySkillItemList[i].m_Obj != null)
                {
                    m_PassivitySkillItemList[i].m_Obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Builds passive rows one per frame, with the same naming and 142-unit vertical spacing as
    /// UpdateSkillList.
    /// </summary>
    public IEnumerator UpdatePassivitySkillList()
    {
        if (m_PassivityTasble == null || m_PassivityTemplate == null)
            yield break;
        int count = m_PassivitySkillItemList.Count;
        for (int i = 0; i < m_PassivitykillList.Count; ++i)
        {
            GameObject obj = Instantiate(m_PassivityTemplate) as GameObject;
            obj.SetActive(true);
            obj.name = string.Format("Skill{0}",count+i);
            obj.transform.parent = m_PassivityTasble.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(0, (count + i) * -142, -1);
            CTalentItem item = new CTalentItem();
            item.Init(obj);
            item.SetSkillInfo(m_PassivitykillList[i]);
            m_PassivitySkillItemList.Add(item);
            yield return 1;
        }
    }

    /// <summary>
    /// Same scheme again for unique rows, with UpdateUniqueSkillList building the overflow.
    /// </summary>
    public void FlushUniqueSkill(List<PBSkillInfo> skillList)
    {
        if (skillList == null)
            return;
        if (skillList.Count > m_UniqueSkillItemList.Count)
        {
            for (int i = 0; i < m_UniqueSkillItemList.Count; ++i)
            {
                if (m_UniqueSkillItemList[i] != null && skillList[i] != null)
                {
                    if (m_UniqueSkillItemList[i].m_Obj != null)
                    {
                        m_UniqueSkillItemList[i].m_Obj.SetActive(true);
                    }
                    m_UniqueSkillItemList[i].SetSkillInfo(skillList[i]);
                }
            }
            m_UniqueSkillList.Clear();
            for (int i = m_UniqueSkillItemList.Count; i < skillList.Count; ++i)
            {
                if (skillList[i] == null)
                    continue;
                m_UniqueSkillList.Add(skillList[i]);
            }
            StopCoroutine("UpdateUniqueSkillList");
            StartCoroutine("UpdateUniqueSkillList");
        }
        else
        {
            for (int i = 0; i < skillList.Count; ++i)
            {
                if (m_UniqueSkillItemList[i] != null && skillList[i] != null)
                {
                    if (m_UniqueSkillItemList[i].m_Obj != null)
                    {
                        m_UniqueSkillItemList[i].m_Obj.SetActive(true);
                    }
                    m_UniqueSkillItemList[i].SetSkillInfo(skillList[i]);
                }
            }
            for (int i = skillList.Count; i < m_UniqueSkillItemList.Count; ++i)
            {
                if (m_UniqueSkillItemList[i] != null && m_UniqueSkillItemList[i].m_Obj != null)
                {
                    m_UniqueSkillItemList[i].m_Obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Unlike the other builders, this one creates every pending row in a single frame, clears the
    /// pending list and only then yields once. Row n still lands at y = n * -142, so row 2 sits at
    /// -284.
    /// </summary>
    IEnumerator UpdateUniqueSkillList()
    {
        if (m_UniqueSkillTasble == null || m_UniqueSkillTemplate == null)
            yield break;
        int count = m_UniqueSkillItemList.Count;
        for (int i = 0; i < m_UniqueSkillList.Count; ++i)
        {
            GameObject obj = Instantiate(m_UniqueSkillTemplate) as GameObject;
            obj.SetActive(true);
            obj.name = string.Format("Skill{0}", count + i);
            obj.transform.parent = m_UniqueSkillTasble.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(0, (count + i) * -142, -1);
            CUniqueSkillItem item = new CUniqueSkillItem();
            item.Init(obj);
            item.SetSkillInfo(m_UniqueSkillList[i]);
            m_UniqueSkillItemList.Add(item);
        }
        m_UniqueSkillList.Clear();
        yield return 1;
    }

    /// <summary>
    /// Same reuse, queue and hide scheme for marriage rows, built by UpdateMarrySkillList.
    /// </summary>
    public void PlushMarrySkill( List<PBSkillInfo> skillList)
    {
        if (skillList == null)
            return;
        if (skillList.Count > m_MarrySkillItemList.Count)
        {
            for (int i = 0; i < m_MarrySkillItemList.Count; ++i)
            {
                if (m_MarrySkillItemList[i] != null && skillList[i] != null)
                {
                    if (m_MarrySkillItemList[i].m_Obj != null)
                    {
                        m_MarrySkillItemList[i].m_Obj.SetActive(true);
                    }
                    m_MarrySkillItemList[i].SetSkillInfo(skillList[i]);
                }
            }
            m_MarrySkillList.Clear();
            for (int i = m_MarrySkillItemList.Count; i < skillList.Count; ++i)
            {
                if (skillList[i] == null)
                    continue;
                m_MarrySkillList.Add(skillList[i]);
            }
            StopCoroutine("UpdateMarrySkillList");
            StartCoroutine("UpdateMarrySkillList");
        }
        else
        {
            for (int i = 0; i < skillList.Count; ++i)
            {
                if (m_MarrySkillItemList[i] != null && skillList[i] != null)
                {
                    if (m_MarrySkillItemList[i].m_Obj != null)
                    {
                        m_MarrySkillItemList[i].m_Obj.SetActive(true);
                    }
                    m_MarrySkillItemList[i].SetSkillInfo(skillList[i]);
                }
            }
            for (int i = skillList.Count; i < m_MarrySkillItemList.Count; ++i)
            {
                if (m_MarrySkillItemList[i] != null && m_MarrySkillItemList[i].m_Obj != null)
                {
                    m_MarrySkillItemList[i].m_Obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Marriage rows are built one per frame, like UpdateSkillList, and the pending list is left
    /// for the next refresh to clear.
    /// </summary>
    public IEnumerator UpdateMarrySkillList()
    {
        if (m_MarryTasble == null || m_MarryTemplate == null)
            yield break;
        int count = m_MarrySkillItemList.Count;
        for (int i = 0; i < m_MarrySkillList.Count; ++i )
        {
            GameObject obj = Instantiate(m_MarryTemplate) as GameObject;
            obj.SetActive(true);
            obj.name = string.Format("Skill{0}", count + i);
            obj.transform.parent = m_MarryTasble.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(0, (count + i) * -142, -1);
            CMarryItem item = new CMarryItem();
            item.Init(obj);
            item.SetSkillInfo(m_MarrySkillList[i]);
            m_MarrySkillItemList.Add(item);
            yield return 1;
        }
    }

    /// <summary>
    /// Each tab's dot is shown exactly when SkillManager reports that a skill of that kind can
    /// level up; a dot that was not found in Awake is skipped.
    /// </summary>
    private void UpdateDot()
    {
        bool bRed = false;
        bRed = SkillManager.GetInstance().IfHasInitiativeSkillCanLevelUp();
        if (m_InstantiateDot != null)
        {
            m_InstantiateDot.gameObject.SetActive(bRed);
        }
        bRed = SkillManager.GetInstance().IfHasPassiviteSkillCanLevelUp();
        if (m_PassivityDot != null)
        {
            m_PassivityDot.gameObject.SetActive(bRed);
        }

        bRed = SkillManager.GetInstance().IfHasUniqueSkillCanLevelUp();
        if (m_UniqueSkillDot != null)
        {
            m_UniqueSkillDot.gameObject.SetActive(bRed);
        }

        bRed = SkillManager.GetInstance().IfHasMarrySkillCanLevelUp();
        if (m_MarrySkillDot != null)
        {
            m_MarrySkillDot.SetActive(bRed);
        }
    }

    void OnClickInstantiateTab(ExUIWidget sender)
    {
        PlushInitiativeWindow();
    }

    void OnClickPassivityTab(ExUIWidget sender)
    {
        PlushPassivityWindow();
    }

    /// <summary>
    /// Unlike the active and passive tabs, these two refresh their lists on each click, since
    /// OnShow does not fill them.
    /// </summary>
    void OnClickUniqueSkillTab(ExUIWidget sender)
    {
        PlushUniqueSkillWindow();
        FlushUniqueSkill();
    }

    void OnClickMarryTab(ExUIWidget sender)
    {
        PlushMarryWindow();
        PlushMarrySkill();
    }
    /// <summary>
    /// 打开行会技能面板
    /// </summary>
    void OnClickGuildskillBtn()
    {
        // Checks run in order. With no guild (id 0 or below), it shows not_group, sends a guild
        // search request and opens the general guild panel. With no building data, it shows
        // UpGuildSkillTower. Otherwise the skill tower decides: a level of 0 or below shows
        // UpGuildSkillTower, while a higher level requests guild skill info and opens the study
        // panel.
        if (GuildManager.GetInstance().m_MyGuildID <= 0)
        {
            MessageCodeMgr.GetInstance().ShowMessage("not_group");
            MsgGuild.SendGuildSearchRequest(0, false);
            GameUIManager.instance.ShowWindow("guild_general_panel");
            return;
        }
        PBGuildBuilding myGuildBuilding = GuildManager.GetInstance().m_MyGuildBuilding;
        if (myGuildBuilding == null || myGuildBuilding.buildings == null || myGuildBuilding.buildings.Count <= 0)
        {
            MessageCodeMgr.GetInstance().ShowMessage("UpGuildSkillTower");
            return;
        }
        // Only the first skill tower entry is examined, because every branch inside returns; a
        // list without one falls through to the final UpGuildSkillTower message.
        for (int i = 0; i < myGuildBuilding.buildings.Count; i++)
        {
            if (myGuildBuilding.buildings[i] == null) continue;

            if (myGuildBuilding.buildings[i].type == PBEGuildingBuildingType.eGuildBuilding_SkillTower)
            {
                if (myGuildBuilding.buildings[i].level <= 0)
                {
                    MessageCodeMgr.GetInstance().ShowMessage("UpGuildSkillTower");
                    return;
                }
                MsgGuild.SendGuildSkillInfoRequest();
                
                GameUIManager.instance.ShowWindow("guild_skill_study_panel");
                return;
            }
        }
        MessageCodeMgr.GetInstance().ShowMessage("UpGuildSkillTower");
    }

    /// <summary>
    /// Reads the level-up response from parameter 0. Only ret_code 1 refreshes the affected list
    /// and row, but the dots are updated for any non-null response.
    /// </summary>
    private void OnSkillUp(ClientEvent eve)
     {
        if (eve == null)
            return;
        var response = eve.GetParameter<PBMsgSkillLvUpResponse>(0);
        if (response == null)
            return;
        if (response.ret_code == 1)
        {
            UpdateSkillItem(response.info);
        }
        UpdateDot();
    }

    /// <summary>
    /// Chooses a list by the skill's type, re-reads that whole list from SkillManager, then finds
    /// rows whose shown skill has the same skill_secial_id. Active rows get UpdateSkill, while
    /// passive, unique and marriage rows play an effect. Every matching row is handled, rows a
    /// coroutine has not yet created are not matched, and any other type does nothing.
    /// </summary>
    void UpdateSkillItem(PBSkillInfo info)
    {
        if (info == null)
            return;
        EmSkillType skillType = SkillManager.GetInstance().GetSkillType(info);
        switch (skillType)
        {
            case EmSkillType.InstantiateSkill:
                PlushInitiativeSkill();
                for (int i = 0; i < m_SkillItemList.Count; ++i)
                {
                    if (m_SkillItemList[i] == null)
                        continue;
                    if (m_SkillItemList[i].m_Skill != null && m_SkillItemList[i].m_Skill.skill_secial_id == info.skill_secial_id)
                    {
                        m_SkillItemList[i].UpdateSkill();
                    }
                }
                break;
            case EmSkillType.PassivitySkill:
                PlushPassivitySkill();
                for (int i = 0; i < m_PassivitySkillItemList.Count; ++i)
                {
                    if (m_PassivitySkillItemList[i] == null)
                        continue;
                    if (m_PassivitySkillItemList[i].m_Skill != null && m_PassivitySkillItemList[i].m_Skill.skill_secial_id == info.skill_secial_id)
                    {
                        m_PassivitySkillItemList[i].PlayEffect();
                    }
                }
                break;
            case EmSkillType.UniqueSkill:
                FlushUniqueSkill();
                for (int i = 0; i < m_UniqueSkillItemList.Count; ++i)
                {
                    if (m_UniqueSkillItemList[i] == null)
                        continue;
                    if (m_UniqueSkillItemList[i].m_Skill != null && m_UniqueSkillItemList[i].m_Skill.skill_secial_id == info.skill_secial_id)
                    {
                        m_UniqueSkillItemList[i].PlayEffect();
                    }
                }
                break;
            case EmSkillType.MarrySkill:
                PlushMarrySkill();
                for (int i = 0; i < m_MarrySkillItemList.Count; ++i)
                {
                    if (m_MarrySkillItemList[i] == null)
                        continue;
                    if (m_MarrySkillItemList[i].m_Skill != null && m_MarrySkillItemList[i].m_Skill.skill_secial_id == info.skill_secial_id)
                    {
                        m_MarrySkillItemList[i].PlayEffect();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// The event's content is ignored; all four equip icons are rebuilt from SkillManager.
    /// </summary>
    void OnSkillEquip(ClientEvent eve)
    {
        PlushSkillEquipList();
    }
}
