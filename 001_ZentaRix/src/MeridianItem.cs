/*
 * A clickable ball in a meridian panel. Awake wires the button's click to OnClick and finds two
 * child sprites. SetItem places the ball from its definition, colours it by the matching list
 * entry's cur_pin, hides the highlight and stores the callback. OnClick looks the entry up again
 * through the MeridianManager singleton: with no entry it shows a message, otherwise it calls the
 * callback and shows the highlight. Clear drops the references and destroys the object.
 */
using UnityEngine;
using Common;
using System;
using ZentaRix;
using System.Collections.Generic;

public class MeridianItem : MonoBehaviour {
    private UISprite m_Sprite;
    private UIButton m_Btn;
    private UISprite m_Select;

    /// <summary>
    /// Slot number from SetItem, used for the lookup in OnClick and passed to the callback.
    /// </summary>
    public uint m_Index;

    private CPropertyMeridianPanel.OnClickHandler m_Onclick;

    void Awake() {
        m_Btn = this.GetComponent<UIButton>();
        if (m_Btn != null) {
            EventDelegate.Set(m_Btn.onClick, OnClick);
        }

        m_Sprite = ObjectCommon.GetChildUISprite(gameObject, "Background");
        m_Select = ObjectCommon.GetChildUISprite(gameObject, "xuanzhong");
    }

    public void Clear() {

        m_Sprite = null;
        m_Btn = null;
        m_Select = null;

        UnityEngine.Object.Destroy(gameObject);
    }

    void OnDestory() {
        m_Sprite = null;
        m_Btn = null;
        m_Select = null;
    }

    public void SetItem(T3Sheets.MeridianItemDfn itemdfn, List<PBxueItem> itemlist, int index, CPropertyMeridianPanel.OnClickHandler onclick) {
        if(itemdfn == null) {
            return;
        }
        // Set before the list checks, so the slot number is kept even when the list has no entry
        // for it.
        m_Index = (uint)index;

        transform.localPosition = new Vector3(itemdfn.PosX, itemdfn.PosY, 0f);
        PBxueItem item = null;
        if (itemlist != null && index < itemlist.Count && itemlist[index] != null) {
            item = itemlist[index];
        }

        // A missing entry, such as index 5 in a 3-entry list, gets colour 0.
        int color = item == null ? 0 : (int)item.cur_pin;
        if(m_Sprite != null) {
            m_Sprite.spriteName = FenteDex.Singleton<MeridianManager>.GetInstance().GetBallColor(color);
        }
        if (m_Select != null) {
            NGUITools.SetActiveSelf(m_Select.gameObject, false);
        }
        m_Onclick = onclick;
    }

    public void SetClick(bool state) {
        if(m_Select != null) {
            NGUITools.SetActiveSelf(m_Select.gameObject, state);
        }
    }

    public void OnClick() {
        // The lookup uses the manager's current m_TabType and m_PageIndex, so the result depends
        // on manager state at click time.
        PBxueItem item = FenteDex.Singleton<MeridianManager>.GetInstance().GetItem(FenteDex.Singleton<MeridianManager>.GetInstance().m_TabType,
             FenteDex.Singleton<MeridianManager>.GetInstance().m_PageIndex, m_Index);
        if(item == null) {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("ItemNotOpen");
            return;
        }

        // The callback runs before this item turns its own highlight on.
        if(m_Onclick != null) {
            m_Onclick(m_Index);
        }

        if(m_Select != null) {
            NGUITools.SetActiveSelf(m_Select.gameObject, true);
        }
    }
}
