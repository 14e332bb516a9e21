/*
 * Builds display strings for prices, rewards, times and countdowns as text with bracket markup
 * tags. Held money comes from the MoneyManger singleton, bag counts from PlayerInvManager, and
 * localized units and patterns from StringManagerParser by key. The price helpers compare the held
 * amount with the price and wrap short amounts in the SLackRed style tag. The time helpers turn
 * uint second counts into dates, relative ages or countdowns. The only shared state is two static
 * format templates and two constant bounds, so the methods can be called in any order.
 */
using UnityEngine;

/// <summary>
/// 客户端富文本类，提供客户端富文本拼接
/// </summary>
public class ClientRTextSupport {
	#region 常量数据
	/// <summary>
	/// Bounds used by CheckTimeNoLimit: an end at or above ForeverEndDataTime, or a start not above
	/// ForeverStartDataTime, counts as having no time limit.
	/// </summary>
	private const uint ForeverEndDataTime = 0x7FE7A700;
	private const uint ForeverStartDataTime = 0xE100;
	#endregion

	public ClientRTextSupport() {
	}

	/// <summary>
	/// Templates filled by string.Format: strPriceImgStyle takes an atlas and a small-icon name,
	/// and strTipEveStyle takes a sheet ID and wraps text that is already built.
	/// </summary>
	private static string strPriceImgStyle = "[I=1,30,30]#{0}:{1}[/I]";
	private static string strTipEveStyle = "[E=560,{0}]{1}[/E]";

	/// <summary>
	/// Chooses the pattern used by GetLocalTimeRTextEx and GetLocalTimeRTextEx2; numbering starts
	/// at 1.
	/// </summary>
	public enum TDateTimeType {
		enDate = 1,
		enTimeHHmm,
		enTimeHHmmss,
		enDateTimeHHmm,
		enDateTimeHHmmss,
		enDatemmss,
		enDaymmss,
		enDay,
		enDayTimeHHmm,
		enDayTimeHHmmss,
	}

	#region 货币类型
	/// <summary>
	/// 获取金钱的富文本
	/// </summary>
	/// <param name="tConsumeType">钱的类型</param>
	/// <param name="nCount">钱  对应的  数目</param>
	/// <returns></returns>
	public static string GetMoneyRTextEx(Common.TConsumeType tConsumeType, int nCount) {
		// The image markup is placed directly before the count with no separator.
		string moneyImg = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetImgRTxt(tConsumeType, Common.TSizeType.TST_30);
		string moneyTxt = string.Format("{0}{1}", moneyImg, nCount);

		return moneyTxt;
	}
	#endregion

	#region 物品图片相关
	/// <summary>
	/// A null sheet gives an empty string, which GetPriceRichTextEx treats as a signal to return
	/// empty itself.
	/// </summary>
	public static string GetItemImg(T3Sheets.ItemSheet tItemSheet) {
		if (tItemSheet == null) {
			return string.Empty;
		}
		return string.Format(strPriceImgStyle, tItemSheet.m_Atlas, tItemSheet.m_SmallIcon);
	}
	#endregion

