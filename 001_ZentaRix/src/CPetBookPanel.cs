/*
 * Runs the pet book. OnShow lists one CPetSheetItem row per pet book entry and selects the first
 * row. That selection raises GERefreshPetBook, which stores the chosen pet in mPetBook and shows
 * one form tab per form, up to three. Clicking a form tab reads mPetBook for that form. It fills
 * the name and kind from the form's pet sheet, points PetManager.mEventTempList at the form's
 * event list, and rebuilds the path rows, which read that list.
 */
using UnityEngine;
using FenteDex;
using T3Sheets;

/// <summary>
/// 图鉴: the pets window's book tab (Tab5, shown while pet_config's pet_book is above 0). A row a pet
/// of the pet config's book (CPetSheetItem rows, PetManager.mPetBookEventList); the chosen pet
/// (GERefreshPetBook) shows its forms (its subpetbook entries, the tabs Tab0..Tab2) and the chosen
/// form's name, kind and ways to get it (CPetGetPath rows, PetManager.mEventTempList).
/// </summary>
public class CPetBookPanel : GameUIPanelBase
{
    /// <summary>
    /// At most three form tabs exist, so a pet with more forms shows only its first three.
    /// </summary>
    private const int MAXFORM = 3;
    UIListView mPetList;
    UIListView mPathList;
    UILabel mName;
    UILabel mType;
    ExUITab[] mFormTabs = new ExUITab[MAXFORM];
    /// <summary>
    /// The pet from the last GERefreshPetBook. It is null until the first one arrives, and
    /// OnClickFormTab does nothing while it is null.
    /// </summary>
    PetManager.PetBookEvent mPetBook;
    bool mEveListen;

    void Awake()
    {
        mPetList = ObjectCommon.GetChildUIListView(gameObject, "Anchor/Window/list/ListView");
        mPathList = ObjectCommon.GetChildUIListView(gameObject, "Anchor/Window/info/path/ListView");
        mName = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/info/name");
        mType = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/info/type");
        for (int i = 0; i < MAXFORM; ++i)
        {
            mFormTabs[i] = ObjectCommon.GetChildExUITab(gameObject, "Anchor/Window/info/Tab" + i);
            if (null != mFormTabs[i])
            {
                mFormTabs[i].OnClickHandler = OnClickFormTab;
                // The tab's index is its data, and OnClickFormTab uses it to pick the form.
                mFormTabs[i].data = i;
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Listening starts before the rows are made, because selecting the first row raises the
        // event that fills the form tabs.
        SetEventListen(true);
        if (null == mPetList)
        {
            return;
        }
        mPetList.Clear();
        mPetList.AddItem<CPetSheetItem>(Singleton<PetManager>.GetInstance().mPetBookEventList.Count);
        // The first row fills itself as the selected one, which raises GERefreshPetBook.
        mPetList.SetSelectByIndex(0);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshPetBook, OnRefreshPetBook);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshPetBook, OnRefreshPetBook);
        }
        mEveListen = bListen;
    }

    void OnRefreshPetBook(ClientEvent eve)
    {
        // The event must carry the pet as parameter 0.
        if (null == eve || eve.GetParametersCout() < 1)
        {
            return;
        }
        eve.GetParameter<PetManager.PetBookEvent>(ref mPetBook, 0);
        if (null == mPetBook)
        {
            return;
        }
        for (int i = 0; i < MAXFORM; ++i)
        {
            if (null == mFormTabs[i])
            {
                continue;
            }
            // For example, a pet with two forms shows tabs 0 and 1 and hides tab 2.
            bool has = i < mPetBook.mPetBookInfoList.Count;
            mFormTabs[i].gameObject.SetActive(has);
            UILabel label = ObjectCommon.GetChildUILabel(mFormTabs[i].gameObject, "Label");
            if (has && null != label)
            {
                label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(mPetBook.mPetBookInfoList[i].mBtnName);
            }
        }
        if (null != mFormTabs[0] && mPetBook.mPetBookInfoList.Count > 0)
        {
            // The first tab is pressed only when the pet has at least one form.
            mFormTabs[0].pressed = true;
        }
    }

    void OnClickFormTab(ExUIWidget sender)
    {
        // The index is checked against the current pet's form count, so a tab left from an earlier
        // pet cannot read past the list.
        if (null == mPetBook || sender.data < 0 || sender.data >= mPetBook.mPetBookInfoList.Count)
        {
            return;
        }
        PetManager.PetBookInfo info = mPetBook.mPetBookInfoList[sender.data];
        PetSheet sheet = Singleton<SheetManager>.GetInstance().GetPetSheet(info.mPetSheetName);
        // With no sheet found, the name and kind keep their old text, but the path list is still
        // rebuilt below.
        if (null != sheet)
        {
            if (null != mName)
            {
                mName.text = sheet.mShowName;
            }
            if (null != mType)
            {
                mType.text = Singleton<PetManager>.GetInstance().GetPetType(sheet.mProfessionID);
            }
        }
        // The path rows read mEventTempList, so it is set before they are added.
        Singleton<PetManager>.GetInstance().mEventTempList = info.mEventList;
        if (null != mPathList)
        {
            mPathList.Clear();
            mPathList.AddItem<CPetGetPath>(info.mEventList.Count);
        }
    }
}
