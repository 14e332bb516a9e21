/// <summary>
/// Paging of a list shown itemsPerPage entries at a time. Pages count from 0; with no entries
/// there is no page and GetPageIndex gives -1.
/// </summary>
public class PageInfo
{
    private int mPageCount;
    private int mPageIndex = -1;

    /// <summary>
    /// Sets the list size; the current page is kept where it still exists, else the last one.
    /// </summary>
    public void Init(int itemCount, int itemsPerPage)
    {
        if (itemsPerPage <= 0)
        {
            itemsPerPage = 1;
        }
        mPageCount = itemCount <= 0 ? 0 : (itemCount + itemsPerPage - 1) / itemsPerPage;
        PageTo(mPageIndex);
    }

    public int GetPageIndex()
    {
        return mPageIndex;
    }

    /// <summary>
    /// Goes to page index, held within the pages there are.
    /// </summary>
    public void PageTo(int index)
    {
        if (mPageCount <= 0)
        {
            mPageIndex = -1;
            return;
        }
        if (index < 0)
        {
            index = 0;
        }
        if (index >= mPageCount)
        {
            index = mPageCount - 1;
        }
        mPageIndex = index;
    }

    /// <summary>
    /// True when there is no page before the current one (the move back is refused).
    /// </summary>
    public bool PageUpCheck()
    {
        return mPageIndex <= 0;
    }

    /// <summary>
    /// True when there is no page after the current one (the move on is refused).
    /// </summary>
    public bool PageDownCheck()
    {
        return mPageIndex < 0 || mPageIndex >= mPageCount - 1;
    }

    public void PageUp()
    {
        if (!PageUpCheck())
        {
            --mPageIndex;
        }
    }

    public void PageDown()
    {
        if (!PageDownCheck())
        {
            ++mPageIndex;
        }
    }

    /// <summary>
    /// "current/count" with the current page counted from 1 ("0/0" with no page); format, when
    /// given, takes the two numbers as {0} and {1}.
    /// </summary>
    public string GetPageText(string format)
    {
        if (string.IsNullOrEmpty(format))
        {
            format = "{0}/{1}";
        }
        return string.Format(format, mPageIndex + 1, mPageCount);
    }
}
