/*
 * Dialog for choosing which appearance parts to hide: fashion, head, weapon and wing. OnShow sets
 * each checkbox to the inverse of ShowSthManager.HasAuth for its TCharAuth value, so a checked box
 * means that part is hidden. Auth changes are written in OnSureClicked. It compares each box with
 * the current auth, calls the matching OnChk handler to send the difference through ChangeAuth,
 * and then closes the window through the rollback path.
 */
using UnityEngine;
using FenteDex;
using Common;

public class UIFashShow : GameUIPanelBase
{       
    /// <summary>
    /// Each checkbox holds "hide" for one TCharAuth value. Fash maps to Begin (child ro3), Head to
    /// FashionHead (ro1), Weapon to FashionWeapon (ro4) and Wing to Wing (ro2).
    /// </summary>
    private ExUICheckbox mCheckBoxHideFash;
    private ExUICheckbox mCheckBoxHideHead;
    private ExUICheckbox mCheckBoxHideWeapon;
    private ExUICheckbox mCheckBoxHideWing;

    private ExUIButton mBtnClose = null;
    private ExUIButton mBtnSure = null;

    /// <summary>
    /// Looks up the widgets under Anchor/Window. If that node is missing, every field stays null,
    /// and the methods that use the fields check for null first. Click handlers are set here for
    /// the close and confirm buttons.
    /// </summary>
    void Awake()
    {
        GameObject baseAnchor = ObjectCommon.GetChild(this.gameObject, "Anchor/Window");
        if (baseAnchor == null)
            return;

        mCheckBoxHideFash = ObjectCommon.GetChildCheckBox(baseAnchor, "lv1/ro3");
        if (mCheckBoxHideFash != null)
        {
        }

        mCheckBoxHideWing = ObjectCommon.GetChildCheckBox(baseAnchor, "lv1/ro2");
        if (mCheckBoxHideWing != null)
        {
        }

        mCheckBoxHideHead = ObjectCommon.GetChildCheckBox(baseAnchor, "lv1/ro1");
        if (mCheckBoxHideHead != null)
        {
        }

        mCheckBoxHideWeapon = ObjectCommon.GetChildCheckBox(baseAnchor, "lv1/ro4");
        if (mCheckBoxHideWeapon != null)
        {
        }

        mBtnClose = ObjectCommon.GetChildExUIButton(baseAnchor, "lv0/b_close");
        if (mBtnClose != null)
        {
            mBtnClose.OnButtonClick = OnCloseClicked;
        }

        mBtnSure = ObjectCommon.GetChildExUIButton(baseAnchor, "lv1/b1");
        if (mBtnSure != null)
        {
            mBtnSure.OnButtonClick = OnSureClicked;
        }
        
    }

    /// <summary>
    /// Refreshes the boxes from the current auth state each time the panel opens. Edits that were
    /// closed without confirming are therefore replaced on the next show.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if (mCheckBoxHideFash != null)
        {
            mCheckBoxHideFash.isChecked = !ShowSthManager.GetInstance().HasAuth(TCharAuth.Begin);
        }

        if (mCheckBoxHideHead != null)
        {
            mCheckBoxHideHead.isChecked = !ShowSthManager.GetInstance().HasAuth(TCharAuth.FashionHead);
        }

        if (mCheckBoxHideWeapon != null)
        {
            mCheckBoxHideWeapon.isChecked = !ShowSthManager.GetInstance().HasAuth(TCharAuth.FashionWeapon);
        }

        if (mCheckBoxHideWing != null)
        {
            mCheckBoxHideWing.isChecked = !ShowSthManager.GetInstance().HasAuth(TCharAuth.Wing);
        }
    }

    public override void OnClose()
    {
    }

    /// <summary>
    /// Releases the widget references once the panel is removed.
    /// </summary>
    public override void OnRemove()
    {
        mCheckBoxHideFash = null;
        mCheckBoxHideHead = null;
        mCheckBoxHideWeapon = null;
        mCheckBoxHideWing = null;

        mBtnClose = null;
        mBtnSure = null;
    }

    /// <summary>
    /// Writes the inverse of the box back, so a checked (hide) box becomes ChangeAuth(Begin,
    /// false). The three handlers below follow the same pattern for their own auth.
    /// </summary>
    void OnChkHideFashClicked()
    {
        if (mCheckBoxHideFash == null)
            return;

        bool bHide = mCheckBoxHideFash.isChecked;

        ShowSthManager.GetInstance().ChangeAuth(TCharAuth.Begin, !bHide);
    }

    void OnChkHideHeadClicked()
    {
        if (mCheckBoxHideHead == null)
            return;

        bool bHide = mCheckBoxHideHead.isChecked;
        ShowSthManager.GetInstance().ChangeAuth(TCharAuth.FashionHead, !bHide);
    }

    void OnChkHideWeaponClicked()
    {
        if (mCheckBoxHideWeapon == null)
            return;

        bool bHide = mCheckBoxHideWeapon.isChecked;
        ShowSthManager.GetInstance().ChangeAuth(TCharAuth.FashionWeapon, !bHide);
    }

    void OnChkWingClicked()
    {
        if (mCheckBoxHideWing == null)
            return;

        bool bHide = mCheckBoxHideWing.isChecked;
        ShowSthManager.GetInstance().ChangeAuth(TCharAuth.Wing, !bHide);
    }

    void OnCloseClicked()
    {
        GameUIManager.instance.CloseWindowToRollback("fashionhide_panel");
    }

    /// <summary>
    /// A box differs from the stored state when isChecked equals HasAuth, because OnShow stores the
    /// inverse. Example: a held Wing auth gives an unchecked box. If the player checks it, true ==
    /// true, so OnChkWingClicked calls ChangeAuth(Wing, false). Boxes left as shown fail the test
    /// and send nothing.
    /// </summary>
    void OnSureClicked()
    {
        if (mCheckBoxHideFash != null && mCheckBoxHideFash.isChecked == ShowSthManager.GetInstance().HasAuth(TCharAuth.Begin))
        {
            OnChkHideFashClicked();
        }

        if (mCheckBoxHideHead != null && mCheckBoxHideHead.isChecked == ShowSthManager.GetInstance().HasAuth(TCharAuth.FashionHead))
        {
            OnChkHideHeadClicked();
        }

        if (mCheckBoxHideWeapon != null && mCheckBoxHideWeapon.isChecked == ShowSthManager.GetInstance().HasAuth(TCharAuth.FashionWeapon))
        {
            OnChkHideWeaponClicked();
        }

        if (mCheckBoxHideWing != null && mCheckBoxHideWing.isChecked == ShowSthManager.GetInstance().HasAuth(TCharAuth.Wing))
        {
            OnChkWingClicked();
        }
        // Closes whether or not any change was sent.
        OnCloseClicked();
    }
}
