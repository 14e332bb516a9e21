/*
 * Shows a timed progress bar for a collect action. OnShow reads the duration in seconds from the
 * quest manager and resets the bar. Update then adds frame time, keeps the collect animation
 * playing and, once time runs out, fires the quest manager's completion callback and closes the
 * panel. OnClose resets the collect state shared through the dungeon, quest and battlefield
 * managers, and OnRemove clears the completion callback.
 */
using UnityEngine;
using FenteDex;

public class CCollectPanel : GameUIPanelBase
{
    private float m_DeltaTime;//已持续时间
    private int m_TotalTime;//总持续时间

    private UILabel m_Title;
    private UISlider m_Slider;

    private void Awake()
    {
        GameObject objctWind = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (null == objctWind)
        {
            Debug.LogError("can't find win obj in CCollectPanel");
            return;
        }

        m_Title = ObjectCommon.GetChildUILabel(objctWind, "title");
        m_Slider = ObjectCommon.GetChildComponent<UISlider>(objctWind, "bar");
    }

    public override void OnShow(System.Object showParam = null)
    {
        // The duration is read on every show, so it is whatever the quest manager holds at that
        // moment. Elapsed time is reset only after the UI setup.
        m_TotalTime = Singleton<QuestMgrEx>.GetInstance().mCollectTime;
        if (m_Slider != null)
        {
            m_Slider.value = 0f;
        }
        InitUI();

        m_DeltaTime = 0f;
    }

    private void InitUI()
    {
        if (m_Title != null)
        {
            m_Title.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Contiuneing");
        }
    }

    void Update()
    {
        m_DeltaTime += Time.deltaTime;

        if (m_Slider != null)
        {
            // Example: with a total of 4 seconds and 1 second elapsed, the bar shows 0.25. A total
            // of 0 leaves the fraction at 1, and the first frame already counts as finished.
            float fPercent = 1f;
            if (m_TotalTime != 0)
            {
                fPercent = m_DeltaTime / m_TotalTime;
            }


            UserEntity me = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (me != null)
            {
                // This runs every frame while a collect animation type is set and the player is
                // not fishing, so the pose is re-applied for the whole bar.
                if (Singleton<BattlefieldManager>.GetInstance().mColloctType != Common.TAnimStateStateId.Idle && me.IsFishing() == false)
                {
                    me.SetAnimation(Singleton<BattlefieldManager>.GetInstance().mColloctType, WrapMode.Default, Common.EAnimCrossFadeType.Default, false);
                }
            }

            // This check sits inside the slider null check, so without a slider the completion
            // callback and the close never run from here.
            if (m_DeltaTime >= m_TotalTime)
            {
                //执行完了
                if (Singleton<QuestMgrEx>.GetInstance().LoadCompleteEvent != null)
                {
                    Singleton<QuestMgrEx>.GetInstance().LoadCompleteEvent();
                }
                GameUIManager.instance.CloseWindowToRollback("collect_panel");
                Singleton<QuestMgrEx>.GetInstance().OpType = Common.TMoveToWorkType.Attack;
            }

            //单位秒
            m_Slider.value = fPercent;
        }
    }

    public override void OnRemove()
    {
        m_Title = null;
        m_Slider = null;
        Singleton<QuestMgrEx>.GetInstance().LoadCompleteEvent = null;
    }

    public override void OnClose()
    {
        // Only a pick-material action reports the collection to the dungeon manager and resets the
        // collect animation. Every close then sets the collect flag, the action type and the
        // animation type back to their idle values.
        if (Singleton<QuestMgrEx>.GetInstance().OpType == Common.TMoveToWorkType.PickMaterial)
        {
            if (Singleton<DungeonManager>.GetInstance().mIsCollot == true)
            {
                Singleton<DungeonManager>.GetInstance().CollectInfo();
            }

            //重置武器
            if (xyjClient.Setting != null && xyjClient.Setting.SetPalyerWeapon){
                Singleton<BattlefieldManager>.GetInstance().SetColloctAni(null);
            }
        }


        Singleton<DungeonManager>.GetInstance().mIsCollot = false;
        Singleton<QuestMgrEx>.GetInstance().OpType = Common.TMoveToWorkType.Attack;
        Singleton<BattlefieldManager>.GetInstance().mColloctType = Common.TAnimStateStateId.Idle;
    }
}
