/*
 * Runs the character-creation panel: the player picks a role, sex, camp, outfit and hair colour,
 * sees a 3D preview model, types or randomises a name, and sends a create-role request. Awake
 * wires the NGUI widgets to click handlers, and OnShow resets the selection state and subscribes
 * to client events. Role and sex clicks go through SetClickRole or SetClickSex into
 * UpdateCharacterStates, which builds or reuses a PlayerEntity cached in m_EntityMap by role and
 * sex. A model may not be ready when it is chosen, so UpdateCharacterStates returns early and runs
 * again from OnLoadCharacterRes. Update steps the new model's entry animation, the previous
 * model's exit and a timed slide-in of the side panels, and OnEnterClicked sends the m_VPA, m_VPB
 * and m_VPC appearance words built here.
 */
using System;
using System.Collections.Generic;
using Common;
using GameFramework;
using FenteDex;
using T3Sheets;
using UnityEngine;

/// <summary>
/// @brief CCreatePlayer类
/// </summary>

public class CCreatePlayer : GameUIPanelBase
{
    /// <summary>
    /// Leaves no role selected, so the first role tab click always counts as a change in
    /// SetClickRole.
    /// </summary>
    private void InitVariables()
    {
        m_CurrentRole = ERole.NB_ROLES;
    }

    void Awake()
    {
        // Every lookup below is null-checked, so a prefab missing a child just leaves that feature
        // unwired.
        m_LeftWindow = ObjectCommon.GetChild(this.gameObject, "LeftAnchor/Window");
        if (null != m_LeftWindow)
        {
            // The tween is disabled and its end points are cached so that PlayUITween can snap the
            // panel to a known position before playing in either direction.
            m_LeftTween = m_LeftWindow.GetComponent<TweenPosition>();
            if (m_LeftTween != null)
            {
                m_LeftTween.enabled = false;
                m_LeftFromVec = m_LeftTween.from;
                m_LeftToVec = m_LeftTween.to;
            }

            // Role tabs are found as Btn0, Btn1, … and carry their index in data; OnClickRoleTab
            // maps that index to a role in SetClickRole.
            for (int i = 0; i < m_RoleTab.Length; i++)
            {
                ExUITab tab = ObjectCommon.GetChildExUITab(m_LeftWindow, "Btn" + i);
                if (tab == null)
                {
                    continue;
                }
                tab.data = i;
                tab.OnClickHandler = OnClickRoleTab;
                m_RoleTab[i] = tab;
            }

            m_RoleNameSp = ObjectCommon.GetChildUISprite(m_LeftWindow, "name");

            m_RoleAttriContentLabel = ObjectCommon.GetChildUILabel(m_LeftWindow, "info");
            GameObject starsGo = ObjectCommon.GetChild(m_LeftWindow, "star");
            if (starsGo != null)
            {
                // Star sprites s0 to s4 show the role's difficulty rating, which SetRoleInfo
                // fills.
                for (int i = 0; i < m_StarsSp.Length; i++)
                {
                    m_StarsSp[i] = ObjectCommon.GetChildUISprite(starsGo, "s" + i.ToString());
                }
            }
        }

        mWindowBottom = ObjectCommon.GetChild(this.gameObject, "RightAnchor/Window");
        if (null != mWindowBottom)
        {
            m_RightTween = mWindowBottom.GetComponent<TweenPosition>();
            if (m_RightTween != null)
            {
                m_RightTween.enabled = false;
                m_RightFromVec = m_RightTween.from;
                m_RightToVec = m_RightTween.to;
            }

            m_RandomNameBtn = ObjectCommon.GetChildUIButton(mWindowBottom, "Btn1");
            if (m_RandomNameBtn != null)
            {
                EventDelegate.Set(m_RandomNameBtn.onClick, OnRandomNameClicked);
            }
            m_NameInput = ObjectCommon.GetChildComponent<UIInput>(mWindowBottom, "Input/ss2");
            if (m_NameInput != null)
            {   
                if (m_NameInput != null)
                {
                    m_NameInput.keyboardType = UIInput.KeyboardType.Default;
                }
                m_NameInput.value = string.Empty;
            }
            m_EnterBtn = ObjectCommon.GetChildUIButton(mWindowBottom, "b1");
            if (m_EnterBtn != null)
            {
                EventDelegate.Set(m_EnterBtn.onClick, OnEnterClicked);
            }

            m_RoleAttriTitleLabel = ObjectCommon.GetChildUILabel(mWindowBottom, "title");
            m_RoleAttriPicSp = ObjectCommon.GetChildUISprite(mWindowBottom, "img2");

            // Four outfit colour tabs, each with a swatch sprite s1 that UpdateCharacterStates
            // tints with the configured asset colour; the tab index picks the entry in
            // m_CurClothCfgList.
            for (int i = 0; i < 4; i++)
            {
                ExUITab tab = ObjectCommon.GetChildExUITab(mWindowBottom, "color/Btn" + i);
                if (tab != null)
                {
                    tab.data = i;
                    tab.OnClickHandler = OnClickClothTab;
                    m_ClothTabs[i] = tab;
                    m_RoleClothSps[i] = ObjectCommon.GetChildUISprite(tab.gameObject, "s1");
                }
            }

            // Same layout for hair colours; the index picks the entry in m_CurHairCfgList.
            for (int i = 0; i < 4; i++)
            {
                ExUITab tab = ObjectCommon.GetChildExUITab(mWindowBottom, "haircolor/Btn" + i);
                if (tab != null)
                {
                    tab.data = i;
                    tab.OnClickHandler = OnClickHairTab;
                    m_HairTabs[i] = tab;
                    m_RoleHairSps[i] = ObjectCommon.GetChildUISprite(tab.gameObject, "s1");
                }
            }

            m_OptionDifLabel = ObjectCommon.GetChildUILabel(mWindowBottom, "title2");

            // Sex tabs carry 0 or 1 in data, the same value used as the sex column of m_EntityMap.
            for (int i = 0; i < m_SexTab.Length; i++)
            {
                ExUITab tab = ObjectCommon.GetChildExUITab(mWindowBottom, "sex" + i);
                if (tab == null)
                {
                    continue;
                }
                tab.data = i;
                tab.OnClickHandler = OnClickSexTab;
                m_SexTab[i] = tab;
            }

            m_BackBtn = ObjectCommon.GetChildUIButton(mWindowBottom, "b2");
            if (m_BackBtn != null)
            {
                EventDelegate.Set(m_BackBtn.onClick, OnBackClicked);
            }
        }

        // Camp tabs fill slots 1 to 3 of m_CampTabs so the slot index equals the ESSCampType
        // value; slot 0 stays empty. Each tab's x position is stored so OnClickCampBtn can move
        // the arrow under the chosen camp.
        m_CampSelect = ObjectCommon.GetChild(mWindowBottom, "zyselect");
        if (m_CampSelect != null)
        {
            m_CampTabs[1] = ObjectCommon.GetChildExUITab(m_CampSelect, "zh");
            if (m_CampTabs[1] != null)
            {
                m_CampTabs[1].data = 1;
                m_CampTabs[1].OnClickHandler = OnClickCampBtn;
                m_CampBtnsPosX[1] = m_CampTabs[1].transform.localPosition.x;
            }

            m_CampTabs[2] = ObjectCommon.GetChildExUITab(m_CampSelect, "xy");
            if (m_CampTabs[2] != null)
            {
                m_CampTabs[2].data = 2;
                m_CampTabs[2].OnClickHandler = OnClickCampBtn;
                m_CampBtnsPosX[2] = m_CampTabs[2].transform.localPosition.x;
            }

            m_CampTabs[3] = ObjectCommon.GetChildExUITab(m_CampSelect, "tm");
            if (m_CampTabs[3] != null)
            {
                m_CampTabs[3].data = 3;
                m_CampTabs[3].OnClickHandler = OnClickCampBtn;
                m_CampBtnsPosX[3] = m_CampTabs[3].transform.localPosition.x;
            }

            m_CampDescribeLabel = ObjectCommon.GetChildUILabel(m_CampSelect, "l1");
            m_ArrawGo = ObjectCommon.GetChild(m_CampSelect, "arrow");
        }
        // Dragging on the centre collider turns the preview model through OnDrag, but only once
        // its entry animation has finished.
        GameObject go = ObjectCommon.GetChild(this.gameObject, "CenterAnchor/RotateCollider");
        if (null != go)
        {
            UIEventListener listener = go.GetComponent<UIEventListener>();
            if (null == listener)
            {
                listener = go.AddComponent<UIEventListener>();
            }
            listener.onDrag = OnDrag;
        }
        InitVariables();
    }

