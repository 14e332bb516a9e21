/*
 * Drives one bracket entry of a cross-server battle screen, with side A and side B. Awake finds
 * the child widgets by path, hooks the two click handlers and starts buttons, markers and effects
 * hidden or disabled. Callers then fill the item through one of three public methods:
 * InitData(roundIndex, pb, type) shows both camps of one battle, InitData(isFirst, ...) fills one
 * side from an earlier battle's result, and InitLoseData fills one side with the camp not picked
 * by win_camp_id. Every fill compares mRoundIndex with the current round from CrossGroupManager to
 * choose texts, sprites and effects. A click either offers to watch a running battle or opens the
 * support panel for a camp held in mPBBattle.
 */
using UnityEngine;
using ZentaRix;
using GCGame;
using GCGame.Table;
using Protocol;

/// <summary>
/// 跨服战战斗界面的列表项
/// </summary>
public class CSpanBattleFightListItem : MonoBehaviour
{
    /// <summary>
    /// 连接线亮了
    /// </summary>
    const string OnLight = "xian12";
    /// <summary>
    /// 连接线灭了
    /// </summary>    
    const string OffLight = "xian22";
    /// <summary>
    /// 延长线亮了
    /// </summary>
    const string OnLightEx = "xian1";
    /// <summary>
    /// 延长线灭了
    /// </summary>
    const string OffLightEx = "xian2";
    /// <summary>
    /// 亮1
    /// </summary>
    const string OnLightBack = "1";
    /// <summary>
    /// 亮2
    /// </summary>
    const string OffLightBack = "2";

    /// <summary>
    /// A名字
    /// </summary>
    public UILabel mNameLabA;
    /// <summary>
    /// B名字
    /// </summary>
    public UILabel mNameLabB;

    /// <summary>
    /// A背景
    /// </summary>
    public UISprite mBackSpriteA;
    /// <summary>
    /// B背景
    /// </summary>
    public UISprite mBackSpriteB;

    /// <summary>
    /// A连接线
    /// </summary>
    public UISprite mLineSpriteA;
    /// <summary>
    /// 延长线
    /// </summary>
    public UISprite mLineSpriteEx;
    /// <summary>
    /// B连接线
    /// </summary>
    public UISprite mLineSpriteB;

    /// <summary>
    /// A的助威
    /// </summary>
    public GameObject mSupportGoA;
    /// <summary>
    /// B的助威
    /// </summary>
    public GameObject mSupportGoB;

    /// <summary>
    /// A的战斗
    /// </summary>
    public GameObject mFightGoA;
    /// <summary>
    /// B的战斗
    /// </summary>
    public GameObject mFightGoB;

    /// <summary>
    /// A队伍的按键
    /// </summary>
    public UIButton mCampABtn;
    /// <summary>
    /// B队伍的按键
    /// </summary>
    public UIButton mCampBBtn;

    /// <summary>
    /// A队伍的特效动态效果
    /// </summary>
    public UIButtonScale mCampABtnScale;
    /// <summary>
    /// B队伍的特效动态效果
    /// </summary>
    public UIButtonScale mCampBBtnScale;

    /// <summary>
    /// A的特效
    /// </summary>
    public UIDynamicEffect mAEffect;
    /// <summary>
    /// B的特效
    /// </summary>
    public UIDynamicEffect mBEffect;

    /// <summary>
    /// Battle whose camps the support clicks and FillLineData read. The first InitData sets it.
    /// FillNextCampData can also create it and write advancing camps into its camp_a or camp_b.
    /// </summary>
    private PBBattle mPBBattle;
    /// <summary>
    /// A队伍PB
    /// </summary>
    private PBBattle mPBBattleA;
    /// <summary>
    /// B队伍PB
    /// </summary>
    private PBBattle mPBBattleB;

    /// <summary>
    /// Battle id captured when a side is clicked during a running battle, read later when the
    /// confirm window calls OnMatchEvent.
    /// </summary>
    private ulong mWatchBattleID;

    private EPBRoundType mRoundType = EPBRoundType.ERoundType_Group;
    /// <summary>
    /// Compared with the current round's round_index to choose lit or unlit styling and texts;
    /// stays -1 until an Init method runs.
    /// </summary>
    private int mRoundIndex = -1;

