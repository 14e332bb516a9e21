/*
 * Keeps the client's copy of the player's currencies and justice/evil standing in step with server
 * notices, and turns currency types into counts, rich-text icons and tooltips for the UI.
 * UpdateCharMoney first writes the server's values into the user entity, showing "+N" prompts for
 * gains. It then refreshes the four-slot money array, calling UpdateMoney for each slot and
 * raising GEMoneyChanged once at the end. UpdateZhengXieProperty shows justice/evil prompts by
 * comparing the new notice with the stored one, then replaces it. The lookup helpers read either
 * the money array or the user entity, and ClearData resets the array and the first-update flag.
 */
using System;
using UnityEngine;
using T3Sheets;
using Common;
using T3StringManager;
using ZentaRix;
using static xyjClient;

namespace FenteDex
{
    /// <summary>
    /// Singleton that holds the four server-tracked money counts in mMoney, indexed by the integer
    /// value of T3MoneyType, plus the last justice/evil notice. Other currencies are not stored
    /// here; they live on the UserEntity and are read through GetMoneyValue(TConsumeType).
    /// </summary>
    public class MoneyManger : Singleton<MoneyManger>
    {
        //记录自从游戏启动以来，是否已经初始化过了非绑定元宝数量
        //如果已经初始化过，则认为极速是真正意义上的增加
        private bool mIsInitUnBoundYB = false;
        //记录钱币的数量
        private int[] mMoney;

        /// <summary>
        /// Last justice/evil notice received. While it is null, both prompt methods return early,
        /// so the first notice after start-up is stored silently and sets the baseline that later
        /// level and change prompts are measured against.
        /// </summary>
        public PBMsgJusticeInfoNotice mJusticeEvilValue = null;

        /// <summary>
        /// The array is created once and only zeroed later by ClearData, so its length stays 4 for
        /// the life of the singleton.
        /// </summary>
        public MoneyManger()
        {
            // Four slots, one per T3MoneyType value 0..3. UpdateCharMoney loops over this length,
            // and GetMoneyValue and GetPriceText use it as the upper bound for valid types.
            mMoney = new int[4];
        }

        // ********************通知事件**********************
        public delegate void MoneyChangeValue(T3MoneyType moneyType, int curCount, int delta);
        /// <summary>
        /// Private multicast callback fired from UpdateMoney with (type, new count, delta) for each
        /// of the four money slots on every notice.
        /// </summary>
        private MoneyChangeValue OnMoneyValueChanged;

