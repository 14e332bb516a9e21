/*
 * Clones a hidden template button once per entry of the expression list the first time the panel
 * is shown, and turns a click on a clone into a GEGetFaceIcon client event that carries the phrase
 * of that entry. The clones and the phrases are kept in two parallel lists, so a button's position
 * in one list gives its phrase in the other. OnRemove empties both lists, and the panel builds
 * nothing more after that.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;

/// <summary>
/// The expression picker (expression_panel) the chat and loudspeaker windows open: a button per
/// expression of the expression config (ExpressionManager); a click hands the expression's phrase
/// to the open input through GEGetFaceIcon.
/// </summary>
public class ExpressionPanel : GameUIPanelBase
{
    /// <summary>
    /// Hidden prototype button; clones are added under its parent, the grid. It stays null when the
    /// path is not found, and OnShow then builds nothing.
    /// </summary>
    private GameObject mTemplate;
    /// <summary>
    /// mFaceObjList and mPhraseList stay parallel: entry i of each comes from the same FaceIcon,
    /// and OnFaceClick relies on that.
    /// </summary>
    private List<GameObject> mFaceObjList = new List<GameObject>();
    private List<string> mPhraseList = new List<string>();

    private void Awake()
    {
        mTemplate = ObjectCommon.GetChild(this.gameObject, "Anchor/Window/grid/template", false);
        if (mTemplate != null)
        {
            // The template itself stays hidden in the grid; each clone is switched on by itself.
            mTemplate.SetActive(false);
        }

        UIButton btn = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/Window/Btn0");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnCloseBtnClick);
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Repeated shows reuse the buttons already built instead of adding a second set.
        if (mTemplate == null || mFaceObjList.Count > 0)
        {
            return;
        }
        List<FaceIcon> faceList = Singleton<ExpressionManager>.GetInstance().GetFaceIconList();
        for (int i = 0; faceList != null && i < faceList.Count; ++i)
        {
            GameObject go = NGUITools.AddChild(mTemplate.transform.parent.gameObject, mTemplate);
            go.name = "face" + i;
            go.SetActive(true);
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite != null)
            {
                sprite.spriteName = faceList[i].mIcon;
            }
            // Every button shares this one handler, which tells expressions apart by the clicked
            // object.
            UIEventListener.Get(go).onClick = OnFaceClick;
            mFaceObjList.Add(go);
            mPhraseList.Add(faceList[i].mPhrases);
        }
    }

    public override void OnRemove()
    {
        mFaceObjList.Clear();
        mPhraseList.Clear();
        // With the template gone, OnShow returns at once, so the emptied lists are not rebuilt.
        mTemplate = null;
    }

    private void OnFaceClick(GameObject go)
    {
        // An object that is not one of the clones gives -1 and is ignored.
        int index = mFaceObjList.IndexOf(go);
        if (index < 0)
        {
            return;
        }
        // The event is filled with its ID and phrase after it is created; nothing is sent when the
        // manager returns null.
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEGetFaceIcon);
        if (eve != null)
        {
            eve.SetID(Common.GameEventID.GEGetFaceIcon);
            eve.AddParameter(mPhraseList[index]);
        }
    }

    private void OnCloseBtnClick()
    {
        GameUIManager.instance.CloseWindowToRollback("expression_panel");
    }
}