    /// <summary>
    /// Looks widgets up by child path under "0" (side A) and "1" (side B), overwriting any
    /// serialized references. If a side's child is missing, that side's fields keep whatever was
    /// assigned before. mLineSpriteEx is always looked up.
    /// </summary>
    void Awake()
    {
        mLineSpriteEx = ObjectCommon.GetChildUISprite(gameObject, "lineex");
        var aGo = ObjectCommon.GetChild(gameObject, "0", false);
        if (aGo != null)
        {
            mLineSpriteA = ObjectCommon.GetChildUISprite(aGo, "lianjiexian");
            mBackSpriteA = ObjectCommon.GetChildUISprite(aGo, "0/kuang");
            if (mBackSpriteA != null)
            {
                mAEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(mBackSpriteA.gameObject, "effect");
                if (mAEffect != null)
                {
                    mAEffect.gameObject.SetActive(false);
                }
            }
            
            mNameLabA = ObjectCommon.GetChildUILabel(aGo, "0/name");
            mCampABtn = ObjectCommon.GetChildUIButton(aGo, "0");
            if (mCampABtn != null)
            {
                // Replaces any handlers already on the button's onClick list, so repeated Awake
                // calls do not stack handlers.
                EventDelegate.Set(mCampABtn.onClick, OnCampABtnClick);
                // Button and its scale effect start disabled; SetBtnActive turns them on only once
                // a fill finds a real camp.
                mCampABtn.enabled = false;
                mCampABtnScale = mCampABtn.GetComponent<UIButtonScale>();
                if (mCampABtnScale != null)
                    mCampABtnScale.enabled = false;
            }

            mSupportGoA = ObjectCommon.GetChild(aGo, "0/wei", false);
            if (mSupportGoA != null)
            {
                mSupportGoA.SetActive(false);
            }
            mFightGoA = ObjectCommon.GetChild(aGo, "0/fight", false);
            if (mFightGoA != null)
            {
                mFightGoA.SetActive(false);
            }
        }
        var bGo = ObjectCommon.GetChild(gameObject, "1", false);
        if (bGo != null)
        {
            mLineSpriteB = ObjectCommon.GetChildUISprite(bGo, "lianjiexian");
            mBackSpriteB = ObjectCommon.GetChildUISprite(bGo, "0/kuang");
            if (mBackSpriteB != null)
            {
                mBEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(mBackSpriteB.gameObject, "effect");
                if (mBEffect != null)
                {
                    mBEffect.gameObject.SetActive(false);
                }
            }
            mNameLabB = ObjectCommon.GetChildUILabel(bGo, "0/name");
            mCampBBtn = ObjectCommon.GetChildUIButton(bGo, "0");
            if (mCampBBtn != null)
            {
                EventDelegate.Set(mCampBBtn.onClick, OnCampBBtnClick);
                mCampBBtn.enabled = false;
                mCampBBtnScale = mCampBBtn.GetComponent<UIButtonScale>();
                if (mCampBBtnScale != null)
                    mCampBBtnScale.enabled = false;
            }
            
            
            mSupportGoB = ObjectCommon.GetChild(bGo, "0/wei", false);
            if (mSupportGoB != null)
            {
                mSupportGoB.SetActive(false);
            }
            mFightGoB = ObjectCommon.GetChild(bGo, "0/fight", false);
            if (mFightGoB != null)
            {
                mFightGoB.SetActive(false);
            }
        }

        

    }

    /// <summary>
    /// Drops every widget and battle reference and resets the round index and watch id, so nothing
    /// from an old battle survives.
    /// </summary>
    void OnDestroy()
    {
        mNameLabA = null;
        mLineSpriteA = null;
        mSupportGoA = null;
        mFightGoA = null;

        mNameLabB = null;
        mLineSpriteB = null;
        mSupportGoB = null;
        mFightGoB = null;

        mCampABtn = null;
        mCampBBtn = null;

        mLineSpriteEx = null;
        mBackSpriteA = null;
        mBackSpriteB = null;

        mCampABtnScale = null;
        mCampBBtnScale = null;
        mRoundIndex = -1;

        mPBBattle = null;
        mPBBattleA = null;
        mPBBattleB = null;

        mAEffect = null;
        mBEffect = null;

        mWatchBattleID = 0;
    }