	/// <summary>
	/// 获取带有价格的富文本
	/// </summary>
	/// <param name="tPriceSheet">物品表数据</param>
	/// <param name="price"></param>
	/// <param name="bNeedFortune">是否需要显示拥有量</param>
	/// <returns></returns>
	public static string GetPriceRichTextEx(T3Sheets.ItemSheet tPriceSheet, int price, bool bNeedFortune = false) {
		if (tPriceSheet == null) {
			return string.Empty;
		}
		string priceTxt = string.Empty;

		// 货币的图片获取
		priceTxt = GetItemImg(tPriceSheet);
		if (string.IsNullOrEmpty(priceTxt)) {
			return string.Empty;
		}

		// Only the non-currency branch can set bLack, so a currency item never gets the lacking
		// style here; the currency branch only reads the held amount for the fortune/price
		// display.
		bool bLack = false;
		int fortune = 0;
		if (!tPriceSheet.IsCurrency()) {
			// Only items in the bag are counted.
			fortune = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(tPriceSheet, TItemAssemble.enBag, false);
			if (fortune < price) {
				bLack = true;
			}
		} else {
			Common.TConsumeType ConsumeType = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetConsumeTypeFromCurrencyItem(tPriceSheet.sheetID.Name);
			fortune = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(ConsumeType);
		}
		string numStr = price.ToString();
		if (bNeedFortune) {
			numStr = string.Format("{0}/{1}", fortune, price);
		}
		if (bLack && bNeedFortune) {
			numStr = string.Format("[S=SLackRed]{0}[/S]", numStr);
		}
		// Wraps the icon in the tip tag keyed by the sheet ID and appends it after the number. For
		// example, fortune 3, price 5 and bNeedFortune true give [S=SLackRed]3/5[/S] followed by
		// [E=560,id][I=1,30,30]#atlas:icon[/I][/E].
		priceTxt = string.Format(strTipEveStyle, tPriceSheet.sheetID.ID, priceTxt);
		numStr += priceTxt;

		return numStr;
	}

	/// <summary>
	/// 获取带有价格的富文本  -带有拥有量校验
	/// </summary>
	/// <param name="tConsumeType">货币类型</param>
	/// <param name="price"></param>
	/// <param name="st">图片尺寸</param>
	/// <returns></returns>
	public static string GetPriceRichTextEx(Common.TConsumeType tConsumeType, int price, Common.TSizeType st = Common.TSizeType.TST_30) {
		string priceTxt = string.Empty;

		// 货币的图片获取
		string imgTxt = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetImgRTxt(tConsumeType, st);

		int numNow = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(tConsumeType);
		bool bLack = false;
		// A negative money value never counts as lacking. For example, holding 80 against a price
		// of 100 marks the price red, while holding 100 does not.
		if (numNow >= 0 && numNow < price) {
			bLack = true;
		}

		if (bLack) {
			// Unlike the item overload, the image comes first and the price second.
			priceTxt = string.Format("{0}[S=SLackRed]{1}[/S]", imgTxt, price);
		} else {
			priceTxt = string.Format("{0}{1}", imgTxt, price);
		}

		return priceTxt;
	}

	/// <summary>
	/// 获取带有价格的富文本  -带有拥有量校验
	/// </summary>
	/// <param name="tConsumeType">货币类型</param>
	/// <param name="price"></param>
	/// <param name="st">图片尺寸</param>
	/// <returns></returns>
	public static string GetPriceRichTextEx1(Common.TConsumeType tConsumeType, int price, Common.TSizeType st = Common.TSizeType.TST_30) {
		string priceTxt = string.Empty;

		// 货币的图片获取
		string imgTxt = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetImgRTxt(tConsumeType, st);

		// Uses the same lacking rule and builds the same output as the TConsumeType overload of
		// GetPriceRichTextEx.
		int numNow = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(tConsumeType);
		bool bLack = false;
		if (numNow >= 0 && numNow < price) {
			bLack = true;
		}

		if (bLack) {
			priceTxt = string.Format("{0}[S=SLackRed]{1}[/S]", imgTxt, price);
		} else {
			priceTxt = string.Format("{0}{1}", imgTxt, price);
		}

		return priceTxt;
	}

	/// <summary>
	/// Applies the same lacking rule to a UILabel, setting plain price text and switching its
	/// colour instead of using markup; a null label is ignored.
	/// </summary>
	public static void SetPriceLabelText(
		Common.TConsumeType tConsumeType,
		int price,
		UILabel label
		) {
		if (label == null) {
			return;
		}

		int numNow = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(tConsumeType);
		bool bLack = false;
		if (numNow >= 0 && numNow < price) {
			bLack = true;
		}

		label.text = price.ToString();
		if (bLack) {
			label.color = PkgSetting.LackRed;
		} else {
			label.color = PkgSetting.MainText;
		}
	}