        //更新用户的金钱信息
        public void UpdateCharMoney(PBMsgUpdateCharMoneyNotice inform)
        {
            // A null notice leaves both the user entity and the money array untouched, and no
            // events are raised.
            if (inform == null)
                return;

            // Without a user entity, none of the non-money currencies are written. The money array
            // below is still updated.
            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if (user != null)
            {
                // The gain check must run before SetGuildContribution further down, because it
                // compares the notice with the value still stored on the user. For example, stored
                // 120 and notice 150 gives a "+30" prompt. Equal or lower values show nothing.
                if (inform.guild_contribution > user.GetGuildContribution())
                {
                    int value = inform.guild_contribution - user.GetGuildContribution();
                    // The [b]…[/b] markup makes this prompt bold. This path always uses
                    // MessagePromptMgr, whatever Setting.UseNewCustomMsgPrompt says.
                    string str = string.Format("[b]{0} +{1}[/b]", StringManagerParser.instance().GetStaticStringVal("guild_contribution"), value.ToString());
                    MessagePromptMgr.GetInstance().AddMessagePrompt(str, "GetContribution", null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);  //EmDonotAffectOthers
                }

                //设置信息
                SetMsgManagerInfo(user.GetFriendValue(), inform.youqing_point, "rank_meili", "GetZhenQi");
                // Honor is stored as uint on the user and cast to int for the comparison. The
                // assignment on the next line then casts the notice value back to uint.
                SetMsgManagerInfo((int)user.mPvPHonor, inform.horn, "shopglory", "GetPvPHonor");
                user.mPvPHonor = (uint)inform.horn;
                user.mTenDrewScore = inform.jifen; // （退役装备兑换积分）
                user.mPetPvPScore = inform.pet_pvp_jifen; // （战宠竞技场积分）
                user.mSpanBattleScore = inform.spanteam_score;// （跨服积分）
                // From here on, values are overwritten without any gain prompt. Only energy raises
                // its own change event, right after it is set.
                user.SetLingQiValue(inform.lingqi);
                user.SetZhenQi(inform.zhenqi);
                user.SetFriendValue(inform.youqing_point);
                user.SetEnergy(inform.energy);
                ClientEventManager.GetInstance().AddEvent(GameEventID.GEEnergyChanged);
                user.SetRushValue(inform.rush_ticket);
                user.SetGuildSalary(inform.guild_salary);
                user.SetGuildContribution(inform.guild_contribution);
                user.mRenown = inform.renown;
                user.mQiLi = inform.qili;
                user.mExploit = inform.exploit;
            }

            // The money loop below runs even when the user entity was missing, so the money counts
            // and GEMoneyChanged do not depend on it.
            if (mMoney == null)
                return;

            // Declared outside the loop. Each case below overwrites it before UpdateMoney reads it
            // for the same slot.
            int delta = 0;
            // Walks indexes 0..3 and treats each index as the T3MoneyType with that value, so the
            // array order must match the enum order.
            for (int i = 0; i < mMoney.Length; ++i)
            {
                T3MoneyType moneyType = (T3MoneyType)i;
                switch (moneyType)
                {
                    case T3MoneyType.BOUND_MONEY:
                        {
                            delta = inform.unbound_money - mMoney[i];
                            mMoney[i] = inform.unbound_money;
                        }
                        break;
                    case T3MoneyType.UNBOUND_MONEY:
                        {
                            delta = inform.unbound_money - mMoney[i];
                            mMoney[i] = inform.unbound_money;
                            // Only the unbound-money slot raises GESilverRealChanged, and only
                            // when the count actually moved.
                            if (delta != 0) ClientEventManager.GetInstance().AddEvent(GameEventID.GESilverRealChanged);
                        }
                        break;
                    case T3MoneyType.BOUND_YUANBAO:
                        {
                            delta = inform.bound_yuanbao - mMoney[i];
                            mMoney[i] = inform.bound_yuanbao;
                        }
                        break;
                    case T3MoneyType.UNBOUND_YUANBAO:
                        {
                            // The sound plays only on a rise after this slot has already been
                            // filled once since start-up or since ClearData. The first notice sets
                            // the baseline count and stays silent, even if it is larger than zero.
                            if (inform.unbound_yuanbao > mMoney[i] && mIsInitUnBoundYB)
                            {
                                AudioManager.GetInstance().PlayAudioSimple("u_star");
                            }
                            // Set after the check above, so the check sees false on the first
                            // notice only.
                            mIsInitUnBoundYB = true;
                            delta = inform.unbound_yuanbao - mMoney[i];
                            mMoney[i] = inform.unbound_yuanbao;
                            //充值界面，如果元宝变化了，则关闭此窗口
                            if (GameUIManager.instance.IsPanelVisible("pc_panel"))
                            {
                                // The recharge panel is closed on any notice where it is visible,
                                // whether or not this notice changed the count.
                                GameUIManager.instance.CloseWindow("pc_panel");
                            }
                            
                        }
                        break;
                }
                //改变钱的值
                UpdateMoney(moneyType, mMoney[i], delta);
            }

            //触发钱数量改变事件
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEMoneyChanged);
        }
        /// <summary>
        /// Shows a "+N" prompt only when newNum is greater than oldNum. For example, oldNum 10 and
        /// newNum 25 gives "&lt;label&gt; +15", where the label is the localized text for numType.
        /// A drop or no change shows nothing. bubType picks the bubble style.
        /// </summary>
        public void SetMsgManagerInfo(int oldNum, int newNum, string numType, string bubType)
        {
            // Signed int comparison, so any decrease, including one to a negative value, produces
            // no prompt.
            if (oldNum < newNum)
            {
                int value = newNum - oldNum;
                string str = string.Format("{0} +{1}", StringManagerParser.instance().GetStaticStringVal(numType), value.ToString());
                // The global setting chooses the prompt system: CustomMsgManager when it is true,
                // otherwise MessagePromptMgr with the do-not-affect-others pop type and 0.8
                // duration argument.
                if (Setting.UseNewCustomMsgPrompt)
                {
                    CustomMsgManager.GetInstance().AddMessage(str, bubType);
                }
                else
                {
                    MessagePromptMgr.GetInstance().AddMessagePrompt(str, bubType, null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);  //EmDonotAffectOthers
                }
            }
        }

        /// <summary>
        /// Entry point for justice/evil notices. Prompts and storage happen first, then
        /// GEChangeJusticeEvilValue is raised, so listeners already see the new mJusticeEvilValue.
        /// </summary>
        public void UpdateZhengXieProperty(PBMsgJusticeInfoNotice response)
        {
            SetJusticeEvilValue(response);

            ClientEventManager.GetInstance().AddEvent(GameEventID.GEChangeJusticeEvilValue);
        }