    /// <summary>
    /// Shows a whole battle. pb becomes mPBBattle, and FillLineData reads it, so it must be stored
    /// before the line fills below. A null pb turns both sides into placeholders through ClearData
    /// and leaves the connector lines untouched.
    /// </summary>
    public void InitData(int roundIndex, PBBattle pb,EPBRoundType type)
    {
        mPBBattle = pb;
        mRoundType = type;

        // Clearing the per-side battles makes both click handlers skip the watch branch and use
        // the support path on mPBBattle's camps.
        mPBBattleA = null;
        mPBBattleB = null;

        mRoundIndex = roundIndex;
        if (pb == null)
        {
            ClearData(mNameLabA, mLineSpriteA, mBackSpriteA,mCampABtnScale,mCampABtn,mAEffect);
            ClearData(mNameLabB, mLineSpriteB, mBackSpriteB, mCampBBtnScale, mCampBBtn, mBEffect);
            return;
        }

        // Names, backgrounds and buttons first, then connector lines (A lit when win_camp_id is 3,
        // B when it is 4), then bet markers and effects.
        FillCampData(pb.camp_a, mNameLabA, mBackSpriteA, mCampABtn, mCampABtnScale,mFightGoA);
        FillCampData(pb.camp_b, mNameLabB, mBackSpriteB, mCampBBtn, mCampBBtnScale, mFightGoB);
        FillLineData(pb.camp_a, mLineSpriteA, mLineSpriteEx, true);
        FillLineData(pb.camp_b, mLineSpriteB, mLineSpriteEx, false);
        FillSupportData(pb.camp_a, mSupportGoA);
        FillSupportData(pb.camp_b, mSupportGoB);

        // isNext is left false, so an effect plays only if this item's round is the current one
        // and the battle has status 0 or is in battle.
        FillEffect(mAEffect, pb.camp_a,pb.status);
        FillEffect(mBEffect, pb.camp_b, pb.status);

    }

    /// <summary>
    /// 填充下一个的数据
    /// </summary>
    /// <param name="isFirst">是否第一个获胜队伍</param>
    public void InitData(bool isFirst ,PBBattle pb, int roundIndex, EPBRoundType type)
    {
        mRoundIndex = roundIndex;
        mRoundType = type;

        if (isFirst)
        {
            mPBBattleA = pb;

            // The placeholder text from ClearData stays visible whenever FillNextCampData returns
            // early, for example when pb or one of its camps is null.
            ClearData(mNameLabA, mLineSpriteA, mBackSpriteA, mCampABtnScale, mCampABtn, mAEffect);
            FillNextCampData(pb, mFightGoA, mNameLabA, mBackSpriteA, mCampABtn, true, true, mCampABtnScale);
            if (pb != null)
            {
                // The effect follows camp_a for win_camp_id 3 and camp_b for 4. With isNext true
                // it plays only when the current round is one before mRoundIndex and the battle is
                // finished.
                if (pb.win_camp_id == 3)
                {
                    FillEffect(mAEffect, pb.camp_a, pb.status, true);
                }
                else if (pb.win_camp_id == 4)
                {
                    FillEffect(mAEffect, pb.camp_b, pb.status, true);
                }
                else
                {
                    IsActiveEffect(false, mAEffect);
                }
            }

            // The current round is read even when pb is null; with no round or round info the
            // method stops here.
            var round = CrossGroupManager.GetInstance().GetCurRound();
            if (round == null)
                return;
            var roundInfo = round.round_info;
            if (roundInfo == null) return;
            //新增最后一关处理
            if (pb != null && roundInfo.round_index == 5 && pb.status == EPBSPIMRoundStatus.RoundStatus_AfterBattle)
            {
                // For this case, side B of the same item is filled from the same pb with isShowWin
                // false, so it shows the camp not picked by win_camp_id. The effects are then
                // reassigned so each side follows the camp it displays.
                FillNextCampData(pb, mFightGoB, mNameLabB, mBackSpriteB, mCampBBtn, false, false, mCampBBtnScale);
                if (pb != null)
                {
                    if (pb.win_camp_id == 3)
                    {
                        FillEffect(mAEffect, pb.camp_a, pb.status, true);
                        FillEffect(mBEffect, pb.camp_b, pb.status, true);
                    }
                    else if (pb.win_camp_id == 4)
                    {
                        FillEffect(mAEffect, pb.camp_b, pb.status, true);
                        FillEffect(mBEffect, pb.camp_a, pb.status, true);
                    }
                    else
                    {
                        IsActiveEffect(false, mAEffect);
                        IsActiveEffect(false, mBEffect);
                    }
                }
            }
        }
        else
        {
            // Only the A branch has the extra round 5 handling; this branch fills side B alone.
            mPBBattleB = pb;
            ClearData(mNameLabB, mLineSpriteB, mBackSpriteB, mCampBBtnScale, mCampBBtn, mBEffect);
            FillNextCampData(pb, mFightGoB, mNameLabB, mBackSpriteB, mCampBBtn, false, true, mCampBBtnScale);
            if (pb != null)
            {
                if (pb.win_camp_id == 3)
                {
                    FillEffect(mBEffect, pb.camp_a, pb.status, true);
                }
                else if (pb.win_camp_id == 4)
                {
                    FillEffect(mBEffect, pb.camp_b, pb.status, true);
                }
                else
                {
                    IsActiveEffect(false, mBEffect);
                }
            }
            
        }

        

    }
    /// <summary>
    /// 填充只有输的一侧的数据
    /// </summary>
    public void InitLoseData(bool isFirst, PBBattle pb, int roundIndex, EPBRoundType type)
    {
        mRoundIndex = roundIndex;
        mRoundType = type;
        if (isFirst)
        {
            mPBBattleA = pb;
            FillNextCampData(pb, mFightGoA, mNameLabA, mBackSpriteA, mCampABtn, true, false, mCampABtnScale);
        }
        else
        {
            mPBBattleB = pb;
            FillNextCampData(pb, mFightGoB, mNameLabB, mBackSpriteB, mCampBBtn, false, false, mCampBBtnScale);
        }
    }

