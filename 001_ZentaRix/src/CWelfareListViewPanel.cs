/*
 * Populates the welfare tab list when it is created. The item type and count depend on
 * WelfareManager's current welfare tab: daily items use its daily tab count, and achievement items
 * use AchievementManager's key count.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3Sheets;
using T3StringManager;

public class CWelfareListViewPanel : MonoBehaviour
{
    void Awake()
    {
        UIListView list = this.GetComponent<UIListView>();
        if (list == null)
        {
            return;
        }

        switch (Singleton<FenteDex.WelfareManager>.GetInstance().mWelfareType)
        {
            case CWelfarePanel.ETabType.EDaily:
                list.AddItem<CDaliyTabItem>(Singleton<FenteDex.WelfareManager>.GetInstance().GetDailyTabCount());
                break;
            case CWelfarePanel.ETabType.EAchieve:
                list.AddItem<CAchieveTabItem>(FenteDex.Singleton<AchievementManager>.GetInstance().GetKeysCount());
                break;
            // Any other tab type leaves the list empty.
            default:
                break;
        }
    }
}
