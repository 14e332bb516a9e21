/// <summary>
/// Wraps an icon object so it shows an item's picture in child "ss3" and its quality sprite in
/// child "ss1", and opens the item tooltip when child button "b1" is clicked. The constructor wires
/// everything once. If given a null object it leaves every field null, and the later calls then
/// change nothing. Both SimpleIcon components are added to the passed object itself, so setting
/// mQuality's position moves that object to z -7 while keeping its x and y. SetItem stores the
/// sheet that the click handler reads, and a null sheet calls Clear, after which clicks open
/// nothing.
/// </summary>
internal class SimpleIconWithToolTip
{
    private T3Sheets.ItemSheet mItemSheet = null;
    private SimpleIcon mIcon = null;
    private SimpleIcon mQuality = null;

    public SimpleIconWithToolTip(UnityEngine.GameObject obj)
    {
        if (obj == null) { return; }

        ExUIButton button = ObjectCommon.GetChildExUIButton(obj, "b1");
        if (button != null)
        {
            button.OnButtonClick = this.OnToolTipClicked;
        }

        mIcon = obj.AddComponent<SimpleIcon>();
        if (mIcon != null)
        {
            mIcon.mSprite = ObjectCommon.GetChildUISlicedSprite(obj, "ss3");
        }

        mQuality = obj.AddComponent<SimpleIcon>();
        if (mQuality != null)
        {
            mQuality.mSprite = ObjectCommon.GetChildUISlicedSprite(obj, "ss1");
            mQuality.gameObject.transform.localPosition = new UnityEngine.Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, -7);
        }
    }

    public void SetItem(T3Sheets.ItemSheet sheet)
    {
        if (sheet == null)
        {
            this.Clear();
            return;
        }

        mItemSheet = sheet;

        if (mIcon != null && mItemSheet != null)
        {
            mIcon.SetIcon(mItemSheet.m_Atlas, mItemSheet.m_Icon,false);

            if (mQuality != null)
            {
                mQuality.SetIcon("icon_ui", mItemSheet.GetItemQualitySprite(), false);
            }
        }
    }

    public void Clear()
    {
        mItemSheet = null;
        if (mIcon != null)
        {
            mIcon.ClearIcon();
        }

        if (mQuality != null)
        {
            mQuality.ClearIcon();
        }
    }

    private void OnToolTipClicked()
    {
        if (mItemSheet != null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(mItemSheet, ShowTipsType.STT_ItemSheet);
        }
    }
}