    /// <summary>
    /// Returns without changing anything if there is no current round, button, scale or label. An
    /// empty camp (null or id 0) disables the button and picks a text. Champion fights get the
    /// default winner name. Round 0 gets NotParticipate. A round at or before the current one gets
    /// RoundBye, and any later round gets NotStart. Example: current round_index 2 gives RoundBye
    /// for mRoundIndex 1 and NotStart for mRoundIndex 3.
    /// </summary>
    private void FillCampData(PBBattleCamp battleCamp, UILabel content, UISprite backSprite,UIButton button,UIButtonScale scale,GameObject obj)
    {
        var round = CrossGroupManager.GetInstance().GetCurRound();
        if (round == null || scale == null || button == null)
            return;
        var roundInfo = round.round_info;
        if (roundInfo == null || content == null)
            return;
        // Hides the fight marker; this path never shows it.
        if (obj != null && obj.activeSelf)
        {
            obj.SetActive(false);
        }

        string strCamp = string.Empty;
        if (battleCamp == null || battleCamp.camp == null || battleCamp.camp.id == 0)
        {
            SetBtnActive(false, button, scale);
            if (CrossGroupManager.GetInstance().IsChampionFight(mRoundIndex,mRoundType))
            {
                strCamp = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattle_Win_Default_Name");
            }
            else 
            {
                if (mRoundIndex == 0)
                {
                    strCamp = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NotParticipate");
                }
                else if (mRoundIndex <= roundInfo.round_index)
                {
                    strCamp = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RoundBye");
                }
                else
                {
                    strCamp = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NotStart");
                }
            }
            
        }
        else
        {
            // A real camp shows its name, then on the next line the server name looked up by
            // externGWId divided by 10 and cast to int (12345 becomes 1234).
            strCamp = battleCamp.camp.name + "\n" + FenteDex.ServiceManager.GetInstance().GetServerNameByGWID((int)(battleCamp.camp.externGWId/10));
            SetBtnActive(true, button, scale);
        }
        // The text is wrapped in the "on" colour format only for the item in the current round;
        // every other round uses the "off" format.
        if (mRoundIndex == roundInfo.round_index)
        {
            content.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattle_Color_On"), strCamp);
        }
        else
        {
            content.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattle_Color_Off"), strCamp);
        }
        // With no background sprite the method stops here, so the coloured text remains even for
        // champion fights.
        if (backSprite == null)
            return;

        // Champion fights overwrite the coloured text with the plain string and leave the
        // background and button sprites as they were.
        if (CrossGroupManager.GetInstance().IsChampionFight(mRoundIndex, mRoundType))
        {
            content.text = strCamp;
        }
        else if (mRoundIndex == roundInfo.round_index)
        {
            backSprite.spriteName = OnLightBack;
            button.normalSprite = OnLightBack;
        }
        else
        {
            backSprite.spriteName = OffLightBack;
            button.normalSprite = OffLightBack;
        }
        
    }