	/// <summary>
	/// 奖励的tips
	/// </summary>
	/// <param name="sItemSheet"></param>
	/// <param name="nCount"></param>
	/// <returns></returns>
	public static string GetRewardRTextEx(T3Sheets.ItemSheet sItemSheet, int nCount) {
		// A null sheet or a count of zero or less gives an empty string.
		if (sItemSheet == null || nCount <= 0) {
			return string.Empty;
		}
		// RewardTipsLabelStyle receives, in this order, the atlas, the full icon rather than the
		// small icon used for prices, the coloured name, the localized multiplication sign and the
		// count.
		string strRet = string.Format(
			xyjClient.Setting.RewardTipsLabelStyle,
			sItemSheet.m_Atlas,
			sItemSheet.m_Icon,
			sItemSheet.GetNameWithColor(),
			T3StringManager.StringManagerParser.instance().GetStaticStringVal("multiplication"),
			nCount);

		return strRet;
	}

	/// <summary>
	/// 获取时间富文本
	/// </summary>
	/// <param name="uUTCTime"></param>
	/// <param name="tDateTimeType"></param>
	/// <param name="rOutStrRet"></param>
	/// <returns></returns>
	public static bool GetLocalTimeRTextEx(uint uUTCTime, TDateTimeType tDateTimeType, ref string rOutStrRet) {
		// ClientTime.GetDataTime converts the seconds, and the result is formatted with DateTime
		// custom patterns. Any type without a case, such as enDaymmss, keeps the full yyyy-MM-dd
		// HH:mm:ss pattern. The method always returns true.
		System.DateTime dataTime = Common.ClientTime.GetDataTime(uUTCTime);
		string strTime = "yyyy-MM-dd HH:mm:ss";
		switch (tDateTimeType) {
			case TDateTimeType.enDate:
				strTime = "yyyy-MM-dd";
				break;
			case TDateTimeType.enTimeHHmm:
				strTime = "HH:mm";
				break;
			case TDateTimeType.enTimeHHmmss:
				strTime = "HH:mm:ss";
				break;
			case TDateTimeType.enDateTimeHHmm:
				strTime = "yyyy-MM-dd HH:mm";
				break;
			case TDateTimeType.enDateTimeHHmmss:
				strTime = "yyyy-MM-dd HH:mm:ss";
				break;
			case TDateTimeType.enDatemmss:
				strTime = "mm:ss";
				break;
			case TDateTimeType.enDay:
				strTime = "MM-dd";
				break;
			case TDateTimeType.enDayTimeHHmm:
				strTime = "MM-dd HH:mm";
				break;
			case TDateTimeType.enDayTimeHHmmss:
				strTime = "dd HH:mm:ss";
				break;
			default:
				break;
		}
		rOutStrRet = dataTime.ToString(strTime);
		return true;
	}

	public static bool GetLocalTimeRTextEx1(uint uUTCTime, ref string rOutStrRet) {
		uint curTime = ClientCommon.GetServerCurTime();
		// Elapsed seconds are added to DateTime.MinValue, which is 1 January of year 1. So Year-1,
		// Month-1 and Day-1 give the whole years, months and days that have passed, while hour,
		// minute and second read directly. A timestamp that is equal or in the future gives zero
		// elapsed.
		System.DateTime dataTime = System.DateTime.MinValue.AddSeconds(curTime > uUTCTime ? curTime - uUTCTime : 0);
		//年
		if (dataTime.Year > 1) {
			rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Yearsago"), dataTime.Year - 1);
			return true;
		}
		// Larger units are checked first, so only the largest nonzero unit is shown. For example,
		// 90000 elapsed seconds land on day 2 at 01:00, so Daysago is formatted with 1.
		if (dataTime.Month > 1) {
			rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Monthsago"), dataTime.Month - 1);
			return true;
		}
		if (dataTime.Day > 1) {
			rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Daysago"), dataTime.Day - 1);
			return true;
		}
		if (dataTime.Hour > 0) {
			rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Hoursago"), dataTime.Hour);
			return true;
		}
		if (dataTime.Minute > 0) {
			rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Minutesago"), dataTime.Minute);
			return true;
		}
		if (dataTime.Second > 0) {
			rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Secondsago"), dataTime.Second);
			return true;
		}
		// Zero elapsed seconds leave rOutStrRet unchanged, and the method still returns true.
		return true;

	}