        /// <summary>
        /// The order is required. Both prompt methods need the previous notice still in
        /// mJusticeEvilValue, so the assignment must come last. A null value is still stored, which
        /// resets the baseline.
        /// </summary>
        private void SetJusticeEvilValue(PBMsgJusticeInfoNotice value)
        {
            // Change prompts use the change amounts carried in the notice itself, not a difference
            // from the stored notice.
            PromptGetJusticeEvil(value);

            // Level-up prompts compare levels between the new and the stored notice.
            PromptJusticeEvilLevelUp(value);

            mJusticeEvilValue = value;
        }

        /// <summary>
        /// Shows one prompt for a justice change and one for an evil change when the notice's
        /// change values are non-zero. For example, justice_changevalue 5 gives "&lt;Righteousness
        /// text&gt; +5". Returns without prompting on the first notice, or when the new notice is
        /// null.
        /// </summary>
        private void PromptGetJusticeEvil(PBMsgJusticeInfoNotice value)
        {
            // The stored notice must be non-null even though only the new notice's fields are
            // read. This keeps the first notice silent.
            if (mJusticeEvilValue == null || value == null)
                return;

            // Zero means no change and produces no prompt. The sign picks the "+" or "-" format.
            int justice_change = value.justice_changevalue;
            if (justice_change != 0)
            {
                // The sign chosen here is inserted ahead of justice_change.ToString().
                string formatStr = justice_change > 0 ? "{0} +{1}" : "{0} -{1}";
                string StaticStr = StringManagerParser.instance().GetStaticStringVal("Righteousness");
                if (Setting.UseNewCustomMsgPrompt)
                {
                    CustomMsgManager.GetInstance().AddMessage(string.Format(formatStr, StaticStr, justice_change.ToString()), "GetZhengQi");
                }
                else
                {
                    MessagePromptMgr.GetInstance().AddMessagePrompt(string.Format(formatStr, StaticStr, justice_change.ToString()), "GetZhengQi", null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);  //EmDonotAffectOthers
                }
            }

            // The same rules as the justice block, using the "Evil" label and the "GetXieQi"
            // bubble type.
            int evil_change = value.evil_changevalue;
            if (evil_change != 0)
            {
                string formatStr = evil_change > 0 ? "{0} +{1}" : "{0} -{1}";
                string StaticStr = StringManagerParser.instance().GetStaticStringVal("Evil");
                if (Setting.UseNewCustomMsgPrompt)
                {
                    CustomMsgManager.GetInstance().AddMessage(string.Format(formatStr, StaticStr, evil_change.ToString()), "GetXieQi");
                }
                else
                {
                    MessagePromptMgr.GetInstance().AddMessagePrompt(string.Format(formatStr, StaticStr, evil_change.ToString()), "GetXieQi", null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);  //EmDonotAffectOthers;
                }
            }
        }

        /// <summary>
        /// Prompts only when a level is strictly higher than in the stored notice. For example,
        /// stored justice_level 3 and new 4 formats the localized "ZhenQiLevelUp" template with
        /// "4". Equal or lower levels stay silent, and so does the first notice.
        /// </summary>
        private void PromptJusticeEvilLevelUp(PBMsgJusticeInfoNotice value)
        {
            // The stored notice is read directly below, so it must be non-null here.
            if (mJusticeEvilValue == null || value == null)
                return;

            int justice_level_change = value.justice_level - mJusticeEvilValue.justice_level;
            if (justice_level_change > 0)
            {
                string StaticStr = StringManagerParser.instance().GetStaticStringVal("ZhengQiLevelUp");
                // The localized template is used as a format string with the new level as {0}.
                // This path always uses MessagePromptMgr, not the custom prompt setting.
                MessagePromptMgr.GetInstance().AddMessagePrompt(string.Format(StaticStr, value.justice_level.ToString()), "GetZhengQi", null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);  //EmDonotAffectOthers;
            }

            // Evil levels are compared the same way, independently of justice, so a single notice
            // can raise both level-up prompts.
            int evil_level_change = value.evil_level - mJusticeEvilValue.evil_level;
            if (evil_level_change > 0)
            {
                string StaticStr = StringManagerParser.instance().GetStaticStringVal("XieQiLevelUp");
                MessagePromptMgr.GetInstance().AddMessagePrompt(string.Format(StaticStr, value.evil_level.ToString()), "GetZhengQi", null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);  //EmDonotAffectOthers;
            }
        }