    /// <summary>
    /// 填充下个阶段的庆列表
    /// </summary>
    /// <param name="isFirst">是否第一个获胜队伍</param>
    private void FillNextCampData(PBBattle pbBattle,GameObject obj, UILabel content, UISprite sprite,UIButton button,bool isFirst, bool isShowWin, UIButtonScale scale)
    {
        if (obj == null || content == null || scale == null || button == null || sprite == null)
            return;
        if (pbBattle == null || pbBattle.camp_a == null || pbBattle.camp_a.camp == null || pbBattle.camp_b == null || pbBattle.camp_b.camp == null)
        {
            if (obj.activeSelf)
                obj.SetActive(false);
            return;
        }

        // Both camps empty means a bye. The button is off, the text says RoundBye, and outside
        // champion fights the background is lit only during or after battle.
        if (pbBattle.camp_a.camp.id == 0 && pbBattle.camp_b.camp.id == 0)
        {
            SetBtnActive(false, button, scale);
            if (obj.activeSelf)
            {
                obj.SetActive(false);
            }
            if (CrossGroupManager.GetInstance().IsChampionFight(mRoundIndex, mRoundType))
            {
                content.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RoundBye");
            }
            else
            {
                content.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattle_Color_On"), T3StringManager.StringManagerParser.instance().GetStaticStringVal("RoundBye"));
                sprite.spriteName = (pbBattle.status == EPBSPIMRoundStatus.RoundStatus_Battle || pbBattle.status == EPBSPIMRoundStatus.RoundStatus_AfterBattle) ? OnLightBack : OffLightBack;
                button.normalSprite = (pbBattle.status == EPBSPIMRoundStatus.RoundStatus_Battle || pbBattle.status == EPBSPIMRoundStatus.RoundStatus_AfterBattle) ? OnLightBack : OffLightBack;
            }
            
            return;
        }
        // The fight marker is visible only while the battle runs.
        obj.SetActive(pbBattle.status == EPBSPIMRoundStatus.RoundStatus_Battle);

        if (pbBattle.status == EPBSPIMRoundStatus.RoundStatus_Battle)
        {
            // During the battle the label is blanked and the button enabled. Since the caller
            // stored this pb as mPBBattleA or mPBBattleB, a click then goes to the watch confirm.
            content.text = string.Empty;
            SetBtnActive(true, button, scale);
        }

        // Outside champion fights the background and button sprite are lit in Battle or
        // AfterBattle status and unlit otherwise.
        if (!CrossGroupManager.GetInstance().IsChampionFight(mRoundIndex, mRoundType))
        {
            sprite.spriteName = (pbBattle.status == EPBSPIMRoundStatus.RoundStatus_Battle || pbBattle.status == EPBSPIMRoundStatus.RoundStatus_AfterBattle) ? OnLightBack : OffLightBack;
            button.normalSprite = (pbBattle.status == EPBSPIMRoundStatus.RoundStatus_Battle || pbBattle.status == EPBSPIMRoundStatus.RoundStatus_AfterBattle) ? OnLightBack : OffLightBack;
        }
            

        if (pbBattle.status == EPBSPIMRoundStatus.RoundStatus_AfterBattle)
        {
            // RoundBye stays as the text, and the button stays off, when win_camp_id is neither 3
            // nor 4 or the chosen camp has externGWId 0.
            string strCamp = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RoundBye");
            SetBtnActive(false, button, scale);
            if (pbBattle.camp_a.camp.id != 0 || pbBattle.camp_b.camp.id != 0)
            {
                // isShowWin true picks camp_a for win_camp_id 3 and camp_b for 4.
                if (isShowWin)
                {
                    if (pbBattle.win_camp_id == 3)
                    {
                        // mPBBattle is created when missing. The chosen camp goes to camp_a when
                        // isFirst and to camp_b otherwise, matching the side whose click handler
                        // reads it.
                        if (mPBBattle == null)
                        {
                            mPBBattle = new PBBattle();
                        }
                        if (isFirst)
                        {
                            mPBBattle.camp_a = pbBattle.camp_a;
                        }
                        else
                        {
                            mPBBattle.camp_b = pbBattle.camp_a;
                        }
                        if (pbBattle.camp_a.camp.externGWId!= 0)
                        {
                            strCamp = pbBattle.camp_a.camp.name + "\n" + FenteDex.ServiceManager.GetInstance().GetServerNameByGWID((int)(pbBattle.camp_a.camp.externGWId / 10));
                            SetBtnActive(true, button, scale);
                        }
                    }
                    else if (pbBattle.win_camp_id == 4)
                    {
                        if (mPBBattle == null)
                        {
                            mPBBattle = new PBBattle();
                        }
                        if (isFirst)
                        {
                            mPBBattle.camp_a = pbBattle.camp_b;
                        }
                        else
                        {
                            mPBBattle.camp_b = pbBattle.camp_b;
                        }
                        if (pbBattle.camp_b.camp.externGWId != 0)
                        {
                            strCamp = pbBattle.camp_b.camp.name + "\n" + FenteDex.ServiceManager.GetInstance().GetServerNameByGWID((int)(pbBattle.camp_b.camp.externGWId / 10));
                            SetBtnActive(true, button, scale);
                        }
                    }
                }
                else
                {
                    // isShowWin false picks the other camp: camp_b for win_camp_id 3, camp_a for
                    // 4.
                    if (pbBattle.win_camp_id == 3)
                    {
                        if (mPBBattle == null)
                        {
                            mPBBattle = new PBBattle();
                        }
                        if (isFirst)
                        {
                            mPBBattle.camp_a = pbBattle.camp_b;
                        }
                        else
                        {
                            mPBBattle.camp_b = pbBattle.camp_b;
                        }
                        if (pbBattle.camp_b.camp.externGWId != 0)
                        {
                            strCamp = pbBattle.camp_b.camp.name + "\n" + FenteDex.ServiceManager.GetInstance().GetServerNameByGWID((int)(pbBattle.camp_b.camp.externGWId / 10));
                            SetBtnActive(true, button, scale);
                        }
                    }
                    else if (pbBattle.win_camp_id == 4)
                    {
                        if (mPBBattle == null)
                        {
                            mPBBattle = new PBBattle();
                        }
                        if (isFirst)
                        {
                            mPBBattle.camp_a = pbBattle.camp_a;
                        }
                        else
                        {
                            mPBBattle.camp_b = pbBattle.camp_a;
                        }
                        if (pbBattle.camp_a.camp.externGWId != 0)
                        {
                            strCamp = pbBattle.camp_a.camp.name + "\n" + FenteDex.ServiceManager.GetInstance().GetServerNameByGWID((int)(pbBattle.camp_a.camp.externGWId / 10));
                        }
                        // In this branch the button is enabled whether or not externGWId is
                        // non-zero.
                        SetBtnActive(true, button, scale);
                    }
                }
                // Champion fights show the plain text; other rounds use the "on" colour format.
                if (CrossGroupManager.GetInstance().IsChampionFight(mRoundIndex, mRoundType))
                {
                    content.text = strCamp;
                }
                else
                {
                    content.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattle_Color_On"), strCamp);
                } 
            }
            
        }
    }

