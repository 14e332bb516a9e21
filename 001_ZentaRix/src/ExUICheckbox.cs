using UnityEngine;

/// <summary>
/// A check box: a click flips isChecked (its "check" child is shown while checked) and calls
/// onClickEvent.
/// </summary>
public class ExUICheckbox : ExUIWidget
{
    public delegate void VoidFun();

    public VoidFun onClickEvent;

    private bool mChecked = false;

    public bool isChecked
    {
        get { return mChecked; }
        set
        {
            mChecked = value;
            Transform mark = transform.Find("check");
            if (mark != null)
            {
                mark.gameObject.SetActive(value);
            }
        }
    }

    protected void OnClick()
    {
        isChecked = !mChecked;
        if (onClickEvent != null)
        {
            onClickEvent();
        }
    }
}