        //this is triggered after succeed updating money
        private void UpdateMoney(T3MoneyType moneyType, int count, int delta)
        {
            //触发钱数量改变事件
            if (OnMoneyValueChanged != null)
            {
                // Runs for all four money slots on every notice, including those with delta 0.
                OnMoneyValueChanged.Invoke(moneyType, count, delta);
            }

            // Only unbound money gets a gain prompt here. The other slots just notify.
            if (moneyType == T3MoneyType.UNBOUND_MONEY)
            {
                // Only gains are announced. For example, a count going from 500 to 650 gives delta
                // 150 and "<money_text_sil> +150". Spending produces no prompt.
                if (delta > 0)//如果是正向变化
                {
                    // The prompt is skipped when there is no user entity, even though the count
                    // itself has already been updated.
                    UserEntity user = EntityManager.GetInstance().GetUserEntity();
                    if (user != null)
                    {
                        string val = string.Format("{0} +{1}",
                            StringManagerParser.instance().GetStaticStringVal("money_text_sil"),
                            delta.ToString());
                        if (Setting.UseNewCustomMsgPrompt)
                        {
                            CustomMsgManager.GetInstance().AddMessage(val, "GetMoney");
                        }
                        else
                        {
                            MessagePromptMgr.GetInstance().AddMessagePrompt(val, "GetMoney", null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);  //EmDonotAffectOthers
                        }
                    }
                }
            }

            // MedicineManager is told after every slot update, so it is called four times per
            // money notice.
            Singleton<BattleModule.MedicineManager>.GetInstance().OnMoneyChanged();
        }

        // ---------------------暴露接口-------------------------
        //--通过消耗类型获取金户和游戏币住类型
        public string GetRTextByConsumeTyep(TConsumeType type)
        {
            // Maps a consume type to an inline icon tag for rich text. BoundMoney and every type
            // not listed return an empty string.
            switch (type)
            {
                case TConsumeType.BoundMoney:
                    {
                        return string.Empty;
                    }
                case TConsumeType.UnBoundMoney:
                    {
                        return "[I=1,34,34]#ui_icon_1:tongqian[/I]";
                    }
                case TConsumeType.BoundYuanBao:
                    {
                        return "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
                    }
                case TConsumeType.UnBoundYuanBao:
                    {
                        return "[I=1,34,34]#ui_icon_1:xianyu[/I]";
                    }
                case TConsumeType.LingQi:
                    {
                        return "[I=1,34,34]#ui_icon_1:lingqi[/I]";
                    }
                case TConsumeType.Horn:
                    {
                        return "[I=1,34,34]#ui_icon_1:rongyu[/I]";
                    }
                case TConsumeType.ZhenQi:
                    {
                        return "[I=1,34,34]#ui_icon_1:zhenqi[/I]";
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps a currency item sheet name to its inline icon tag by comparing against the Setting
        /// names in order. The first match wins.
        /// </summary>
        public string GetImgStringFromCurrencyItemSS(string sheetName)
        {
            // A null or empty name returns an empty string before any comparison.
            if (string.IsNullOrEmpty(sheetName))
            {
                return string.Empty;
            }
            // Plain string equality, so the name must match the Setting value exactly, including
            // case.
            if (sheetName == Setting.SSGold)
            {
                return "[I=1,34,34]#ui_icon_1:tongqian[/I]";
            }
            else if (sheetName == Setting.SSShenWang)
            {
                return "[I=1,34,34]#ui_icon_1:shengwang[/I]";
            }
            else if (sheetName == Setting.SSBangGong)
            {
                return "[I=1,34,34]#ui_icon_1:banggong[/I]";
            }
            else if (sheetName == Setting.SSZiJin)
            {
                return "[I=1,34,34]#ui_icon_1:bangpaizijin[/I]";
            }
            else if (sheetName == Setting.SSRongYu)
            {
                return "[I=1,34,34]#ui_icon_1:rongyu[/I]";
            }
            else if (sheetName == Setting.SSGongXun)
            {
                return "[I=1,34,34]#ui_icon_1:gongxun[/I]" ;
            }
            else if (sheetName == Setting.SSDianJinShi)
            {
                return "[I=1,34,34]#item_02:g_djs_02[/I]" ;
            }
            // Any name not in the list gives an empty string, which callers can concatenate
            // without a null check.
            return string.Empty;
        }

        /// <summary>
        /// Maps a currency item sheet name to a TConsumeType. Null, empty and unrecognized names
        /// all fall back to TenDrawScore.
        /// </summary>
        public TConsumeType GetConsumeTypeFromCurrencyItem(string sheetName)
        {
            //默认返回的是积分，也就是经验
            if (string.IsNullOrEmpty(sheetName))
            {
                // Empty input gets the same result as the experience item and any unknown name.
                return TConsumeType.TenDrawScore;
            }
            if (sheetName == Setting.CURExpItem)
            {
                return TConsumeType.TenDrawScore;
            }
            else if (sheetName == Setting.CURZhenqiItem)
            {
                return TConsumeType.ZhenQi;
            }
            else if (sheetName == Setting.CURUBoundMoneyItem)
            {
                return TConsumeType.UnBoundMoney;
            }
            else if (sheetName == Setting.CURBoundYuanBaoItem)
            {
                return TConsumeType.BoundYuanBao;
            }
            else if (sheetName == Setting.CURUBoundYuanBaoItem)
            {
                return TConsumeType.UnBoundYuanBao;
            }
            else if (sheetName == Setting.CURLingQiItem)
            {
                return TConsumeType.LingQi;
            }
            // The fallback for names that match none of the Setting values above.
            return TConsumeType.TenDrawScore;
        }

        /// <summary>
        /// Returns the player's amount for a consume type. The four money types come from the
        /// mMoney array through the T3MoneyType overload. Every other listed type is read from the
        /// user entity and is 0 when there is no user. Unlisted types also give 0.
        /// </summary>
        public int GetMoneyValue(TConsumeType consumeType)
        {
            // Fetched once up front. The null checks in each entity-backed case keep a missing
            // user from throwing.
            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            int value = 0;
            switch (consumeType)
            {
                // Goes through the singleton instance rather than this, and narrows the long
                // result back to int.
                case TConsumeType.BoundMoney:
                    value = (int)MoneyManger.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY);
                    break;
                case TConsumeType.UnBoundMoney:
                    value = (int)MoneyManger.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_MONEY);
                    break;
                case TConsumeType.BoundYuanBao:
                    value = (int)MoneyManger.GetInstance().GetMoneyValue(T3MoneyType.BOUND_YUANBAO);
                    break;
                case TConsumeType.UnBoundYuanBao:
                    value = (int)MoneyManger.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);
                    break;
                // Ling qi and zhen qi come from getter methods. The remaining cases read fields on
                // the entity directly.
                case TConsumeType.LingQi:
                    if (user != null)
                        value = (int)user.GetLingQiValue();
                    break;
                case TConsumeType.ZhenQi:
                    if (user != null)
                        value = (int)user.GetZhenQiValue();
                    break;
                case TConsumeType.Horn:
                    if (user != null)
                        value = (int)user.mPvPHonor;
                    break;
                case TConsumeType.GuildSalary:       //军团资金
                    if (user != null)
                        value = user.GetGuildSalary();
                    break;
                case TConsumeType.GuildContribution: //军团贡献值
                    if (user != null)
                        value = user.GetGuildContribution();
                    break;
                case TConsumeType.GuildAssets:       //军团资产
                    if (user != null)
                        value = user.mGuildAssets;
                    break;
                case TConsumeType.Renown:            //声望
                    if (user != null)
                        value = user.mRenown;
                    break;
                case TConsumeType.Exploit:            //功勋
                    if (user != null)
                        value = user.mExploit;
                    break;
                case TConsumeType.QiLi:  //气力
                    if (user != null) 
                        value = user.mQiLi;
                    break;

                case TConsumeType.TenDrawScore:
                    if (user != null)
                        value = user.mTenDrewScore;
                    break;
                case TConsumeType.PetPvPJiFen:
                    if (user != null)
                        value = user.mPetPvPScore;
                    break;
                case TConsumeType.SpanTeamScore:
                    if (user != null)
                        value = user.mSpanBattleScore;
                    break;
                default:
                    value = 0;
                    break;
            }
            return value;
        }