    /// <summary>
    /// 填充连接线的数据
    /// </summary>
    /// <param name="isFirst">是否第一个队伍</param>
    private void FillLineData(PBBattleCamp battleCamp, UISprite line,UISprite line2,bool isFirst)
    {
        if (line == null)
            return;
        if (mPBBattle == null || battleCamp == null || battleCamp.camp == null)
        {
            line.spriteName = OffLight;
            return;
        }
        if (isFirst)
        {
            if (mPBBattle.win_camp_id == 3)
            {
                line.spriteName = OnLight;
            }
            else
            {
                line.spriteName = OffLight;
            }
        }
        else
        {
            if (mPBBattle.win_camp_id == 4)
            {
                line.spriteName = OnLight;
            }
            else
            {
                line.spriteName = OffLight;
            }
        }

        // The extension line is set outside group fights and in group rounds from index 3 onward.
        // It is shared by both calls in InitData, and each call writes the same value because it
        // depends only on win_camp_id.
        if (!CrossGroupManager.GetInstance().IsGroupFight(mRoundType) || (mRoundIndex >= 3 && mRoundType == EPBRoundType.ERoundType_Group))
        {
            if (line2 == null)
                return;
            if (mPBBattle.win_camp_id == 3 || mPBBattle.win_camp_id == 4)
            {
                line2.spriteName = OnLightEx;
            }
            else
            {
                line2.spriteName = OffLightEx;
            }
        }
    }

