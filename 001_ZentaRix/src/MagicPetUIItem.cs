/*
 * Holds the magic-pet list UI pieces. `MagicBar` is a holder for an aptitude slider, two labels
 * and an effect. `UIMagicPetItem` is one row of the pet list. It draws the pet's name, level,
 * icon, battle marker and in-use marker from `MagicPetManager` by row index. On selection it
 * raises `GEMagicPetItem` carrying that pet's data. It subscribes to `GEMagicPetSurfaceApply` in
 * `Awake` and unsubscribes in `OnDestroy`, so that the in-use marker stays current.
 */
using UnityEngine;

internal class MagicBar
{
    public UISlider mAptitude = null;
    public UILabel mAptitudeTitle = null;
    public UILabel mAptitudeNum = null;
    public UIDynamicEffect mEffect = null;

    public MagicBar()
    {

    }

    /// <summary>
    /// Drops all widget references and closes the effect; the bar is unusable afterwards.
    /// </summary>
    public void Clear()
    {
        mAptitude = null;
        mAptitudeTitle = null;
        mAptitudeNum = null;
        if (null != mEffect)
        {
            mEffect.OnClose();
            mEffect = null;
        }
    }

    /// <summary>
    /// Resets the widgets for reuse: the slider returns to 1 and both labels are emptied, while the
    /// references stay.
    /// </summary>
    public void ClearData()
    {
        if (null != mEffect)
        {
            mEffect.OnClose();
        }
        if (null != mAptitude)
        {
            mAptitude.value = 1;
        }
        if(null != mAptitudeTitle)
        {
            mAptitudeTitle.text = string.Empty;
        }
        if(null != mAptitudeNum)
        {
            mAptitudeNum.text = string.Empty;
        }
    }
}



internal class UIMagicPetItem:UIListItem
{
    /// <summary>
    /// Sprite names for the row background: the first is used when the row is not selected, the
    /// second when it is.
    /// </summary>
    private const string WEIXUAN = "weixuanzhong";
    private const string XUAN = "xuanzhong";

    private UILabel mMagicName;
    private UILabel mMagicLevel;
    private UIGameItemEx2 mMagicItem;
    private UISprite mBg;
    private GameObject mBattleFlag;
    private GameObject m_obj_use = null;

    public UIMagicPetItem()
    {

    }

    private void Awake()
    {
        mMagicName = ObjectCommon.GetChildUILabel(gameObject, "name");
        mMagicLevel = ObjectCommon.GetChildUILabel(gameObject, "lv");
        GameObject Petitem = ObjectCommon.GetChild(gameObject, "it0", false);
        if(null != Petitem)
        {
            mMagicItem = Petitem.AddComponent<UIGameItemEx2>();
        }
        mBg = ObjectCommon.GetChildUISprite(gameObject, "bg");
        if(null != mBg)
        {
            mBg.spriteName = WEIXUAN;
        }

        UIButton selectbtn = gameObject.GetComponent<UIButton>();
        if(null != selectbtn)
        {
            EventDelegate.Set(selectbtn.onClick, OnClickBtn);
        }

        mBattleFlag = ObjectCommon.GetChild(gameObject, "select", false);
        if(null != mBattleFlag)
        {
            mBattleFlag.SetActive(false);
        }

        m_obj_use = ObjectCommon.GetChild(gameObject, "use", false);

        if(null != m_obj_use)
        {
            m_obj_use.SetActive(false);
        }

        // Paired with the removal in `OnDestroy`, so a destroyed row stops receiving surface-apply
        // events.
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMagicPetSurfaceApply, OnMagicPetSurfaceApply);
    }

    private void OnDestroy()
    {
        mMagicName = null;
        mMagicLevel = null;
        mBg = null;
        if(null != mMagicItem)
        {
            mMagicItem.Clear();
            mMagicItem = null;
        }
        mBattleFlag = null;
        m_obj_use = null;

        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMagicPetSurfaceApply, OnMagicPetSurfaceApply);
    }

    public override void OnInitItem()
    {
        // Only a row bound to a list position is drawn; an unbound row keeps its previous content.
        if(mIndex >-1)
        {
            ZentaRix.PBMagicPetItem data = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetMagicInfoByIndex(index);
            if(null == data)
            {
                return;
            }
            T3Sheets.MagicPetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetMagicPetSheet(data.sheet_name);
            if(null == sheet)
            {
                return;
            }
            if(null != mMagicName)
            {
                mMagicName.text = sheet.GetName();
            }
            // Locked pets show a fixed string in place of a level; unlocked ones format "BuildLv"
            // with `cur_level`.
            if(!data.is_unlock)
            {
                if (null != mMagicLevel)
                {
                    mMagicLevel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoPropClass");
                }
            }
            else
            {
                if (null != mMagicLevel)
                {
                    mMagicLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), data.cur_level.ToString());
                }
            }
            if(null != mMagicItem)
            {
                mMagicItem.SetMagicPet(sheet);
            }
            // The flag marks the pet whose id matches the manager's battle pet id; every other row
            // hides it.
            if(data.id ==  FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetBattleMagicPetId())
            {
                if(null != mBattleFlag)
                {
                    mBattleFlag.SetActive(true);
                }
            }else
            {
                if(null != mBattleFlag)
                {
                    mBattleFlag.SetActive(false);
                }
            }

            // When the selected row is rebuilt, the selection is re-applied and the pet event is
            // raised again.
            if (mSelectIndex == mIndex)
            {
                ShowInfo();
            }

            if (null != m_obj_use)
            {
                m_obj_use.SetActive(data.id == FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().MagicPetEffectId);
            }
        }
    }

    /// <summary>
    /// Re-reads this row's pet and refreshes only the in-use marker against the manager's
    /// `MagicPetEffectId`.
    /// </summary>
    void OnMagicPetSurfaceApply(ClientEvent eve)
    {
        ZentaRix.PBMagicPetItem data = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetMagicInfoByIndex(index);
        if (null == data)
        {
            return;
        }

        if (null != m_obj_use)
        {
            m_obj_use.SetActive(data.id == FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().MagicPetEffectId);
        }

    }

    public override void SetSelect(bool state)
    {
        if(null != mBg)
        {
            if(state)
            {
                mBg.spriteName = XUAN;
            }else
            {
                mBg.spriteName = WEIXUAN;
            }
        }
      
    }
    private void OnClickBtn()
    {
        ShowInfo();
    }

    /// <summary>
    /// The list's selection is updated first; the `GEMagicPetItem` event, with the pet data as its
    /// parameter, is raised only if the pet lookup succeeds.
    /// </summary>
    void ShowInfo()
    {
        if(null != listView)
        {
            listView.SetSelectByIndex(index);
        }
        ZentaRix.PBMagicPetItem petinfo = FenteDex.Singleton<FenteDex.MagicPetManager>.GetInstance().GetMagicInfoByIndex(index);
        if(null == petinfo)
        {
            return;
        }
        ClientEvent ev = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEMagicPetItem);
        if (null != ev)
        {
            ev.AddParameter(petinfo);
        }
    }

}