        /// <summary>
        /// 获取用户当前特定货币描述符的数量
        /// </summary>
        /// <param name="moneyType">货币描述符</param>
        /// <returns>用户当前特定货币描述符的数量</returns>
        public long GetMoneyValue(T3MoneyType moneyType)
        {
            // The constructor always creates the array, so in practice this path returns 0 only if
            // mMoney was replaced elsewhere.
            if (mMoney == null)
                return 0;

            // The enum value is used directly as the array index. For example, UNBOUND_YUANBAO
            // maps to whichever of 0..3 it has in T3MoneyType.
            int index = (int)moneyType;
            // Out-of-range types return 0 instead of throwing. Callers cannot tell this apart from
            // an empty balance.
            if (index < 0 || index >= mMoney.Length)
                return 0;

            int value = (int)mMoney[index];
            return value;
        }

        /// <summary>
        /// 查询用户的某种特定描述符的钱币是否足以花费
        /// </summary>
        /// <param name="moneyType">特定的描述符</param>
        /// <param name="num">花费的钱的数目</param>
        /// <returns>返回足够花费</returns>
        public bool CanAfford(T3MoneyType moneyType, int num)
        {
            // Inclusive comparison: having exactly num is enough. A num of 0 or less is always
            // affordable, because stored counts are compared as plain signed values.
            if (num <= GetMoneyValue(moneyType))
                return true;
            return false;
        }