    /// <summary>
    /// 设置助威的界面
    /// </summary>
    private void FillSupportData(PBBattleCamp battleCamp,GameObject obj)
    {
        if (battleCamp == null || obj == null)
            return;
        obj.SetActive(battleCamp.is_bet);
    }

    /// <summary>
    /// Plays the effect only for the player's own guild camp, and only in two cases. Either this
    /// item is the current round, isNext is false and the status is 0 or Battle. Or isNext is true,
    /// the current round is the one before mRoundIndex and the status is AfterBattle. Example:
    /// mRoundIndex 3, current round 2, AfterBattle, isNext true turns it on. Every other case hides
    /// it.
    /// </summary>
    private void FillEffect(UIDynamicEffect effect, PBBattleCamp camp, EPBSPIMRoundStatus status,bool isNext = false)
    {
        if (effect == null)
        {
            return;
        }

        PBRound round = CrossGroupManager.GetInstance().GetCurRound();
        if (round == null || round.round_info == null)
        {
            IsActiveEffect(false, effect);
            return;
        }

        if (CrossGroupManager.GetInstance().IsMyBattleCamp(camp, GuildManager.GetInstance().m_MyGuildID))
        {
            if (round.round_info.round_index == mRoundIndex)
            {
                if (!isNext)
                {
                    if (status == 0 || status == EPBSPIMRoundStatus.RoundStatus_Battle)
                    {
                        IsActiveEffect(true, effect);
                        return;
                    }
                }
            }
            else if (round.round_info.round_index == mRoundIndex - 1 && isNext && status == EPBSPIMRoundStatus.RoundStatus_AfterBattle)
            {
                IsActiveEffect(true, effect);
                return;
            }
        }
        IsActiveEffect(false, effect);
    }

    /// <summary>
    /// Toggles the effect object and restarts its animation only when turning it on.
    /// </summary>
    private void IsActiveEffect(bool b,UIDynamicEffect effect)
    {
        if (effect == null)
        {
            return;
        }
        NGUITools.SetActiveSelf(effect.gameObject, b);
        if (b)
        {
            effect.OnPlay();
        }
    }

    /// <summary>
    /// Writes enabled only when it differs; if either component is null, nothing changes.
    /// </summary>
    private void SetBtnActive(bool isActive,UIButton button, UIButtonScale scale)
    {
        if (button == null || scale == null)
            return;
        if (button.enabled != isActive)
            button.enabled = isActive;
        if (scale.enabled != isActive)
            scale.enabled = isActive;
    }

