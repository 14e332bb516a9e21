using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;

/// <summary>
/// The head-info window: one UIHeadInfoEx (name label "r1" and blood bar) per entity slot, made
/// from the view's "head" template under the "head_root" node. Entities ask for a head with
/// GEUIAddHeadPanel (slot), drop it with GEUIEntityDeath / GEUIDeleteEnity, and show or hide the
/// bar with GECharacterBloodShow (slot, show), its value following GEUpdateTargetHP (slot). Heads
/// follow their entity in the world, facing the main camera, each frame while the window is shown.
/// </summary>
public class UIHeadInfoPanelEx : GameUIPanelBase
{
    public static UIHeadInfoPanelEx instance = null;

    private static GameObject mHeadRoot = null;

    private GameObject mTemplate = null;
    private Dictionary<int, UIHeadInfoEx> mHeads = new Dictionary<int, UIHeadInfoEx>();
    private List<UIHeadInfoEx> mFreeHeads = new List<UIHeadInfoEx>();
    private bool mIsRegistEvent = false;

    /// <summary>
    /// The node all heads hang under (null before the window is loaded); scene and chat code turn
    /// it off and on to hide every head at once.
    /// </summary>
    public static GameObject GetHeadRoot()
    {
        return mHeadRoot;
    }

    public override void OnReflectionInit()
    {
        instance = this;
        mHeadRoot = ObjectCommon.GetChild(gameObject, "head_root", false);
        if (mHeadRoot == null)
        {
            mHeadRoot = gameObject;
        }
        mTemplate = ObjectCommon.GetChild(gameObject, "head", false);
        if (mTemplate != null)
        {
            mTemplate.SetActive(false);
        }
        RegistEvents();
    }

    public override void OnShow(object showParam = null)
    {
        instance = this;
        RegistEvents();
        // The entities already in the scene (the login's, a new map's) ask for their heads now.
        foreach (EntityCL entity in EntityManager.GetInstance().entityList)
        {
            CharacterEntity character = entity as CharacterEntity;
            if (character != null)
            {
                character.AddHeadBar();
            }
        }
    }

    public override void OnRemove()
    {
        UnRegistEvents();
        ClearAll();
        if (instance == this)
        {
            instance = null;
            mHeadRoot = null;
        }
    }

    public override void OnRetureLogin()
    {
        ClearAll();
    }

    /// <summary>Whether the slot has a live (not deleted) head.</summary>
    public bool IsHasHeadInfo(int slot)
    {
        UIHeadInfoEx head;
        return mHeads.TryGetValue(slot, out head) && head != null && !head.mDeleted;
    }

    private void RegistEvents()
    {
        if (mIsRegistEvent)
        {
            return;
        }
        mIsRegistEvent = true;
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEUIAddHeadPanel, OnAddHead);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEUIEntityDeath, OnRemoveHead);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEUIDeleteEnity, OnRemoveHead);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GECharacterBloodShow, OnBloodShow);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEUpdateTargetHP, OnBloodChange);
    }

    private void UnRegistEvents()
    {
        if (!mIsRegistEvent)
        {
            return;
        }
        mIsRegistEvent = false;
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEUIAddHeadPanel, OnAddHead);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEUIEntityDeath, OnRemoveHead);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEUIDeleteEnity, OnRemoveHead);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GECharacterBloodShow, OnBloodShow);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEUpdateTargetHP, OnBloodChange);
    }

    private static int GetSlotParam(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return -1;
        }
        byte slot = 0;
        eve.GetParameterByte(ref slot, 0);
        return slot;
    }

    private void OnAddHead(ClientEvent eve)
    {
        int slot = GetSlotParam(eve);
        if (slot < 0)
        {
            return;
        }
        EntityCL entity = EntityManager.GetInstance().GetEntity(slot);
        if (entity == null)
        {
            return;
        }
        UIHeadInfoEx head;
        if (!mHeads.TryGetValue(slot, out head) || head == null)
        {
            head = TakeHead();
            if (head == null)
            {
                return;
            }
            mHeads[slot] = head;
        }
        head.mSlotID = slot;
        head.Attach(entity);
        head.DatasetID = entity.GetDatasetId();
    }

    private void OnRemoveHead(ClientEvent eve)
    {
        int slot = GetSlotParam(eve);
        UIHeadInfoEx head;
        if (slot < 0 || !mHeads.TryGetValue(slot, out head))
        {
            return;
        }
        mHeads.Remove(slot);
        if (head != null)
        {
            head.SetDeleteFlag(true);
            head.ShowBloodBar(false);
            head.DeleteHeadFx();
            head.gameObject.SetActive(false);
            mFreeHeads.Add(head);
        }
    }

    private void OnBloodShow(ClientEvent eve)
    {
        int slot = GetSlotParam(eve);
        UIHeadInfoEx head;
        if (slot < 0 || !mHeads.TryGetValue(slot, out head) || head == null)
        {
            return;
        }
        bool show = false;
        if (eve.GetParametersCout() > 1)
        {
            eve.GetParameterBool(ref show, 1);
        }
        head.ShowBloodBar(show);
    }

    /// <summary>The entity's shown life changed (GEUpdateTargetHP, slot): its bar follows.</summary>
    private void OnBloodChange(ClientEvent eve)
    {
        UIHeadInfoEx head;
        if (mHeads.TryGetValue(GetSlotParam(eve), out head) && head != null)
        {
            head.OnBloodValueChage();
        }
    }

    /// <summary>A pooled head, or a new copy of the template (null when the view has none).</summary>
    private UIHeadInfoEx TakeHead()
    {
        if (mFreeHeads.Count > 0)
        {
            UIHeadInfoEx free = mFreeHeads[mFreeHeads.Count - 1];
            mFreeHeads.RemoveAt(mFreeHeads.Count - 1);
            return free;
        }
        if (mTemplate == null)
        {
            return null;
        }
        GameObject go = Object.Instantiate(mTemplate) as GameObject;
        go.transform.parent = mHeadRoot.transform;
        go.transform.localScale = mTemplate.transform.localScale;
        UIHeadInfoEx head = go.GetComponent<UIHeadInfoEx>();
        if (head == null)
        {
            head = go.AddComponent<UIHeadInfoEx>();
        }
        head.Init();
        return head;
    }

    private void ClearAll()
    {
        foreach (UIHeadInfoEx head in mHeads.Values)
        {
            if (head != null)
            {
                head.SetDeleteFlag(true);
                head.DeleteHeadFx();
                head.gameObject.SetActive(false);
                mFreeHeads.Add(head);
            }
        }
        mHeads.Clear();
    }

    private void Update()
    {
        Camera cam = Camera.main;
        Transform camTrans = cam != null ? cam.transform : null;
        foreach (UIHeadInfoEx head in mHeads.Values)
        {
            if (head != null)
            {
                head.OnUpdate(camTrans);
            }
        }
    }
}