        /// <summary>
        /// Returns the localized unit name for the four money types. Any other value gets the
        /// literal "*U*", which makes an unmapped type visible on screen.
        /// </summary>
        public string GetUnitText(T3MoneyType moneyType)
        {
            switch (moneyType)
            {
                case T3MoneyType.UNBOUND_MONEY:
                    {
                        return StringManagerParser.instance().GetStaticStringVal("money_text_sil");
                    }

                case T3MoneyType.BOUND_MONEY:
                    {
                        return StringManagerParser.instance().GetStaticStringVal("money_text_sil(fixed)");
                    }

                case T3MoneyType.UNBOUND_YUANBAO:
                    {
                        return StringManagerParser.instance().GetStaticStringVal("money_text_yuanbao");
                    }

                case T3MoneyType.BOUND_YUANBAO:
                    {
                        return StringManagerParser.instance().GetStaticStringVal("money_text_yuanbao(fixed)");
                    }

                default:
                    break;
            }

            // Reached only through the default branch, because each listed case returns directly.
            return "*U*";
        }

        /// <summary>
        /// Returns an inline icon tag for unbound money, bound yuanbao and unbound yuanbao. Bound
        /// money and all other values give an empty string, so GetPriceText shows a bare number for
        /// them.
        /// </summary>
        public string GetMoneyLabelImagePkg(T3MoneyType moneyType)
        {
            String imageName = string.Empty;
            // A switch over T3MoneyType, unlike GetRTextByConsumeTyep and GetImgRTxt, which switch
            // over TConsumeType.
            switch (moneyType)
            {
                case T3MoneyType.UNBOUND_MONEY:
                    imageName = "[I=1,34,34]#ui_icon_1:tongqian[/I]";
                    break;
                case T3MoneyType.BOUND_YUANBAO:
                    imageName = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
                    break;

                case T3MoneyType.UNBOUND_YUANBAO:
                    imageName = "[I=1,34,34]#ui_icon_1:xianyu[/I]";
                    break;
                default:
                    imageName = string.Empty;
                    break;
            }

            return imageName;
        }


        /// <summary>
        /// 获取货币的富文本描述
        /// </summary>
        /// <param name="moneyType">货币描述符</param>
        /// <param name="price">货币实际数量</param>
        /// <returns>返回货币的富文本描述</returns>
        public string GetPriceText(T3MoneyType moneyType, int price)
        {
            // Types at index 4 or above are rejected before lookup, matching the four-slot array.
            if ((int)moneyType >= 4)
                return string.Empty;

            // The price is shown in red only when the player cannot pay. For example, with 80 held
            // and price 100 the result is "<icon>[S=TextRed]100[/S]". With 100 or more held it is
            // "<icon>100".
            long curMoney = GetMoneyValue(moneyType);
            String priceText = string.Empty;

            // Inclusive comparison, the same rule as CanAfford, so an exact balance is shown as
            // affordable.
            if (curMoney >= price)
            {
                priceText = string.Format("{0}{1}", GetMoneyLabelImagePkg(moneyType), price);
            }
            else
            {
                // [S=TextRed] applies the named red text style to the price only, not to the icon.
                priceText = string.Format("{0}[S=TextRed]{1}[/S]", GetMoneyLabelImagePkg(moneyType), price);
            }
            return priceText;
        }

        //--通过消耗类型获取金户和游戏币住类型
        public string GetImgRTxt(TConsumeType type, TSizeType st = TSizeType.TST_30)
        {
            // Gives the same mapping as GetRTextByConsumeTyep. The size argument st is not read,
            // so every icon comes out at the fixed size in the tag.
            switch (type)
            {
                case TConsumeType.BoundMoney:
                    {
                        // Bound money has no icon here, the same as in GetRTextByConsumeTyep.
                        return string.Empty;
                    }
                case TConsumeType.UnBoundMoney:
                    {
                        return "[I=1,34,34]#ui_icon_1:tongqian[/I]";
                    }
                case TConsumeType.BoundYuanBao:
                    {
                        return "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
                    }
                case TConsumeType.UnBoundYuanBao:
                    {
                        return "[I=1,34,34]#ui_icon_1:xianyu[/I]";
                    }
                case TConsumeType.LingQi:
                    {
                        return "[I=1,34,34]#ui_icon_1:lingqi[/I]";
                    }
                case TConsumeType.Horn:
                    {
                        return "[I=1,34,34]#ui_icon_1:rongyu[/I]";
                    }
                case TConsumeType.ZhenQi:
                    {
                        return "[I=1,34,34]#ui_icon_1:zhenqi[/I]";
                    }
            }
            return string.Empty;
        }