    /// <summary>
    /// Resets one side to a placeholder. The text is picked from the round the same way as an empty
    /// camp in FillCampData, except champion fights get the default winner name and keep their
    /// background. The line is unlit, the effect hidden and the button disabled. With no current
    /// round, only the label is kept.
    /// </summary>
    private void ClearData(UILabel content,UISprite line,UISprite backSprite,UIButtonScale scale,UIButton button,UIDynamicEffect effect)
    {
        var round = CrossGroupManager.GetInstance().GetCurRound();
        if (round == null)
            return;
        var roundInfo = round.round_info;
        if (roundInfo == null || content == null)
            return;

        string strCamp = string.Empty;
        if (mRoundIndex == 0)
        {
            strCamp = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NotParticipate");
        }
        else if(mRoundIndex <= roundInfo.round_index)
        {
            strCamp = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RoundBye");
        }
        else
        {
            strCamp = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NotStart");
        }
        if (CrossGroupManager.GetInstance().IsChampionFight(mRoundIndex,mRoundType))
        {
            content.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattle_Win_Default_Name");
        }
        else
        {
            content.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanBattle_Color_Off"), strCamp);
            if (backSprite != null)
            {
                backSprite.spriteName = OffLightBack;
            }
        }
        if (line != null)
        {
            line.spriteName = OffLight;
        }
        
        if (effect != null)
        {
            effect.gameObject.SetActive(false);
        }
        SetBtnActive(false, button, scale);
    }

    /// <summary>
    /// A队伍按下按键的方法
    /// </summary>
    void OnCampABtnClick()
    {
        // mPBBattleA is set only by InitData(isFirst true) and InitLoseData; InitData(roundIndex,
        // ...) clears it, so those items always use the support path.
        if (mPBBattleA != null && mPBBattleA.status == EPBSPIMRoundStatus.RoundStatus_Battle)
        {
            if (mPBBattleA.camp_a == null || mPBBattleA.camp_a.camp == null || mPBBattleA.camp_b == null || mPBBattleA.camp_b.camp == null)
            {
                return;
            }
            if (mPBBattleA.camp_a.camp.id == 0 && mPBBattleA.camp_b.camp.id == 0)
            {
                return;
            }
            mWatchBattleID = mPBBattleA.battle_id;
            string mText = T3StringManager.StringManagerParser.instance().GetStaticStringVal("IsMatchGame");
            AffrimManager.GetInstance().ShowAffrimWindow(mText, new Common.VoidDelegate(OnMatchEvent));

            return;
        }

        if (mPBBattle == null ||mPBBattle.camp_a == null || mPBBattle.camp_a.camp == null || mPBBattle.camp_a.camp.id == 0)
            return;
        
        // Bet info is requested and the selected round is written to the manager before the panel
        // opens with the camp as its argument.
        CrossGroupManager.GetInstance().SendBetInfoRequest();

        CrossGroupManager.GetInstance().mCurSelectRound = mRoundIndex;
        GameUIManager.instance.ShowWindow("spanbattlesupport_panel",true,mPBBattle.camp_a);
    }

    /// <summary>
    /// B队伍按下按钮的方法
    /// </summary>
    void OnCampBBtnClick()
    {
        if (mPBBattleB != null && mPBBattleB.status == EPBSPIMRoundStatus.RoundStatus_Battle)
        {
            if (mPBBattleB.camp_a == null || mPBBattleB.camp_a.camp == null || mPBBattleB.camp_b == null || mPBBattleB.camp_b.camp == null)
            {
                return;
            }
            if (mPBBattleB.camp_a.camp.id == 0 && mPBBattleB.camp_b.camp.id == 0)
            {
                return;
            }
            mWatchBattleID = mPBBattleB.battle_id;
            string mText = T3StringManager.StringManagerParser.instance().GetStaticStringVal("IsMatchGame");
            AffrimManager.GetInstance().ShowAffrimWindow(mText, new Common.VoidDelegate(OnMatchEvent));

            return;
        }
        if (mPBBattle == null ||mPBBattle.camp_b == null || mPBBattle.camp_b.camp == null || mPBBattle.camp_b.camp.id == 0)
            return;
        CrossGroupManager.GetInstance().SendBetInfoRequest();

        CrossGroupManager.GetInstance().mCurSelectRound = mRoundIndex;
        GameUIManager.instance.ShowWindow("spanbattlesupport_panel",true,mPBBattle.camp_b);
    }

    /// <summary>
    /// Confirm callback. It sends whichever battle id the last qualifying click stored, because
    /// mWatchBattleID changes only when a side is clicked.
    /// </summary>
    void OnMatchEvent()
    {
        CrossGroupManager.GetInstance().OnWatchBattleRequest(mWatchBattleID);
    }
}
