/// <summary>
/// Row of the title list in CMarryTitlePanel. Each row reads its entry from the shared
/// TitleManager.mTitleList by its index, shows the title style text from the matching title sheet,
/// and swaps its background sprite and select marker with the selection state. Clicking a row, or a
/// row being initialized while it is the list's selected index, selects it in the list view and
/// raises GEFlushChangeTitleItem with that row's NewTitleInfo, which the panel keeps as the title
/// to confirm.
/// </summary>
internal class UITitleItem : UIListItem
{
    private UnityEngine.GameObject mSelect;

    private UISprite mBg;

    private ExUIRichLabel mTitle;

    /// <summary>
    /// Background sprite names for the unselected and selected states.
    /// </summary>
    private const string WEIXUAN = "weixuanzhong";

    private const string XUAN = "xuanzhong";



    private void Awake()
    {
        // Rows start unselected; OnInitItem sets the real state.
        mSelect = ObjectCommon.GetChild(gameObject, "select");

        if (null != mSelect)
        {
            mSelect.SetActive(false);
        }

        mBg = ObjectCommon.GetChildUISprite(gameObject, "bg1");

        if (mBg != null)
        {
            mBg.spriteName = WEIXUAN;
        }

        mTitle = ObjectCommon.GetChildRichLabel(gameObject, "rl");


        UIButton btn = gameObject.GetComponent<UIButton>();

        if(null != btn)
        {
            EventDelegate.Set(btn.onClick,new EventDelegate.Callback(OnClickBtn));
        }
      

    }

    private void OnDestroy()
    {
        mSelect = null;

        mBg = null;

        mTitle = null;
    }

    /// <summary>
    /// With no "select" child nothing changes, including the background sprite.
    /// </summary>
    public override void SetSelect(bool state)
    {
        

        if (mSelect != null)
        {
            if (state)
            {
                mSelect.SetActive(true);
                if (mBg != null)
                {
                    mBg.spriteName = "xuanzhong";
                }
            }
            else
            {
                mSelect.SetActive(false);
                if (mBg != null)
                {
                    mBg.spriteName = "weixuanzhong";
                }
            }
        }
    }

    /// <summary>
    /// Out-of-range indexes, null entries, already active titles and missing sheets return early
    /// and leave the row text as it was. The row at the selected index raises the select event
    /// again, so after Flush selects row 0 the panel's cost text follows that row.
    /// </summary>
    public override void OnInitItem()
    {
        if(FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList == null)
        {
            return;
        }

        if (mIndex > -1 && mIndex < FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList.Count)
        {
            FenteDex.NewTitleInfo node = FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList[mIndex];

            if(node == null)
            {
                return;
            }

            if(FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().IsTitleActive(node.mTitleSheet)){
                return;
            }

            T3Sheets.TitleSheet tSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(node.mTitleSheet) as T3Sheets.TitleSheet;
            if (tSheet == null || tSheet.GetTitleInfo() == null)
            {
                return;
            }

            if (mTitle != null)
            {
                mTitle.text = tSheet.GetTitleInfo().TitleStyle;
            }

            if (mSelectIndex == mIndex)
            {
                SetSelect(true);
                OnClickBtn();
            }
            else
            {
                SetSelect(false);
            }
        }
    }

    /// <summary>
    /// The event carries this row's entry from mTitleList, which the panel stores as its chosen
    /// title.
    /// </summary>
    private void OnClickBtn()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(index);
        }

        if (FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList == null)
        {
            return;
        }

        ClientEvent evt = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEFlushChangeTitleItem);
        if (evt != null)
        {
            evt.AddParameter(FenteDex.Singleton<FenteDex.TitleManager>.GetInstance().mTitleList[index]);
        }
    }
}