        //--貨幣点击显示
        public void ShowMoneyTip(TConsumeType moneyType)
        {
            // Picks the item sheet whose tooltip describes the clicked currency. Consume types not
            // listed, such as BoundMoney, leave the name empty and pass it on as is.
            String sheetName = string.Empty;
            switch (moneyType)
            {
                case TConsumeType.UnBoundYuanBao:
                    {
                        sheetName = Setting.UnBoundYuanbao;
                        break;
                    }
                case TConsumeType.BoundYuanBao://金元宝
                    {
                        sheetName = Setting.BoundYuanbao;
                        break;
                    }
                case TConsumeType.UnBoundMoney:
                    {
                        sheetName = Setting.CoinMoney;
                        break;
                    }
                case TConsumeType.LingQi:
                    {
                        sheetName = Setting.LingQiSheetName;
                        break;
                    }
                case TConsumeType.ZhenQi:
                    {
                        sheetName = Setting.ZhenQiSheetName;
                        break;
                    }
                case TConsumeType.Horn:
                    {
                        sheetName = Setting.HornSheetName;
                        break;
                    }
                case TConsumeType.Energy:
                    {
                        sheetName = Setting.EnergySheetName;
                        break;
                    }
                case TConsumeType.Exploit: //功勋
                    {
                        sheetName = Setting.SSGongXun;
                        break;
                    }
                case TConsumeType.Renown: //声望
                    {
                        sheetName = Setting.SSShenWang;
                        break;
                    }
                case TConsumeType.RushTicket:
                    {
                        sheetName = Setting.RushTicketSheetName;
                        break;
                    }
                case TConsumeType.GuildContribution: //军团贡献度
                    {
                        sheetName = Setting.SSBangGong;
                        break;
                    }
                case TConsumeType.GuildSalary: //军团资金
                    {
                        sheetName = Setting.SSZiJin;
                        break;
                    }
                case TConsumeType.YouQingPoints:
                    {
                        sheetName = Setting.FriendValueSheetName;
                        break;
                    }  //友情点
                case TConsumeType.TenDrawScore:
                    {
                        sheetName = Setting.JiFenSheetName;
                        break;
                    }  //万象福利
                case TConsumeType.PetPvPJiFen:
                    {
                        sheetName = Setting.PetJiFenSheetName;
                        break;
                    }//战宠积分
                case TConsumeType.SpanTeamScore:
                    {
                        sheetName = Setting.SpanBattleSheetName;
                        break;
                    }//跨服积分
            }
            // The sheet lookup result goes straight to the tooltip manager. What happens with an
            // empty or unknown name depends on those two managers.
            ItemSheet item = SheetManager.GetInstance().GetItemSheet(sheetName);
            CommonTipsManager.GetInstance().ShowItemToolTip(item, ShowTipsType.STT_ItemSheet);
        }
        /// <summary>
        /// 是否为货币item
        /// </summary>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public bool IsMoneySheet(string sheetName)
        {
            // A name with no matching item sheet is not a money sheet.
            ItemSheet item = SheetManager.GetInstance().GetItemSheet(sheetName);
            if (item == null)
            {
                return false;
            }
            // The check is on the item's type, not its name, so any sheet whose m_ItemType is one
            // of these currency types counts as money.
            if (item.m_ItemType == TItemType.UnboundMoney || item.m_ItemType == TItemType.BoundMoney || item.m_ItemType == TItemType.Budget || item.m_ItemType == TItemType.BoundYuanbao ||
                item.m_ItemType == TItemType.UnboundYuanbao || item.m_ItemType == TItemType.UnboundYuanbao || item.m_ItemType == TItemType.ZhenQi || item.m_ItemType == TItemType.LingQi ||
                item.m_ItemType == TItemType.Exp || item.m_ItemType == TItemType.GuildSalary || item.m_ItemType == TItemType.GuildContribution || item.m_ItemType == TItemType.Renown || 
                item.m_ItemType == TItemType.HonorValue || item.m_ItemType == TItemType.Exploit)
            {
                return true;
            }
            return false;


        }
        /// <summary>
        /// 获取钞票的总数
        /// </summary>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public int GetMoneyNumBySheet(string sheetName)
        {
            // Stays 0 when the sheet is missing or its type matches none of the branches below.
            int value = 0;
            ItemSheet item = SheetManager.GetInstance().GetItemSheet(sheetName);
            if (item == null)
            {
                return 0;
            }


            // Budget items report the bound-money balance, using the same source as BoundMoney.
            if (item.m_ItemType == TItemType.BoundMoney || item.m_ItemType == TItemType.Budget)
            {
                value = GetMoneyValue(TConsumeType.BoundMoney);
            }
            else if (item.m_ItemType == TItemType.UnboundMoney)
            {
                value = GetMoneyValue(TConsumeType.UnBoundMoney);
            }
            else if (item.m_ItemType == TItemType.BoundYuanbao)
            {
                value = GetMoneyValue(TConsumeType.BoundYuanBao);
            }
            else if (item.m_ItemType == TItemType.UnboundYuanbao || item.m_ItemType == TItemType.UnboundYuanbao)
            {
                value = GetMoneyValue(TConsumeType.UnBoundYuanBao);
            }
            else if (item.m_ItemType == TItemType.ZhenQi)
            {
                value = GetMoneyValue(TConsumeType.ZhenQi);
            }
            else if (item.m_ItemType == TItemType.LingQi)
            {
                value = GetMoneyValue(TConsumeType.LingQi);
            }
            else if (item.m_ItemType == TItemType.GuildSalary)
            {
                value = GetMoneyValue(TConsumeType.GuildSalary);
            }
            else if (item.m_ItemType == TItemType.GuildContribution)
            {
                value = GetMoneyValue(TConsumeType.GuildContribution);
            } 
            else if (item.m_ItemType == TItemType.Renown)
            {
                value = GetMoneyValue(TConsumeType.Renown);
            }
            else if (item.m_ItemType == TItemType.QiLi)
            {
                value = GetMoneyValue(TConsumeType.QiLi);
            }
            else if (item.m_ItemType == TItemType.HonorValue)
            {
                value = GetMoneyValue(TConsumeType.Horn);
            }
            else if (item.m_ItemType == TItemType.Exploit)
            {
                value = GetMoneyValue(TConsumeType.Exploit);
            }


            // Each branch routes through GetMoneyValue(TConsumeType), so entity-backed types give
            // 0 when there is no user entity.
            return value;
        }