    /// <summary>
    /// The order runs the current model's animation step first, so a UI tween timer started there
    /// is counted in the same frame, and then hides a previous model whose exit animation has
    /// ended.
    /// </summary>
    void Update()
    {
        CurPlayerAnimation();
        PlayUITween();
        PrePlayerAnimation();
    }

    /// <summary>
    /// Resets state before subscribing and before marking the default role and sex tabs pressed.
    /// </summary>
    public override void OnShow(System.Object showParam = null)
    {
        OnShowInitData();
        SetEventListen(true);
        if (m_RoleTab != null)
        {
            // The default role index comes from client settings and is range-checked against the
            // tab array before use.
            if (m_RoleTab != null && m_RoleTab.Length > xyjClient.Setting.DefSelCreateRoleIndex && m_RoleTab[xyjClient.Setting.DefSelCreateRoleIndex] != null)
            {
                m_RoleTab[xyjClient.Setting.DefSelCreateRoleIndex].pressed = true;
            }
        }
        if (m_SexTab != null)
        {
            if (m_SexTab != null && m_SexTab.Length > m_CurSelSex && m_SexTab[m_CurSelSex] != null)
            {
                m_SexTab[m_CurSelSex].pressed = true;
            }
        }

        if (m_CampTabs != null)
        {
            // Slot 0 has no camp tab; each other tab's label is looked up in the string table
            // under the ESSCampType name for its index.
            for (int i = 0; i < m_CampTabs.Length; i++)
            {
                if (m_CampTabs[i] == null || i == 0 || m_CampTabs[i].richLabel == null)
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(m_CampTabs[i].richLabel.text))
                {
                    m_CampTabs[i].richLabel.text = string.Empty;
                }
                m_CampTabs[i].richLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(((ESSCampType)i).ToString());
            }
        }
    }

    /// <summary>
    /// Marks the tab for the given camp as pressed; returns false when the ID is outside the array
    /// or that slot has no tab, for example ID 0.
    /// </summary>
    private bool SetSelCampID(uint unCampID)
    {
        if ((m_CampTabs != null) && (unCampID < m_CampTabs.Length) && (m_CampTabs[unCampID] != null))
        {
            m_CampTabs[unCampID].pressed = true;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Uses the camp suggested by LoginManager; a result of 0 is replaced by a random camp, since
    /// the integer Random.Range excludes its upper bound and so yields 1, 2 or 3.
    /// </summary>
    private uint GetSelCampID()
    {
        UInt32 CampID = Singleton<LoginManager>.GetInstance().BestCampFromSer();
        if (CampID == 0)
        {
            CampID = (UInt32)UnityEngine.Random.Range(1, 4);
        }
        // Clamps any other server value into the three real camps, for example 7 becomes 3.
        if (CampID < 1)
        {
            CampID = 1;
        }
        else if (CampID > 3)
        {
            CampID = 3;
        }
        return CampID;
    }

    /// <summary>
    /// Sex value 2 sits outside the 0 and 1 columns of m_EntityMap, so guards such as m_PreSex &lt;
    /// 2 treat it as no sex chosen yet.
    /// </summary>
    private void OnShowInitData()
    {
        m_CurrentRole = ERole.NB_ROLES;
        m_CurCampType = ESSCampType.ZongHeng;
        m_PreSex = 2;
        m_CurrentSex = 2;

        m_CurSelSex = 0;
        CreatePlayerManager.Instance.m_IsInCreatePlayerUI = true;
        mSlippageEnable = false;
        m_PreIndex = -1;
        m_CurRoleConfig = null;
        UInt32 CampID = GetSelCampID();
        bool Success = SetSelCampID(CampID);
        m_IsPlayUITween = false;
        m_IsOnShow = true;
        m_IsPlayCurPlayerAni = false;
        m_IsPlayPrePlayerAni = false;
        // Plays the side panels forward at once; the Update overload of PlayUITween plays them
        // forward again after the first model's show animation.
        PlayUITween(false, false);
    }

    /// <summary>
    /// Clears the preview: removes all cached entities, turns the audio listener off, resets the
    /// role selection and tells CreatePlayerManager the panel is no longer active.
    /// </summary>
    public override void OnClose()
    {
        if (m_EntityMap != null)
        {
            for (int i = 0; i < m_EntityMap.GetLength(0); ++i)//行
            {
                for (int j = 0; j < m_EntityMap.GetLength(1); ++j)//列
                {
                    PlayerEntity entity = m_EntityMap[i, j];
                    if (entity != null)
                    {
                        if (entity.GetInstance() == null || entity.GetInstance().InstanceObject == null)
                        {
                            entity.OnRemoveOldEntity();
                        }
                    }
                }
            }
        }
        mSlippageEnable = false;
        if (m_PlayerTran != null)
        {
            // Puts a kept model transform back to the 90-degree yaw before the entities are
            // removed.
            m_PlayerTran.localRotation = Quaternion.Euler(0f, 90f, 0f);
        }
        m_IsPlayStartAnimation = false;
        RemoveEntity();
        NGUITools.SetAudioListener(null);
        m_CurrentRole = ERole.NB_ROLES;
        m_CurIndex = -1;
        m_CurRoleConfig = null;
        CreatePlayerManager.Instance.DestoryPlayerEntity();
        CreatePlayerManager.Instance.m_IsInCreatePlayerUI = false;
    }

    /// <summary>
    /// Unsubscribes from events and drops every widget and entity reference so the panel can be
    /// destroyed.
    /// </summary>
    public override void OnRemove()
    {
        RemoveEntity();
        SetEventListen(false);
        mWindowBottom = null;
        m_LeftWindow = null;
        m_NameInput = null;
        m_RandomNameBtn = null;
        m_EnterBtn = null;
        m_BackBtn = null;
        m_PlayerTran = null;

        m_RoleNameSp = null;
        if (m_RoleTab != null)
        {
            Array.Clear(m_RoleTab, 0, m_RoleTab.Length);
            m_RoleTab = null;
        }

        if (m_StarsSp != null)
        {
            Array.Clear(m_StarsSp, 0, m_StarsSp.Length);
            m_StarsSp = null;
        }
        if (m_RoleClothSps != null)
        {
            Array.Clear(m_RoleClothSps, 0, m_RoleClothSps.Length);
            m_RoleClothSps = null;
        }

        m_RoleAttriTitleLabel = null;
        m_RoleAttriContentLabel = null;
        m_RoleAttriPicSp = null;
        m_CampSelect = null;
        m_Player = null;
        m_ArrawGo = null;
        m_OptionDifLabel = null;

        if (m_ColorTabs != null)
        {
            m_ColorTabs.Clear();
            m_ColorTabs = null;
        }

        if (m_CampTabs != null)
        {
            Array.Clear(m_CampTabs, 0, m_CampTabs.Length);
            m_CampTabs = null;
        }
        if (m_ClothTabs != null)
        {
            Array.Clear(m_ClothTabs, 0, m_ClothTabs.Length);
            m_ClothTabs = null;
        }
    }

    /// <summary>
    /// The mEveListen guard makes repeated calls with the same value do nothing, so handlers are
    /// never registered twice.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFillRoleName, ImpulseFillRoleName);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GECreateRoleSuccess, OnCreateRoleSuccess);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GECreatePlayerBtnEnableChange, OnCreatePlayerBtnEnableChange);
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFillRoleName, ImpulseFillRoleName);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GECreateRoleSuccess, OnCreateRoleSuccess);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GECreatePlayerBtnEnableChange, OnCreatePlayerBtnEnableChange);
        }
        mEveListen = bListen;
    }

    /// <summary>
    /// Shows the role-name sprite for the selected tab; an index outside m_RoleSelNames leaves the
    /// sprite unchanged.
    /// </summary>
    private void SetRoleTabLabelFont()
    {
        if (m_RoleNameSp == null || m_RoleSelNames == null)
        {
            return;
        }
        if (m_CurIndex < 0 || m_CurIndex >= m_RoleSelNames.Length)
        {
            return;
        }
        m_RoleNameSp.spriteName = m_RoleSelNames[m_CurIndex];
        m_RoleNameSp.MakePixelPerfect();
    }

    /// <summary>
    /// Fills the introduction text, difficulty stars and picture for m_CurrentRole from
    /// CreatePlayerManager's role info.
    /// </summary>
    private void SetRoleInfo()
    {
        CreateRoleInfo roleInfo = CreatePlayerManager.Instance.GetRoleInfoById((int)m_CurrentRole);
        if (m_RoleAttriTitleLabel != null)
        {
            // The [b] tags are NGUI bold markup around the title.
            m_RoleAttriTitleLabel.text = string.Format("[b]{0}[/b]", roleInfo.m_RoleIntroduceTitle);
        }
        if (m_RoleAttriContentLabel != null)
        {
            m_RoleAttriContentLabel.text = roleInfo.m_RoleIntroduceInfo;
        }

        if (m_OptionDifLabel  != null)
        {
            m_OptionDifLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("OptionDif");
        }

        for (int i = 0; i < m_StarsSp.Length; i++)
        {
            if (m_StarsSp[i] == null)
            {
                continue;
            }
            // Stars below m_UseDif get the x_1 sprite and the rest x_2; with m_UseDif 3, stars 0
            // to 2 use x_1 and stars 3 and 4 use x_2.
            if (i < roleInfo.m_UseDif)
            {
                m_StarsSp[i].spriteName = "x_1";
            }
            else
            {
                m_StarsSp[i].spriteName = "x_2";
            }
        }
        if (m_RoleAttriPicSp != null)
        {
            m_RoleAttriPicSp.spriteName = roleInfo.m_RolePicName;
        }
    }

    /// <summary>
    /// Applies the hair colour at the clicked tab index to the current model by rewriting the hair
    /// fields of m_VPC.
    /// </summary>
    private void OnClickHairTab(ExUIWidget sender)
    {
        if (sender == null || m_Player == null)
        {
            return;
        }
        int index = sender.data;
        if (m_CurHairCfgList == null || index >= m_CurHairCfgList.Count)
        {
            return;
        }
        ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(m_CurHairCfgList[index].m_SheetName);
        if (itemSheet == null || itemSheet.sheetID == null)
        {
            return;
        }
        PlayerSpawn spawn = m_Player.EntitySpawn as PlayerSpawn;
        if (spawn == null)
        {
            return;
        }
        VisualPropertyInfo vpi = m_Player.GetVpInfo();
        if (vpi == null)
        {
            return;
        }
        int hair = (int)VisualSlotManager.Instance.GetSlotIdBySheet(itemSheet);
        // The slot ID is shifted left one bit and the low bit is set for fashion items; slot 5 as
        // a fashion item gives (5 << 1) | 1 = 11.
        hair = (hair << 1) | (Common.ItemTypeSupport.isFashion(itemSheet.m_ItemType) ? 1 : 0);
        m_VPC.Hair = (UInt16)hair;
        m_VPC.HairStyleID      = (UInt16)m_CurHairCfgList[index].GetAssetStyleID(m_CurrentRole);
        // Registering OnLoadCharacterRes before the update makes UpdateCharacterStates run again
        // once the changed look has loaded.
        spawn.RegisterLoadCompleteEvent(OnLoadCharacterRes);
        vpi.UpdateVPC(m_Player, m_VPC.VProperty64, 0);
    }
    /// <summary>
    /// Applies the outfit at the clicked tab index to the current model, starting from its current
    /// VPA so other VPA fields such as the weapon are kept.
    /// </summary>
    private void OnClickClothTab(ExUIWidget sender)
    {
        if (sender == null || m_Player  == null)
        {
            return;
        }
        int index = sender.data;
        if (m_CurClothCfgList == null || index >= m_CurClothCfgList.Count)
        {
            return;
        }
        ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(m_CurClothCfgList[index].m_SheetName);
        if (itemSheet == null || itemSheet.sheetID == null)
        {
            return;
        }
        PlayerSpawn spawn = m_Player.EntitySpawn as PlayerSpawn;
        if (spawn == null)
        {
            return;
        }
        VisualPropertyInfo vpi = m_Player.GetVpInfo();
        if (vpi == null)
        {
            return;
        }
        m_VPA = vpi.CurVPA;
        int clothe = (int)VisualSlotManager.Instance.GetSlotIdBySheet(itemSheet);
        clothe = (clothe << 1) | (Common.ItemTypeSupport.isFashion(itemSheet.m_ItemType) ? 1 : 0);
        m_VPA.Clothe = (ushort)clothe;
        m_VPA.ClotheStyleId = m_CurClothCfgList[index].GetAssetStyleID(m_CurrentRole);
        // The new and the previous VPA words are both passed; m_CurClothe records the item sheet
        // ID that OnEnterClicked sends.
        vpi.UpdateVPA(m_Player, m_VPA.VProperty64, vpi.CurVPA.VProperty64);

        m_CurClothe = itemSheet.sheetID.ID;
    }

    /// <summary>
    /// Stores the chosen camp, shows its description, moves the arrow to that tab's stored x
    /// position and enlarges that tab's label.
    /// </summary>
    private void OnClickCampBtn(ExUIWidget sender)
    {
        if (sender == null)
        {
            return;
        }
        m_CurCampType = (ESSCampType)sender.data;
        if (m_CampDescribeLabel != null)
        {
            switch (m_CurCampType)
            {
                case ESSCampType.TianMing:
                    {
                        m_CampDescribeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("tmDescribe");
                    }
                    break;
                case ESSCampType.XiaoYao:
                    {
                        m_CampDescribeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("xyDescribe");
                    }
                    break;
                case ESSCampType.ZongHeng:
                    {
                        m_CampDescribeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("zhDescribe");
                    }
                    break;
            }
        }

        if (m_ArrawGo != null && m_CampBtnsPosX != null && ((int)m_CurCampType) < m_CampBtnsPosX.Length)
        {
            m_ArrawGo.transform.localPosition = new Vector3(m_CampBtnsPosX[(int)m_CurCampType], m_ArrawGo.transform.localPosition.y);
        }

        for (int i = 0; i < m_CampTabs.Length; i++)
        {
            if (m_CampTabs[i] == null || m_CampTabs[i].label == null)
            {
                continue;
            }
            // The chosen camp's label uses 36 and the others 33, from m_SelectFontSize and
            // m_NormalFontSize.
            if (i == (int)m_CurCampType)
            {
                m_CampTabs[i].label.fontSize = m_SelectFontSize;
            }
            else
            {
                m_CampTabs[i].label.fontSize = m_NormalFontSize;
            }
        }
    }

    /// <summary>
    /// m_PreIndex keeps the tab index that was current before this click.
    /// </summary>
    private void OnClickRoleTab(ExUIWidget sender)
    {
        if (sender == null)
        {
            return;
        }

        if (m_PreIndex != m_CurIndex)
        {
            m_PreIndex = m_CurIndex;
        }

        m_CurIndex = sender.data;
        SetClickRole();
    }

    private void OnClickSexTab(ExUIWidget sender)
    {
        if (sender == null)
        {
            return;
        }
        SetClickSex(sender.data);
    }

    /// <summary>
    /// Switches the preview to the role for m_CurIndex, handling a previous model that is still
    /// playing its exit or a current model that has not finished loading.
    /// </summary>
    private void SetClickRole()
    {
        // If the old model is still in its exit animation, it is hidden at once so two exits never
        // overlap.
        if (m_IsPlayPrePlayerAni)
        {   
            if (m_PreRole != ERole.NB_ROLES && m_PreSex >= 0 && m_PreSex < 2)
            {
                PlayerEntity playerEntity = m_EntityMap[(int)m_PreRole, (int)m_PreSex];
                QuietPlayer(playerEntity);
            }
        }
        else
        {
            // If the model chosen last has not finished loading, the current role and sex are
            // rolled back, so the model that never appeared is not treated as the previous one.
            if (m_Player != null && m_Player.EntitySpawn != null && m_Player.EntitySpawn.Status != SpawnData.SpawnStatus.READY)
            {
                m_CurrentRole = m_PreRole;
                m_CurrentSex = m_PreSex;
            }
        }
        m_PreRole = m_CurrentRole;
        // Tab indices 0 to 5 map to roles; any other index gives NB_ROLES.
        switch (m_CurIndex)
        {
            case 0:
                m_CurrentRole = ERole.LingYun;
                break;
            case 1:
                m_CurrentRole = ERole.TianMen;
                break;
            case 2:
                m_CurrentRole = ERole.BaiCao;
                break;
            case 3:
                m_CurrentRole = ERole.MiaoYin;
                break;
            case 4:
                m_CurrentRole = ERole.DianCang;
                break;
            case 5:
                m_CurrentRole = ERole.QiXia;
                break;
            default:
                 m_CurrentRole = ERole.NB_ROLES;
                break;
        }
        // Clicking the role already shown does nothing more.
        if (m_PreRole == m_CurrentRole)
        {
            return;
        }

        // Runs the role config, sex tabs, model, text, name sprite and random name in that order;
        // UpdateCharacterStates needs m_CurRoleConfig and the final sex set first.
        m_CurRoleConfig = CreatePlayerManager.Instance.GetRoleSexConf((int)m_CurrentRole);
        SetSexSelectActive();

        m_IsPlayStartAnimation = false;
        UpdateCharacterStates((int)m_CurrentRole, m_CurrentSex);
        SetRoleInfo();
        SetRoleTabLabelFont();
        OnRandomNameClicked();
    }

    /// <summary>
    /// Shows the sex tabs only when the role config allows both sexes (m_Sex of 2) and then uses
    /// the player's chosen sex; otherwise it hides them and forces the role's fixed sex. With no
    /// config the tabs are hidden and the sex is left unchanged.
    /// </summary>
    private void SetSexSelectActive()
    {
        m_PreSex = m_CurrentSex;
        bool active = false;
        if (m_CurRoleConfig != null)
        {
            if (m_CurRoleConfig.m_Sex == 2)
            {
                active = true;
            }
            else
            {
                m_CurrentSex = m_CurRoleConfig.m_Sex;
            }
        }
        for (int i = 0; i < m_SexTab.Length; i++)
        {
            if (m_SexTab[i] == null || m_SexTab[i].gameObject.activeSelf == active)
            {
                continue;
            }
            m_SexTab[i].gameObject.SetActive(active);
        }
        if (active)
        {
            m_CurrentSex = m_CurSelSex;
        }
    }

    /// <summary>
    /// Switches the preview to the other sex of the current role.
    /// </summary>
    private void SetClickSex(int index)
    {
        if (m_IsPlayPrePlayerAni && m_PreRole != ERole.NB_ROLES && m_PreSex >= 0 && m_PreSex < 2)
        {
            PlayerEntity playerEntity = m_EntityMap[(int)m_PreRole, (int)m_PreSex];
            QuietPlayer(playerEntity);
        }
        // The choice is stored before the early returns, so SetSexSelectActive can restore it when
        // a later role allows both sexes.
        m_CurSelSex = index;
        if (m_CurrentSex == index)
        {
            return;
        }
        if (m_CurRoleConfig == null)
        {
            return;
        }

        // While the current model is still loading, m_PreSex and m_PreRole keep pointing at the
        // last model shown, not the one that never appeared.
        if (m_Player != null && m_Player.EntitySpawn != null && m_Player.EntitySpawn.Status != SpawnData.SpawnStatus.READY)
        {
        }
        else
        {
            m_PreSex = m_CurrentSex;
            m_PreRole = m_CurrentRole;
        }
        
        m_CurrentSex = index;
        m_IsPlayStartAnimation = false;
        UpdateCharacterStates((int)m_CurrentRole, m_CurrentSex);
        OnRandomNameClicked();
    }

    /// <summary>
    /// With isRight true, the panels are put at their to positions and played in reverse to slide
    /// out; when the left tween finishes it calls TweenFinish after a back click or
    /// SuccessTweenFinish after a successful create. With false, they are put at their from
    /// positions and played forward.
    /// </summary>
    private void PlayUITween(bool isRight, bool isSuccess = false)
    {
        Vector3 rightVec = isRight ? m_RightToVec : m_RightFromVec;
        Vector3 leftVec = isRight ? m_LeftToVec : m_LeftFromVec;
        if (m_LeftTween != null)
        {
            m_LeftTween.transform.localPosition = leftVec;
            if (isRight)
            {
                if (!isSuccess)
                {
                    // EventDelegate.Set replaces any handler already on onFinished; the returned
                    // delegate is kept so the finish handler can remove itself.
                    m_EventDelegate = EventDelegate.Set(m_LeftTween.onFinished, TweenFinish);
                }
                else
                {
                    m_SuccessEventDelegate = EventDelegate.Set(m_LeftTween.onFinished, SuccessTweenFinish);
                }
                m_LeftTween.PlayReverse();                
            }
            else
            {
                m_LeftTween.PlayForward();
            }
        }
        if (m_RightTween != null)
        {
            m_RightTween.transform.localPosition = rightVec;
            if (isRight)
            {
                m_RightTween.PlayReverse();
            }
            else
            {
                m_RightTween.PlayForward();
            }
        }
    }

    /// <summary>
    /// Runs after the back slide-out: returns to the previous scene and clears m_PreRole so the
    /// next show starts with no previous model.
    /// </summary>
    private void TweenFinish()
    {
        CreatePlayerManager.Instance.BackToScene();
        m_PreRole = ERole.NB_ROLES;
        if (m_LeftTween != null)
        {
            m_LeftTween.RemoveOnFinished(m_EventDelegate);
        }
    }

    /// <summary>
    /// Fills the name box with a random name; calls within half a second of the last one are
    /// ignored, and the mLastTime != 0 check lets the very first call through.
    /// </summary>
    private void OnRandomNameClicked()
    {   
        if (m_NameInput == null)
        {
            return;
        }
        float currentTime = Time.time;
        if (currentTime - mLastTime < 0.5f && mLastTime != 0)
            return;

        mLastTime = currentTime;
        m_NameInput.isSelected = false;
        // The flag passed in tells whether the chosen sex matches GameClient.mRolesex.
        string str = Singleton<GameClient>.GetInstance().getRandomName(m_CurrentSex == GameClient.GetInstance().mRolesex);
        if (!string.IsNullOrEmpty(str))
        {
            m_NameInput.value = str;
        }
        else
        {
            // With no name ready, asks GameStateManager for count names for this sex, one if
            // settings give no count; ImpulseFillRoleName fills the box when GEFillRoleName is
            // raised.
            int count = xyjClient.Setting.RandomRoleName  != null ? xyjClient.Setting.RandomRoleName.RandomRoleNameCount : 1;
            Singleton<GameStateManager>.GetInstance().GetRandomRoleName(m_CurrentSex, count);
        }
    }

    /// <summary>
    /// Checks the name and sends the create request with the chosen sex, role, outfit, camp and the
    /// three appearance words.
    /// </summary>
    private void OnEnterClicked()
    {   
        if (m_NameInput == null)
        {
            return;
        }
        string name = m_NameInput.value;

        if (string.IsNullOrEmpty(name))
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage((-21202).ToString());// 姓名输入违规
            return;
        }

        // When the box holds this fixed string, the box shows the bundle identifier and the
        // GetADID value instead and no request is sent.
        if (name.Equals("*#8451#*"))
        {
            m_NameInput.value = string.Format("{0}:{1}", PlatformSysInfo.GetBundleIdentifier(), xyjClient.GetInstance().GetADID());
            return;
        }
        // The button is disabled until a GECreatePlayerBtnEnableChange event or SuccessTweenFinish
        // enables it again, so repeated clicks cannot send duplicate requests.
        SetCreatePlayerBtnIsEnable(false);
        CreatePlayerManager.Instance.SendCreateRole(m_CurrentSex, (int)m_CurrentRole, name, m_CurClothe,  m_CurCampType, m_VPA, m_VPB, m_VPC);   
    }

    private void OnBackClicked()
    {
        PlayUITween(true);
    }

    /// <summary>
    /// A created role slides the panels out, and SuccessTweenFinish then moves on.
    /// </summary>
    private void OnCreateRoleSuccess(ClientEvent eve)
    {
        PlayUITween(true, true);
    }

    private void OnCreatePlayerBtnEnableChange(ClientEvent eve)
    {
        // The event's first parameter is read as the enabled flag; an event with no parameters
        // changes nothing.
        if (eve == null || eve.GetParametersCout() == 0)
        {
            return;
        }
        bool isEnabel = false;
        eve.GetParameterBool(ref isEnabel, 0);
        SetCreatePlayerBtnIsEnable(isEnabel);
    }

    private void SetCreatePlayerBtnIsEnable(bool isEnabel)
    {
        if (m_EnterBtn == null)
        {
            return;
        }
        m_EnterBtn.isEnabled = isEnabel;
    }

    /// <summary>
    /// Removes its own finish handler, loads the character-select scene and enables the create
    /// button again.
    /// </summary>
    private void SuccessTweenFinish()
    {
        if (m_LeftTween != null)
        {
            m_LeftTween.RemoveOnFinished(m_SuccessEventDelegate);
        }
        CreatePlayerManager.Instance.LoadCharSelSceneFinish();

        SetCreatePlayerBtnIsEnable(true);
    }
    #region total Animation
    /// <summary>
    /// Shows a preview model and places it: with the create scene enabled, at the world position,
    /// rotation and size from login settings; otherwise at its parent's origin on the UI layer.
    /// </summary>
    private void ActivePlayer(PlayerEntity player)
    {
        if (player == null || player.GetInstance() == null || player.GetInstance().InstanceObject == null)
        {
            return;
        }
        GameObject obj = player.GetInstance().InstanceObject;
        if (obj == null)
        {
            return;
        }
        obj.SetActive(true);
        player.SwitchAllStaticFxs(true);
        if (xyjClient.mLoginSceneSetting != null && xyjClient.mLoginSceneSetting.CreateScene != null && xyjClient.mLoginSceneSetting.CreateScene.SceneEnable)
        {
            Vector3 playerPos = new Vector3(xyjClient.mLoginSceneSetting.CreateScene.PlayerPosX, xyjClient.mLoginSceneSetting.CreateScene.PlayerPosY, xyjClient.mLoginSceneSetting.CreateScene.PlayerPosZ);
            player.SetPosition(playerPos);
            obj.transform.position = playerPos;
            obj.transform.rotation = Quaternion.Euler(xyjClient.mLoginSceneSetting.CreateScene.PlayerRotX, xyjClient.mLoginSceneSetting.CreateScene.PlayerRotY, xyjClient.mLoginSceneSetting.CreateScene.PlayerRotZ);
            player.SetWantRotation(obj.transform.rotation);
            CreatePlayerManager.Instance.SetPlayerSize(obj.transform, (int)m_CurrentRole, xyjClient.mLoginSceneSetting.CreateScene.PlayerSizeList);
        }
        else
        {
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;
            obj.layer = NGUIExTools.mUILayer;
        }

        // Mouse handlers on the tracker are cleared so clicks on the preview do nothing.
        CharacterGameObjectTracker trakcer = obj.GetComponent<CharacterGameObjectTracker>();
        if (trakcer != null)
        {
            trakcer.MouseDBDown = null;
            trakcer.MouseDown = null;
        }
    }

    /// <summary>
    /// Hides a model and its static effects and ends the previous-model exit phase by clearing
    /// m_IsPlayPrePlayerAni.
    /// </summary>
    private void QuietPlayer(PlayerEntity player)
    {
        if (player == null || player.GetInstance() == null || player.GetInstance().InstanceObject == null)
        {
            return;
        }
        GameObject obj = player.GetInstance().InstanceObject;

        if (obj == null)
        {
            return;
        }
        player.SwitchAllStaticFxs(false);
        obj.SetActive(false);
        CharacterGameObjectTracker trakcer = obj.GetComponent<CharacterGameObjectTracker>();
        if (trakcer != null)
        {
            trakcer.MouseDBDown = null;
            trakcer.MouseDown = null;
        }
        m_IsPlayPrePlayerAni = false;
    }

    /// <summary>
    /// Sets up the model for the given role and sex, shows it, loads its outfit and hair options
    /// and starts the jumpout animation on it and the jumpin exit on the previous model. It returns
    /// early while the spawn is not ready; OnLoadCharacterRes calls it again once loading
    /// completes.
    /// </summary>
    private void UpdateCharacterStates(int role, int sex)
    {
        if (m_CurRoleConfig == null)
        {
            return;
        }
        m_Player = GetPlayer(role, sex);
        if (m_Player == null || m_Player.EntitySpawn == null)
        {
            return;
        }
        if (m_Player.EntitySpawn.Status != SpawnData.SpawnStatus.READY)
        {
            return;
        }
        // A ready spawn without a game object is turned into one here: the load callback is
        // dropped first so it does not call back again for this spawn, then the model gets the
        // user layer, a shadow and the user shader and textures.
        if (m_Player.GetInstance() == null || m_Player.GetInstance().InstanceObject == null )
        {
            if (m_Player.EntitySpawn.Status == SpawnData.SpawnStatus.READY)
            {
                m_Player.EntitySpawn.UnRegisterLoadCompleteEvent(OnLoadCharacterRes);
                m_Player.OnCharacterCreated();
                if (m_Player.GetInstance() == null || m_Player.GetInstance().InstanceObject == null)
                {
                    return;
                }

                m_Player.GetInstance().InstanceObject.layer = UserController.UserLayer;
                CreatePlayerManager.Instance.OpenShadowTransform(m_Player.GetInstance().GetTransform());
                UserEntity.SetLayerRecursive(m_Player.GetInstance().GetTransform(), UserController.UserLayer);
                if (m_Player.GetInstance() != null)
                {
                    m_Player.GetInstance().SetMaterialShader(UserController.UserShader);
                    m_Player.GetInstance().SetMaterialTexture("_XRayTex", UserController.XRayTex);
                    m_Player.GetInstance().SetMaterialTexture("_SideLightTex", UserController.LightTex);
                    m_Player.GetInstance().SetMaterialTexture("_ReflectCubeMap", UserController.ReflectionCube);
                }                
            }
        }
        ActivePlayer(m_Player);
        RoleHeadIconInfo headCfg = CreatePlayerManager.Instance.GetRoleHeadCfg(m_CurrentSex, (int)m_CurrentRole);
        if (headCfg != null)
        {
            m_CurClothCfgList = headCfg.m_ClothCfgList;
            m_CurHairCfgList = headCfg.m_HairCfgList;
            // Swatch colours are set only for indices present in both the config list and the four
            // sprites.
            if (m_RoleClothSps != null && m_CurClothCfgList != null)
            {
                for (int i = 0; i < m_CurClothCfgList.Count; i++)
                {
                    if (i >= m_RoleClothSps.Length)
                    {
                        break;
                    }
                    if (m_RoleClothSps[i] == null)
                    {
                        continue;
                    }
                    m_RoleClothSps[i].color = m_CurClothCfgList[i].m_AssetColor;
                }
            }
            // Pressing the first outfit tab marks the default outfit as selected.
            if (m_ClothTabs != null && m_ClothTabs.Length > 0 && m_ClothTabs[0] != null)
            {
                m_ClothTabs[0].pressed = true;
            }

           
            if (m_Player.GetInstance() != null)
            {
                m_PlayerTran = m_Player.GetInstance().GetTransform();
                // Drag rotation stays off until CurPlayerAnimation puts the model into its stand
                // pose.
                mSlippageEnable = false;
            }
        }
        m_Player.SetAnimation(TAnimStateStateId.jumpout, WrapMode.Default);
        m_IsPlayCurPlayerAni = true;
        // The jumpout length starts the timer that the Update overload of PlayUITween uses to
        // slide the panels in.
        m_AnimationLength = m_Player.GetCurAnimationLength();
        // With no valid previous model, as on the first selection after OnShow, no exit animation
        // is played.
        if (m_PreRole == ERole.NB_ROLES || m_PreSex < 0 || m_PreSex >= 2)
        {
            return;
        }
        PlayerEntity preplayer = m_EntityMap[(int)m_PreRole, (int)m_PreSex];
        if (preplayer != null)
        {
            preplayer.SetAnimation(TAnimStateStateId.jumpin, WrapMode.Default);
            preplayer.RemoveAllAttachedFX();
            m_IsPlayPrePlayerAni = true;
        }
    }

    /// <summary>
    /// Builds a new preview entity for a role and sex, stores it in m_EntityMap and sets its
    /// starting outfit, hair and weapon from the first entries of the head config. The entity is
    /// stored before the spawn and config checks, so GetPlayer later returns it even when this
    /// method returns null.
    /// </summary>
    private PlayerEntity CreateNewPlayerEntity(ERole role, ESex sex)
    {
        if ((int)role >= (int)ERole.MAX_NB)
        {
            return null;
        }
        CharacterSheet characterSheet = ClientCommon.GetSheetByRole(role);
        if (characterSheet != null)
        {
            PlayerEntity player = new PlayerEntity();
            player.LoadLight = false;
            player.BuildEntity((Byte)EEntitySrcType.EST_MAIN_AVATA, characterSheet);
            player.SetMode(MBEHAV.EMode.NORMAL);
            m_EntityMap[(int)role, (int)sex] = player;

            string weaponName = string.Empty;
            
            if ((int)sex == 0)
            {
                weaponName = characterSheet.mMaleWeaponName;
            }
            else
            {
                weaponName = characterSheet.mFemaleWeaponName;
            }
            ItemSheet weaponSheet = SheetManager.GetInstance().GetItemSheet(weaponName);
            
            VisualPropertyInfo vpi = player.GetVpInfo();
            PlayerSpawn spawn = player.EntitySpawn as PlayerSpawn;
            if (spawn == null)
            {
                return null;
            }
            m_VPA = new VisualPropertyInfo.UnionVPA();
            m_VPA.VProperty64 = 0;
            RoleHeadIconInfo headCfg = CreatePlayerManager.Instance.GetRoleHeadCfg((int)sex, (int)role);
            if (headCfg == null)
            {
                return null;
            }
            List<AssetConf> clotheCfgList = headCfg.m_ClothCfgList;
            if (clotheCfgList != null && clotheCfgList.Count > 0)
            {
                AssetConf clotheCfg = clotheCfgList[0];
                ItemSheet itemSheet = SheetManager.Instance.GetItemSheet(clotheCfg.m_SheetName);
                if (itemSheet != null)
                {
                    int clothe = (int)VisualSlotManager.Instance.GetSlotIdBySheet(itemSheet);
                    // Here the low bit is 0 when the item attaches to the chest slot and 1
                    // otherwise; slot 4 on the chest gives 8.
                    clothe = (clothe << 1) | (itemSheet.mAttachment == SLOTTYPE.EVisualSlot.CHEST_SLOT ? 0 : 1); 
                    m_VPA.Clothe = (UInt16)clothe;
                    m_VPA.ClotheStyleId = clotheCfg.GetAssetStyleID(m_CurrentRole);
                    m_CurClothe = itemSheet.sheetID.ID;
                }
            }
            // Field m_VPB holds the role and m_VPC the sex and hair; all three words are kept in
            // fields that the outfit and hair handlers change and OnEnterClicked sends.
            m_VPB = new VisualPropertyInfo.UnionVPB();
            m_VPB.VProperty64 = 0;
            m_VPB.Role = (byte)role;
            m_VPC = new VisualPropertyInfo.UnionVPC();
            m_VPC.Sex = (byte)sex;
            List<AssetConf> hairCfgList = headCfg.m_HairCfgList;
            if (hairCfgList != null && hairCfgList.Count > 0)
            {
                AssetConf hairCfg = hairCfgList[0];
                ItemSheet itemSheet = SheetManager.Instance.GetItemSheet(hairCfg.m_SheetName);
                if (itemSheet != null)
                {
                    int hair = (int)VisualSlotManager.Instance.GetSlotIdBySheet(itemSheet);
                    hair = (hair << 1) | (itemSheet.mAttachment == SLOTTYPE.EVisualSlot.HEAD_SLOT ? 0 : 1);
                    m_VPC.Hair = (UInt16)hair;
                    m_VPC.HairStyleID = (UInt16)hairCfg.GetAssetStyleID(m_CurrentRole);
                }
            }

            spawn.RegisterLoadCompleteEvent(OnLoadCharacterRes);
            vpi.SetDefaultWeapon(weaponSheet);

            if (weaponSheet != null)
            {
                int weapon = (int)VisualSlotManager.Instance.GetSlotIdBySheet(weaponSheet);
                // The weapon bit is 0 for either hand slot and 1 otherwise, in the same shifted
                // form as outfit and hair.
                weapon = (weapon << 1) | ((weaponSheet.mAttachment == SLOTTYPE.EVisualSlot.RIGHT_HAND_SLOT  ||
                    weaponSheet.mAttachment == SLOTTYPE.EVisualSlot.LEFT_HAND_SLOT) ? 0 : 1);
                m_VPA.WeaponRight = (UInt16)weapon;
            }
            // All three appearance words are applied with a previous value of 0, as a first setup.
            vpi.UpdateVPA(player, m_VPA.VProperty64, 0, true);
            vpi.UpdateVPB(player, m_VPB.VProperty64, 0, true);
            vpi.UpdateVPC(player, m_VPC.VProperty64, 0, true);
            return player;
        }
        return null;
    }

    /// <summary>
    /// Returns the cached entity for the role and sex, creating it on first use; indices outside
    /// the enum ranges give null.
    /// </summary>
    private PlayerEntity GetPlayer(int role, int sex)
    {
        if (role < 0 || role >= (int)ERole.MAX_NB || sex < 0 || sex >= (int)ESex.ST_NB)
        {
            return null;
        }
        PlayerEntity player = m_EntityMap[role, sex];
        if (player == null)
        {            
            player = CreateNewPlayerEntity((ERole)role, (ESex)sex);
            return player;
        }
        return player;
    }

    /// <summary>
    /// Called when an entity's resources finish loading; closes the loading panel if it is open and
    /// retries the model setup for the current selection.
    /// </summary>
    private void OnLoadCharacterRes(int result)
    {
        if (GameUIManager.instance.IsPanelVisible("loading_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("loading_panel");
        }
        UpdateCharacterStates((int)m_CurrentRole, m_CurrentSex);
    }

    /// <summary>
    /// Plays the girl effect for sex 1 and the boy effect for sex 0; any other sex value plays
    /// nothing.
    /// </summary>
    private void PlayShowSkill(PlayerEntity player)
    {
        if (player == null)
        {
            return;
        }
        if (m_CurrentSex == 1)
        {
            player.PlayCharacterEventFx(TCharacterStaticFXType.CreateGirl, 5);
        }
        else if (m_CurrentSex == 0)
        {
            player.PlayCharacterEventFx(TCharacterStaticFXType.CreateBoy, 5);
        }     
    }

    /// <summary>
    /// Pulls the login camera to the camera position in the create-scene settings.
    /// </summary>
    private void PlayCameraSmooth()
    {
        Vector3 pos = new Vector3(xyjClient.mLoginSceneSetting.CreateScene.CamPosX, xyjClient.mLoginSceneSetting.CreateScene.CamPosY, xyjClient.mLoginSceneSetting.CreateScene.CamPosZ);
        if (LoginCameraMove.Instance != null)
        {
            LoginCameraMove.Instance.PullCamera(pos);
        }
    }

    /// <summary>
    /// Per-frame step for the current model: when jumpout ends it plays the show effect, adds that
    /// animation's length to the timer and starts the UI tween timer; when the next animation ends
    /// it switches to stand and allows drag rotation. Effects are updated every frame until then.
    /// </summary>
    private void CurPlayerAnimation()
    {
        if (!m_IsPlayCurPlayerAni)
        {
            return;
        }
        if (m_CurrentRole == ERole.NB_ROLES || m_CurrentSex < 0 || m_CurrentSex >= 2)
        {
            return;
        }
        PlayerEntity curPlayer = m_EntityMap[(int)m_CurrentRole, (int)m_CurrentSex];
        if (curPlayer == null || curPlayer.GetEntityStatus() != EntityCL.TEntityStatus.Ready)
        {
            return;
        }
        if (!curPlayer.IsAnimationPlaying())
        {
            if (!m_IsPlayStartAnimation)
            {
                PlayShowSkill(curPlayer);
                m_AnimationLength += curPlayer.GetCurAnimationLength();
                m_IsPlayUITween = true;
                m_IsPlayStartAnimation = true;
            }
            else
            {
                curPlayer.SetAnimation(TAnimStateStateId.Stand, WrapMode.Default);
                mSlippageEnable = true;
                m_IsPlayCurPlayerAni = false;
            }
        }
        curPlayer.UpdateFX();
    }

    /// <summary>
    /// Once the timer reaches m_AnimationLength minus m_PlayUITweenBeforeTime, the panels slide in,
    /// only once per show. With a 2 s jumpout and 3 s show animation the timer starts as jumpout
    /// ends and fires 3.5 s later.
    /// </summary>
    private void PlayUITween()
    {
        if (m_IsPlayUITween && m_IsOnShow)
        {
            m_PlayUITweenTime += Time.deltaTime;
            if (m_PlayUITweenTime >= m_AnimationLength - m_PlayUITweenBeforeTime)
            {
                m_IsPlayUITween = false;
                m_PlayUITweenTime = 0;
                m_AnimationLength = 0;               
                PlayUITween(false);
                m_IsOnShow = false;
            }
        }
    }

    /// <summary>
    /// Enables or disables every role tab except the selected one.
    /// </summary>
    private void SetTabEnable(bool enable)
    {
        if (m_RoleTab == null)
        {
            return;
        }
        for (int i = 0; i < m_RoleTab.Length; i++)
        {
            if (m_RoleTab[i] == null || i == m_CurIndex)
            {
                continue;
            }
            m_RoleTab[i].disable = !enable;
        }
    }

    /// <summary>
    /// Hides the previous model once its exit animation has stopped playing.
    /// </summary>
    private void PrePlayerAnimation()
    {
        if (!m_IsPlayPrePlayerAni)
        {
            return;
        }
        if (m_PreRole == ERole.NB_ROLES || m_PreSex < 0 || m_PreSex >= 2)
        {
            return;
        }

        PlayerEntity playerEntity = m_EntityMap[(int)m_PreRole, (int)m_PreSex];
        if (playerEntity == null || playerEntity.IsAnimationPlaying())
        {
            return;
        }
        QuietPlayer(playerEntity);
    }
    #endregion

    /// <summary>
    /// Deactivates and removes every cached entity and clears its slot, so GetPlayer builds fresh
    /// ones next time.
    /// </summary>
    private void RemoveEntity()
    {
        if (m_EntityMap == null)
        {
            return;
        }
        for (int i = 0; i < m_EntityMap.GetLength(0); ++i)//行
        {
            for (int j = 0; j < m_EntityMap.GetLength(1); ++j)//列
            {
                PlayerEntity playerEntity = m_EntityMap[i, j];
                if (playerEntity != null)
                {
                    playerEntity.SetActive(false);
                    playerEntity.OnRemoveOldEntity();
                    m_EntityMap[i, j] = null;
                }      
            }
        }        
    }

    /// <summary>
    /// Handler for GEFillRoleName, raised after random names were requested; it writes a random
    /// name into the box.
    /// </summary>
    private void ImpulseFillRoleName(ClientEvent eve)
    {
        if (m_NameInput != null)
        {
            string name = Singleton<GameClient>.GetInstance().getRandomName(m_CurrentSex == Singleton<GameClient>.GetInstance().mRolesex);
            m_NameInput.value = name;
        }
    }

    public void OnDrag(GameObject go, Vector2 delta)
    {
        if (mSlippageEnable)
            RotateAvatarObj(delta);
    }

    /// <summary>
    /// Turns the model about the world up axis by the negative horizontal drag; dragging 10 units
    /// right turns it by -10 degrees.
    /// </summary>
    public void RotateAvatarObj(Vector2 delta)
    {      
        if (m_PlayerTran == null)
        {
            return;
        }
        m_PlayerTran.Rotate(Vector3.up, -delta.x);
    }

    /// <summary>
    /// Parses a hex colour; any length other than 6 or 8 gives a clear colour. Six digits give an
    /// opaque colour, as "FF8000" gives (255, 128, 0, 255); with eight, the argument order makes
    /// the first pair the alpha. Convert.ToByte throws on non-hex digits.
    /// </summary>
    private Color StringToColor(string v)
    {
        int l = v.Length;
        if (l != 6 && l != 8)
        {
            return Color.clear;
        }

        byte r = Convert.ToByte(v.Substring(0, 2), 16);
        byte g = Convert.ToByte(v.Substring(2, 2), 16);
        byte b = Convert.ToByte(v.Substring(4, 2), 16);
        if (l == 6)
        {
            return new Color32(r, g, b, 255);
        }
        else
        {
            byte a = Convert.ToByte(v.Substring(6, 2), 16);
            return new Color32(g, b, a, r);
        }
    }
    /// <summary>
    /// Visual Var
    /// </summary>
    private const int c_RoleNum = 5;
    private const int c_SexNum = 2;
    private const int c_ClothNum = 4;
    /// <summary>
    /// Data Var
    /// </summary>
    private const int c_NameCount = 1;
    /// <summary>
    /// Set only after the current model reaches its stand pose; OnDrag ignores drags while it is
    /// false.
    /// </summary>
    private bool mSlippageEnable;
    private float mLastTime = 0;
    private bool mEveListen = false;
    /// <summary>
    /// Game
    /// </summary>
    private ERole m_PreRole = ERole.NB_ROLES;
    private ERole m_CurrentRole = ERole.NB_ROLES;
    /// <summary>
    /// ST_MAX lies outside the 0 and 1 sex columns, so the guards treat it as no sex chosen.
    /// </summary>
    private int m_PreSex = (int)ESex.ST_MAX;
    private int m_CurrentSex = (int)ESex.ST_MAX;
    /// <summary>
    /// The sex the player last clicked, kept apart from m_CurrentSex so a role with a fixed sex
    /// does not overwrite it.
    /// </summary>
    private int m_CurSelSex = 0;
    private bool m_IsPlayStartAnimation = false;
    private bool m_IsPlayCurPlayerAni = false;
    private bool m_IsPlayPrePlayerAni = false;
    private RoleConfig m_CurRoleConfig;
    private int m_CurIndex = -1;
    private int m_PreIndex = -1;
    private ESSCampType m_CurCampType = ESSCampType.ZongHeng;
    private UInt32 m_CurClothe = 0;

    private UILabel m_CampDescribeLabel;
    private string[] m_RoleSelNames = new string[] 
    {
        "ly2",
        "tm2",
        "baicao2",
        "my2",
        "dc2"
    };
    /// <summary>
    /// Indexed by ESSCampType value; slots 1 to 3 hold the camp tab x positions recorded in Awake.
    /// </summary>
    private float[] m_CampBtnsPosX = new float[5];
    private VisualPropertyInfo.UnionVPA m_VPA;
    private VisualPropertyInfo.UnionVPB m_VPB;
    private VisualPropertyInfo.UnionVPC m_VPC;

    private PlayerEntity m_Player;
    private List<AssetConf> m_CurClothCfgList = new List<AssetConf>();
    private List<AssetConf> m_CurHairCfgList = new List<AssetConf>();
    /// <summary>
    /// Preview entities cached by role and sex column, filled by CreateNewPlayerEntity and emptied
    /// by RemoveEntity.
    /// </summary>
    private PlayerEntity[,] m_EntityMap = new PlayerEntity[(int)ERole.MAX_NB, 2];
    private TweenPosition m_LeftTween;
    private TweenPosition m_RightTween;
    private EventDelegate m_EventDelegate;
    private EventDelegate m_SuccessEventDelegate;

    private Vector3 m_LeftFromVec;
    private Vector3 m_RightFromVec;
    private Vector3 m_LeftToVec;
    private Vector3 m_RightToVec;
    

    private bool m_IsPlayUITween = false;
    private float m_AnimationLength = 0f;
    private float m_PlayUITweenTime = 0f;
    /// <summary>
    /// Lead time in seconds: the panels start sliding in this long before the entry and show
    /// animations end.
    /// </summary>
    public float m_PlayUITweenBeforeTime = 1.5f;
    /// <summary>
    /// Set by OnShowInitData and cleared after the slide-in, so the panels slide in only once per
    /// show.
    /// </summary>
    private bool m_IsOnShow = false;
    /// <summary>
    /// uiobj
    /// </summary> 
    private UISprite[] m_RoleHairSps = new UISprite[4];
    private UISprite[] m_RoleClothSps = new UISprite[4];

    private List<ExUITab> m_ColorTabs = new List<ExUITab>();
    
    private GameObject mWindowBottom = null; 
    private GameObject m_LeftWindow = null;
    private UIInput m_NameInput = null;
    private UIButton m_RandomNameBtn = null;
    private UIButton m_EnterBtn = null;
    private UIButton m_BackBtn = null;
    private ExUITab[] m_RoleTab = new ExUITab[c_RoleNum];
    private ExUITab[] m_SexTab = new ExUITab[2];
    private Transform m_PlayerTran = null;
    private UISprite m_RoleNameSp;
    private UILabel m_RoleAttriTitleLabel;
    private UILabel m_RoleAttriContentLabel;
    private UISprite m_RoleAttriPicSp;
    private UISprite[] m_StarsSp = new UISprite[5];
    private int m_SelectFontSize = 36;
    private int m_NormalFontSize = 33;
    private GameObject m_CampSelect;
    /// <summary>
    /// Five slots so the ESSCampType value can index it directly; only slots 1 to 3 receive tabs.
    /// </summary>
    private ExUITab[] m_CampTabs = new ExUITab[5];
    private GameObject m_ArrawGo;
    private ExUITab[] m_ClothTabs = new ExUITab[c_ClothNum];
    private ExUITab[] m_HairTabs = new ExUITab[c_ClothNum];
    private UILabel m_OptionDifLabel;
};

/// <summary>
/// Entity slot a preview entity is built in: the main avatar of the role screens takes slot 0,
/// the user's slot, as CreatePlayerManager's preloaded players do.
/// </summary>
public enum EEntitySrcType : byte
{
    EST_MAIN_AVATA = 0,
}
