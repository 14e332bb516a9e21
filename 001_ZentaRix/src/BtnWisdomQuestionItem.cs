/*
 * Drives one answer option of a quiz question. Init binds the button's child widgets and routes
 * clicks to a supplied callback. Flush loads the answer ID and text, and ShowResult, SetSelected
 * and FlushOptionInfo then change how the option looks. The display methods skip any widget that
 * Init did not find.
 */
using Common;
using FenteDex;
using UnityEngine;

public class BtnWisdomQuestionItem
{
    /// <summary>
    /// These are the background sprite names SetSelected swaps between: WEIXUAN when the option is
    /// not selected, XUAN when it is.
    /// </summary>
    const string WEIXUAN = "enjian";
    const string XUAN = "enjian1";

    //控件相关
    public UnityEngine.GameObject mObj;
    public UIButton mBtnSelect;
    public UISlicedSprite mBackSprite;
    public UISprite mSprRight;
    public UISprite mSprWrong;
    public UILabel mLblBtnDes;
    public UILabel mLblDes;
    /// <summary>
    /// Set by Flush and passed back through mCallBack on a click. It stays 0 until Flush gets a
    /// non-null answer.
    /// </summary>
    public int mAnswerID;
    public System.Action<int, BtnWisdomQuestionItem> mCallBack;

    /// <summary>
    /// Drops widget and callback references but keeps mAnswerID, so Init must run again before
    /// reuse.
    /// </summary>
    public void Clear()
    {
        mObj = null;
        mBtnSelect = null;
        mBackSprite = null;
        mSprRight = null;
        mSprWrong = null;
        mLblBtnDes = null;
        mLblDes = null;
        mCallBack = null;
    }

    public void Init(UnityEngine.GameObject obj, System.Action<int, BtnWisdomQuestionItem> callback)
    {
        // A null object leaves every field untouched, so earlier bindings remain.
        if (obj == null)
            return;

        mObj = obj;
        this.mCallBack = callback;
        this.mBtnSelect = obj.GetComponent<UIButton>();
        if (mBtnSelect != null)
        {
            // EventDelegate.Set replaces any handlers already on onClick, so repeated Init calls
            // still fire the callback once per click.
            EventDelegate.Set(mBtnSelect.onClick, new EventDelegate.Callback(OnBtnSelectClick));
        }

        // Children are found by name: s1 and s2 are the right and wrong marks, $l1 the answer
        // text, l1 the vote line and ss1 the background.
        mSprRight = ObjectCommon.GetChildUISlicedSprite(obj, "s1");
        mSprWrong = ObjectCommon.GetChildUISlicedSprite(obj, "s2");
        mLblBtnDes = ObjectCommon.GetChildUILabel(obj, "$l1");

        mLblDes = ObjectCommon.GetChildUILabel(obj, "l1");

        mBackSprite = ObjectCommon.GetChildUISlicedSprite(obj, "ss1");
    }

    /// <summary>
    /// 按键回调
    /// </summary>
    public void OnBtnSelectClick()
    {
        if (mCallBack != null)
        {
            mCallBack.Invoke(mAnswerID, this);
        }
    }

    /// <summary>
    /// 展示回答结果
    /// </summary>
    public void ShowResult(bool isSucess)
    {
        // Shows exactly one of the two marks: true shows the right mark and hides the wrong one,
        // false does the reverse.
        if (mSprRight != null)
        {
            mSprRight.gameObject.SetActive(isSucess);
        }
        if (mSprWrong != null)
        {
            mSprWrong.gameObject.SetActive(!isSucess);
        }
    }

    public void HideRightAndWrongSprite()
    {
        if (mSprRight != null)
        {
            mSprRight.gameObject.SetActive(false);
        }
        if (mSprWrong != null)
        {
            mSprWrong.gameObject.SetActive(false);
        }
    }

    //点击之后选项选中
    public void SetSelected(bool boo)
    {
        if (mBackSprite != null)
        {
            mBackSprite.spriteName = boo ? XUAN : WEIXUAN;
        }
    }

    /// <summary>
    /// 刷新页面
    /// </summary>
    public void Flush(QuestionAnswer answerInfo)
    {
        // A null answer keeps the previous ID and text.
        if (answerInfo == null)
            return;

        mAnswerID = answerInfo.Id;
        //界面显示内容更新
        if (mLblBtnDes != null)
        {
            mLblBtnDes.text = answerInfo.Des;
        }
    }

    /// <summary>
    /// 设置有投票的人数显示
    /// </summary>
    /// <param name="rate"></param>
    public void FlushOptionInfo(int rate)
    {
        if (mLblDes != null)
        {
            TQuestStage stage = QuestionManager.GetInstance().GetQuesitonStage();
            // The vote line appears only in the enSecondAnswer stage and is hidden in any other
            // stage, whatever rate is passed.
            if (stage == TQuestStage.enSecondAnswer)
            {
                mLblDes.gameObject.SetActive(true);
                string s = T3StringManager.StringManagerParser.instance().GetStaticStringVal("WisdomSelectDes");
                mLblDes.text = string.Format(s, rate);
            }
            else
            {
                mLblDes.gameObject.SetActive(false);
            }
        }
    }

    public void SetEmphasize(bool active)
    {
    }
}
