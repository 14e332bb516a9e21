/*
 * Shows a list of magic pets the player can pick to join a team slot. The panel gets the row count
 * from MagicPetManager.GetUpBattleMagicList, while each CMagicIcon row reads its own pet by index
 * from GetUpBattleMagicListTemp. So the two lists must line up, or rows past the end of the second
 * one stay blank. Clicking a row sends a join-team request with the pet's sheet ID and the
 * manager's GridSlot. Clicking a row's item icon only moves the list selection.
 */
using System.Collections.Generic;
using UnityEngine;

using SPELL;
using FenteDex;
using ZentaRix;
using Common;
using Pathfinding;

public class CMagicSelectPanel : GameUIPanelBase
{
    private UIListView mListView = null;
    private GameObject mNone = null;

    /// <summary>
    /// All widgets are looked up under "Anchor/window". If that child is missing, no button is
    /// wired and mListView stays null.
    /// </summary>
    void Awake()
    {
        GameObject parent = ObjectCommon.GetChild(this.gameObject, "Anchor/window", false);
        if (null == parent)
        {
            return;
        }

        //关闭
        UIButton btn0 = ObjectCommon.GetChildUIButton(parent, "btn0");
        if (null != btn0)
        {
            EventDelegate.Set(btn0.onClick, OnClickClose);
        }
        
        //list
        mListView = ObjectCommon.GetChildUIListView(parent, "listview/ListView");

        UIButton btn1 = ObjectCommon.GetChildUIButton(parent, "Btn1");
        if (null != btn1)
        {
            EventDelegate.Set(btn1.onClick, OnClickOk);
        }

        mNone = ObjectCommon.GetChild(parent, "none", false);
    }

    public override void OnShow(object showParam = null)
    {
        FlushUIInfo();
    }

    public override void OnRemove()
    {
        // References are dropped on remove, so FlushUIInfo does nothing after that until Awake
        // runs again.
        mListView = null;
        mNone = null;
    }

    public override void OnClose()
    {
        
    }


    private void OnClickOk()
    {
    }

    private void FlushUIInfo()
    {
        // A null list leaves the panel as it was. An empty list shows the "none" object and clears
        // the list view.
        List<PBMagicPetItem> magicPets = FenteDex.Singleton<MagicPetManager>.GetInstance().GetUpBattleMagicList();
        if (magicPets == null)
        {
            return;
        }

        if (magicPets.Count > 0)
        {
            if (null != mNone)
            {
                mNone.SetActive(false);
            }
        }
        else
        {
            if (null != mNone)
            {
                mNone.SetActive(true);
            }
        }

        if (mListView == null)
        {
            return;
        }

        mListView.Clear();
        // Creates one CMagicIcon row per pet and selects the first row, which calls that row's
        // SetSelect.
        mListView.AddItem<CMagicIcon>(magicPets.Count);
        mListView.SetSelectByIndex(0);
    }

    private void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("magicpet_select_panel");
    }

}


/*
 * 
 * CMagicIcon
 * 
*/
class CMagicIcon : UIListItem
{
    /// <summary>
    /// Star sprites "stars/bg0" to "stars/bg7" are looked up. Missing ones are skipped, so
    /// mStarSprite can hold fewer than eight.
    /// </summary>
    private const int MAXSTAR = 8;

    GameObject mSelect = null;
    UILabel mLevel = null;
    UIGameItemEx2 mUIItem = null;
    UILabel mName = null;
    List<UISprite> mStarSprite = new List<UISprite>();

    private PBMagicPetItem node = null;

    void Awake()
    {
        UIButton btn = this.gameObject.GetComponent<UIButton>();
        if (null != btn)
        {
            EventDelegate.Set(btn.onClick, OnClickSelectItem);
        }

        mSelect = ObjectCommon.GetChild(this.gameObject, "select", false);
        mLevel = ObjectCommon.GetChildUILabel(this.gameObject, "lv");


        GameObject mIconParent = ObjectCommon.GetChild(this.gameObject, "it", false);
        if (mIconParent != null)
        {
            // An existing UIGameItemEx2 is reused, but the click handler is only attached when the
            // component is added here.
            mUIItem = mIconParent.GetComponent<UIGameItemEx2>();
            if (mUIItem == null)
            {
                mUIItem = mIconParent.AddComponent<UIGameItemEx2>();
                mUIItem.SetOnClicked(OnClickGameItemEx2);
            }

        }
        
        mName = ObjectCommon.GetChildUILabel(this.gameObject, "it/pet_name");

        UISprite sprite = null;
        for (int i = 0; i < MAXSTAR; i++)
        {
            sprite = ObjectCommon.GetChildUISprite(this.gameObject, "stars/bg" + i);
            if (null == sprite)
            {
                continue;
            }

            if (mStarSprite == null)
            {
                mStarSprite = new List<UISprite>();
            }

            mStarSprite.Add(sprite);
        }
    }

    void OnDestroy()
    {
        mSelect = null;
        mLevel = null;
        mName = null;
        node = null;

        if (null != mUIItem)
        {
            mUIItem.Clear();
            mUIItem = null;
        }

        if (mStarSprite != null)
        {
            mStarSprite.Clear();
        }
    }

    public override void OnInitItem()
    {
        List<PBMagicPetItem> magicPets = FenteDex.Singleton<MagicPetManager>.GetInstance().GetUpBattleMagicListTemp();
        if (magicPets == null)
        {
            return;
        }

        // mIndex is checked against the temp list, and an out-of-range row keeps whatever it last
        // showed.
        if (mIndex > -1 && mIndex < magicPets.Count)
        {
            node = magicPets[mIndex];
            if (node == null)
                return;

            //level
            if (null != mLevel)
            {
                mLevel.text = string.Format("Lv.{0}", node.cur_level.ToString());
            }

            //name/icon
            if (null != mName)
            {
                // The sheet lookup, and with it the icon update, only runs when the name label
                // exists. The icon may get a null sheet.
                T3Sheets.MagicPetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetMagicPetSheet(node.sheet_name);
                if (sheet != null)
                {
                    mName.text = sheet.GetName();
                }

                if (null != mUIItem)
                {
                    mUIItem.SetMagicPet(sheet);
                }
            }


            //star
            if (mStarSprite != null)
            {
                for (int i = 0; i < mStarSprite.Count; i++)
                {
                    if (null == mStarSprite[i])
                    {
                        continue;
                    }

                    // For example, a star_level of 3 sets sprites 0 to 2 to "xing1" and the rest
                    // to "xing2".
                    if (i < node.star_level)
                    {
                        mStarSprite[i].spriteName = "xing1";
                    }
                    else
                    {
                        mStarSprite[i].spriteName = "xing2";
                    }
                }

            }
        
        }
        


    }


    void OnClickSelectItem()
    {
        if (node == null)
        {
            return;
        }

        T3Sheets.MagicPetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetMagicPetSheet(node.sheet_name);
        if (sheet == null)
        {
            return;
        }

        // Sends the join request with the sheet's mMagicPetID and the slot held in
        // MagicPetManager.GridSlot. This panel doesn't close or refresh after sending.
        T3MsgHandle.MsgPet.SendMagicPetJoinTeamRequest(sheet.mMagicPetID, FenteDex.Singleton<MagicPetManager>.GetInstance().GridSlot);
    }

    public override void SetSelect(bool state)
    {
        if (mSelect != null)
        {
            mSelect.SetActive(state);
        }
    }

    /// <summary>
    /// Clicking the icon only selects this row in the list. The join request is sent from the row's
    /// own button.
    /// </summary>
    public void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
    }

}