	public static bool GetLocalTimeRTextEx2(uint uUTCTime, TDateTimeType tDateTimeType, ref string rOutStrRet) {
		// Each case looks up a localized format by a pattern-like key and passes the date parts as
		// numbered arguments. Types without a case leave rOutStrRet unchanged, and the method
		// always returns true.
		System.DateTime dataTime = Common.ClientTime.GetDataTime(uUTCTime);

		switch (tDateTimeType) {
			case TDateTimeType.enDate:
				rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("yyyy-MM-dd"), dataTime.Year, dataTime.Month, dataTime.Day);
				break;
			case TDateTimeType.enTimeHHmm:
				rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("HH:mm"), dataTime.Hour, dataTime.Minute);
				break;
			case TDateTimeType.enTimeHHmmss:
				rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("HH:mm:ss"), dataTime.Hour, dataTime.Minute, dataTime.Second);
				break;
			case TDateTimeType.enDateTimeHHmm:
				rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("yyyy-MM-dd HH:mm"), dataTime.Year, dataTime.Month, dataTime.Day, dataTime.Hour, dataTime.Minute);
				break;
			case TDateTimeType.enDateTimeHHmmss:
				rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("yyyy-MM-dd HH:mm:ss"), dataTime.Year, dataTime.Month, dataTime.Day, dataTime.Hour, dataTime.Minute, dataTime.Second);
				break;
			case TDateTimeType.enDayTimeHHmmss:
				rOutStrRet = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("DD:HH:mm:ss"), dataTime.Day, dataTime.Hour, dataTime.Minute, dataTime.Second);
				break;
			default:
				break;
		}
		return true;

	}

	/// <summary>
	/// 获取倒计时富文本
	/// </summary>
	/// <returns></returns>
	public static string GetCountDownRTextEx(float time) {
		string strTime = string.Empty;

		// The float is cut to whole seconds. For example, 3725 gives hour 1, minute 62-60=2 and
		// second 5, shown as 01:02:05.
		int hour = (int)time / 3600;
		int minute = (int)time / 60 - hour * 60;
		int second = (int)((int)time - (int)minute * 60 - (int)hour * 3600);

		// From 24 hours up, only days and leftover hours are shown, and minutes and seconds are
		// dropped. For example, 90000 seconds is 25 hours and shows as 1 day 1 hour, while exactly
		// 86400 shows just 1 day.
		if (hour >= 24) {
			int d = hour / 24;
			int h = hour % 24;
			if (h == 0) {
				strTime = string.Format("{0}{1}", d, T3StringManager.StringManagerParser.instance().GetStaticStringVal("day"));
			} else {
				strTime = string.Format("{0}{1}{2}{3}", d,
					T3StringManager.StringManagerParser.instance().GetStaticStringVal("day"),
					h,
					T3StringManager.StringManagerParser.instance().GetStaticStringVal("time_hour")
				);
			}
			return strTime;
		}

		// Below one hour the hour field is fixed at 00.
		if (hour <= 0) {
			strTime = string.Format("00:{0:D2}:{1:D2}", minute, second);
			return strTime;
		}

		strTime = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
		return strTime;
	}

	/// <summary>
	/// 获取倒计时富文本
	/// </summary>
	/// <returns></returns>
	public static string GetCountDownRTextEx3(float time) {
		string strTime = string.Empty;

		int hour = (int)time / 3600;
		int minute = (int)time / 60 - hour * 60;
		int second = (int)((int)time - (int)minute * 60 - (int)hour * 3600);


		// Unlike GetCountDownRTextEx, the day form keeps minutes and seconds, and each field is
		// padded to two digits and followed by its localized unit.
		if (hour >= 24) {
			int d = hour / 24;
			int h = hour % 24;

			strTime = string.Format("{0:D2}{1} {2:D2}{3}{4:D2}{5}{6:D2}{7}",
				d, T3StringManager.StringManagerParser.instance().GetStaticStringVal("day"),
				h, T3StringManager.StringManagerParser.instance().GetStaticStringVal("time_hour"),
				minute, T3StringManager.StringManagerParser.instance().GetStaticStringVal("minutes"),
				second, T3StringManager.StringManagerParser.instance().GetStaticStringVal("Second")
			);

			return strTime;
		}
		// Minute and second are clamped at zero, so a time of -30 shows zero minutes and zero
		// seconds.
		minute = minute < 0 ? 0 : minute;
		second = second < 0 ? 0 : second;

		strTime = string.Format("{0:D2}{1}{2:D2}{3}{4:D2}{5}",
			hour, T3StringManager.StringManagerParser.instance().GetStaticStringVal("time_hour"),
			minute, T3StringManager.StringManagerParser.instance().GetStaticStringVal("minutes"),
			second, T3StringManager.StringManagerParser.instance().GetStaticStringVal("Second")
		);
		return strTime;
	}

	/// <summary>
	/// 根据时间戳获取当前距离时间戳时间已有多少天
	/// </summary>
	/// <param name="time">时间戳，UTC</param>
	/// <returns>已有的天数</returns>
	public static uint GetDaysFromNow(uint time) {
		uint curTime = ClientCommon.GetServerCurTime();
		// A timestamp at or after the current server time gives 0 days.
		if (curTime <= time) {
			return 0;
		}
		uint cointime = curTime - time;
		uint hour = (uint)(cointime / 3600);
		// Counts whole elapsed days through hours. For example, 200000 seconds is 55 hours and
		// gives 2, while anything under 86400 seconds gives 0.
		if (hour >= 24) {
			return hour / 24;
		}
		return 0;
	}

	/// <summary>
	/// 判断是否无时间限制
	/// </summary>
	/// <param name="startTime"></param>
	/// <param name="endTime"></param>
	/// <returns></returns>
	public static bool CheckTimeNoLimit(int startTime, int endTime) {
		// The int arguments are widened to long to compare with the uint constants, so a negative
		// start time compares normally and counts as no limit.
		if (endTime >= ForeverEndDataTime || !(startTime > ForeverStartDataTime)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// 获取形如“00:00:00“的格式化时间
	/// </summary>
	/// <param name="leftTime">剩余时间</param>
	/// <returns></returns>
	public static string GetLeftTimeFormatHourMinuteSecond(int leftTime) {
		int hour = 0;
		int minute = 0;
		int second = 0;
		// Hours and then minutes are taken off in turn using remainders. For example, 3725 becomes
		// 1 hour, 2 minutes and 5 seconds and uses the FormatTimeHour string.
		if (leftTime >= 3600) {
			hour = leftTime / 3600;
			leftTime %= 3600;
		}
		if (leftTime >= 60) {
			minute = leftTime / 60;
			leftTime %= 60;
		}
		second = leftTime;
		// The largest nonzero unit picks the localized format, so 59 uses FormatTimeSecond with
		// only the seconds; zero or negative input also lands here.
		if (hour > 0) {
			return string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FormatTimeHour"), hour, minute, second);
		} else if (minute > 0) {
			return string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FormatTimeMinute"), minute, second);
		} else {
			return string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FormatTimeSecond"), second);
		}
	}
}
