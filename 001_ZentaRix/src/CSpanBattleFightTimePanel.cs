/*
 * Fills a fixed row of schedule labels from the match's round time list each time the panel is
 * shown. Each label is written with the round's start date, a line break, and its start and end
 * time. The close button returns to the previous window through the UI manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

// 跨服赛程面板

public class CSpanBattleFightTimePanel : GameUIPanelBase
{
    public UIButton mClostBtn = null;                               //关闭按钮
    /// <summary>
    /// The label order matches the order of round_time_list entries; label i shows entry i.
    /// </summary>
    public UILabel[] mTimeListLab = null;

    #region 面板事件

    //初始化数据
    public override void OnReflectionInit()
    {
        base.OnStart();
        if (mClostBtn != null)
        {
            EventDelegate.Set(mClostBtn.onClick, OnClickCloseBtn);
        }
    }

    //打开页面回调
    public override void OnShow(System.Object showParam = null)
    {
        InitData();
    }

    //关闭页面回调
    public override void OnClose()
    {
       
    }

    //删除页面回调
    public override void OnRemove()
    {
        //清空缓存数据对象
        mClostBtn = null;
        mTimeListLab = null;
    }

    #endregion

    #region 按钮逻辑
    void InitData()
    {
        // Without match data or a time list, the labels keep whatever text they had before.
        ZentaRix.PBMatchBasic pb = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetMatchBasic();
        if (pb == null)
        {
            return;
        }
        List<ZentaRix.PBRoundTimeInfo> infoList = pb.round_time_list;
        if (infoList == null || mTimeListLab == null)
        {
            return;
        }
        for (int i = 0; i < mTimeListLab.Length; ++i)
        {
            if (mTimeListLab[i] == null)
            {
                continue;
            }
            // Labels beyond the list length, or those paired with a null entry, are left untouched
            // rather than cleared. For example, 6 labels and 4 entries leave labels 4 and 5
            // unchanged.
            if (i < infoList.Count && infoList[i] != null)
            {
                string startDate = string.Empty;
                ClientRTextSupport.GetLocalTimeRTextEx(infoList[i].battle_start, ClientRTextSupport.TDateTimeType.enDate, ref startDate);
                string startTime = string.Empty;
                ClientRTextSupport.GetLocalTimeRTextEx(infoList[i].battle_start, ClientRTextSupport.TDateTimeType.enTimeHHmm, ref startTime);
                string endTime = string.Empty;
                ClientRTextSupport.GetLocalTimeRTextEx(infoList[i].battle_end, ClientRTextSupport.TDateTimeType.enTimeHHmm, ref endTime);
                // The date and the time range come from the same battle_start value, formatted two
                // ways, with battle_end as the end of the range.
                mTimeListLab[i].text = string.Format("{0}\n{1}-{2}", startDate, startTime, endTime);
            }
        }
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("fight_time_panel");
    }


    #endregion

}