        /// <summary>
        /// Returns the inline icon tag for a currency item sheet, chosen by the item's type. A
        /// missing sheet or an unmatched type gives an empty string.
        /// </summary>
        public String GetMoneyIconBySheet(string sheetName)
        {

            string imageName = string.Empty;
            ItemSheet item = SheetManager.GetInstance().GetItemSheet(sheetName);
            if (item == null)
            {
                return String.Empty;
            } 

            // Budget, bound money and unbound money all share the tongqian icon.
            if (item.m_ItemType == TItemType.BoundMoney || item.m_ItemType == TItemType.Budget)
            {
                imageName = "[I=1,34,34]#ui_icon_1:tongqian[/I]";
            }
            else if (item.m_ItemType == TItemType.UnboundMoney)
            {
                imageName = "[I=1,34,34]#ui_icon_1:tongqian[/I]";
            }
            else if (item.m_ItemType == TItemType.BoundYuanbao )
            {
                imageName = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
            }
            else if (item.m_ItemType == TItemType.UnboundYuanbao || item.m_ItemType == TItemType.UnboundYuanbao)
            {
                imageName = "[I=1,34,34]#ui_icon_1:xianyu[/I]";
            }
            else if (item.m_ItemType == TItemType.ZhenQi)
            {
                imageName = "[I=1,34,34]#ui_icon_1:zhenqi[/I]";
            }
            else if (item.m_ItemType == TItemType.LingQi)
            {
                imageName = "[I=1,34,34]#ui_icon_1:lingqi[/I]";
            }
            else if (item.m_ItemType == TItemType.GuildSalary)
            {
                imageName = "[I=1,34,34]#ui_icon_1:banggong[/I]";
            }
            else if (item.m_ItemType == TItemType.GuildContribution)
            {
                imageName = "[I=1,34,34]#ui_icon_1:banggong[/I]";
            }
            else if (item.m_ItemType == TItemType.Renown)
            {
                imageName = "[I=1,34,34]#ui_icon_1:shengwang[/I]";
            }
            else if (item.m_ItemType == TItemType.QiLi)
            {
                imageName = "[I=1,34,34]#ui_icon_1:tili[/I]";
            }
            else if (item.m_ItemType == TItemType.HonorValue)
            {
                imageName = "[I=1,34,34]#ui_icon_1:horn[/I]";
            }
            else if (item.m_ItemType == TItemType.Exploit)
            {
                imageName = "[I=1,34,34]#ui_icon_1:gongxun[/I]";
            }
            return imageName;
        }

        /// <summary>
        /// Resets state for a new session: the next unbound-yuanbao notice is treated as the first
        /// again, so it plays no sound. The justice/evil notice and the user entity are not
        /// touched.
        /// </summary>
        public void ClearData()
        {
            // Must be reset together with the counts. Otherwise the first notice after a reset
            // would compare against 0 and could play the gain sound.
            mIsInitUnBoundYB = false;

            // Array.Clear zeroes the four counts in place, keeping the same array and its length
            // of 4.
            if (mMoney != null)
                Array.Clear(mMoney, 0, mMoney.Length);
        }
    }
}
