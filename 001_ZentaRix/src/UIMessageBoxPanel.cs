/*
 * A message box configured on each show by a string dictionary with the keys buttonCount, time,
 * desc and type. OnShow lays out either a single OK button or an OK/cancel pair, and shows the
 * text. It also registers a countdown with CountDownManager, which updates a label on the cancel
 * button. Clicking OK, clicking cancel, or the countdown ending each posts its own client event
 * carrying the type value, then closes the panel. OnClose cancels any countdown still running.
 */
using System.Collections.Generic;
using FenteDex;
using UnityEngine;
using Common;

public class UIMessageBoxPanel : GameUIPanelBase
{
    /// <summary>
    /// Countdown length in seconds; it is 0 when the key is missing or cannot be parsed.
    /// </summary>
    private int time;
    private string desc;
    private int buttonCount;
    /// <summary>
    /// This value is passed back as the parameter of every result event.
    /// </summary>
    private int uiType;

    private UIRichLabel contentLabel;
    private ExUIButton button1;
    private ExUIButton button2;
    private ExUIButton button3;
    private UILabel countDownLab;
    private GameObject buttonGroup;


    private CountDownManager.CountDonwRegisterInfo info;

    void Awake()
    {
        time = 0;
        desc = string.Empty;
        buttonCount = 1;
        uiType = 0;
        info = null;
        

        GameObject go = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        button1 = ObjectCommon.GetChildComponent<ExUIButton>(go, "b1");        
        button2 = ObjectCommon.GetChildComponent<ExUIButton>(go, "lv1/b2");
        button3 = ObjectCommon.GetChildComponent<ExUIButton>(go, "lv1/b3");
        if(button3 != null)
        {
            // The countdown label sits on the cancel button inside lv1, so in the one-button
            // layout it is hidden along with that group.
            countDownLab = ObjectCommon.GetChildUILabel(button3.gameObject, "rl");
        }
        buttonGroup = ObjectCommon.GetChild(go, "lv1", false);
        contentLabel = ObjectCommon.GetChildComponent<UIRichLabel>(go, "rl1");
    }

    public override void OnRemove()
    {
        time = 0;
        desc = string.Empty;
        buttonCount = 1;
        uiType = 0;

        contentLabel = null;
        button1 = null;
        button2 = null;
        button3 = null;
        countDownLab = null;
        buttonGroup = null;
    }

    public override void OnClose()
    {
        // This resets the configuration but leaves uiType as it is; OnRemove resets that too.
        time = 0;
        desc = string.Empty;
        buttonCount = 1;

        // 取消倒计时
        if (info != null)
        {
            CountDownManager.GetInstance().CancleCountDown(ref info);
            info = null;
        }
    }

    public override void OnShow(object showParam = null)
    {
        if (showParam != null)
        {
            string strButtonCount, strTime, strUIType;
            // showParam is read as a Dictionary<string,string>. A missing key leaves desc null and
            // the numbers at 0.
            Dictionary<string, string> param = showParam as Dictionary<string, string>;
            param.TryGetValue("buttonCount", out strButtonCount);
            param.TryGetValue("time", out strTime);
            param.TryGetValue("desc", out desc);
            param.TryGetValue("type", out strUIType);
            // A failed parse leaves 0, so a missing buttonCount falls to the default case and
            // neither layout is changed.
            int.TryParse(strButtonCount, out buttonCount);
            int.TryParse(strTime, out time);
            int.TryParse(strUIType, out uiType);

            switch (buttonCount) 
            { 
            // One button: the lv1 group holding b2 and b3 is hidden, and b1 acts as OK.
            case 1:
                buttonGroup.SetActive(false);
                button1.gameObject.SetActive(true);

                UIEventListener ui_1 = UIEventListener.Get(button1.gameObject);
                if (null != ui_1)
                {
                    ui_1.onClick = OnClickOKBtn;
                }
                break;
            // Two buttons: b1 is hidden, b2 acts as OK, and b3 acts as cancel.
            case 2:
                buttonGroup.SetActive(true);
                button1.gameObject.SetActive(false);

                UIEventListener ui_2_1 = UIEventListener.Get(button2.gameObject);
                if (null != ui_2_1)
                {
                    ui_2_1.onClick = this.OnClickOKBtn;
                }

                UIEventListener ui_2_2 = UIEventListener.Get(button3.gameObject);
                if (null != ui_2_2)
                {
                    ui_2_2.onClick = this.OnClickCancelBtn;
                }
                break;
            default:
                break;
            }

            if (contentLabel != null)
            {
                contentLabel.text = desc;
            }

            if (countDownLab != null)
            {
                countDownLab.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("cancel_countdown_time"), time);
            }
            // The returned handle is kept so OnClose can cancel the countdown.
            info = CountDownManager.GetInstance().RegisterCountDown(time, OnTimeRemainingChanged, OnTimeEnd);
        }
    }

    private void Close()
    {
        GameUIManager.instance.CloseWindowToRollback("message_box_panel");
    }

    private void OnClickOKBtn(GameObject button)
    {
        ClientEvent ev = ClientEventManager.GetInstance().AddEvent(GameEventID.GEMessageBoxClickOK);
        if (ev != null)
        {
            ev.AddParameter(uiType);
        }
        Close();
    }

    private void OnClickCancelBtn(GameObject button)
    {
        ClientEvent ev = ClientEventManager.GetInstance().AddEvent(GameEventID.GEMessageBoxClickCancel);
        if (ev != null)
        {
            ev.AddParameter(uiType);
        }
        Close();
    }
    private void OnTimeRemainingChanged(float remainTime)
    {
        if (countDownLab != null)
        {
            // This adds one and then truncates, so 2.3 remaining shows 3, 0.4 shows 1, and exactly
            // 2.0 shows 3.
            int remainTimeInt = (int)(remainTime + 1);
            countDownLab.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("cancel_countdown_time"), remainTimeInt);
        }
    }

    private void OnTimeEnd()
    {
        // The handle is cleared before Close, so OnClose, if it runs, has no finished countdown to
        // cancel.
        info = null;
        ClientEvent ev = ClientEventManager.GetInstance().AddEvent(GameEventID.GEMessageBoxTimeEndUp);
        if (ev != null)
        {
            ev.AddParameter(uiType);
        }
        Close();
    }
}
