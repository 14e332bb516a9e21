/*
 * Turns message keys, server parameters and tagged text into on-screen output by routing each
 * message through channel templates. Load fills a map from channel names to templates, taken from
 * the client settings. ShowClauseText splits a message into a channel header and a body, looks up
 * that channel's template, and sends the body to each location the template names via
 * ShowMessageByLoc. It then plays any sound or particle effect the header asked for. Init must run
 * first: Load and ShowClauseText both return early while the map is null, and Init also registers
 * the GEShowMessage handler that Clear removes.
 */
using System;
using System.Collections.Generic;
using ZentaRix;
using MessageLooseKit;
using FenteDex;
using T3Msg;
using T3MsgHandle;
using T3RemoteFile;
using T3StringManager;
using T3TableDataManager;
using UnityEngine;
using ChatMsg;
using Ixlelia.Common;
using xyj.table;
using xys.UI.QuestFollow;

namespace Common
{
	/// <summary>
	/// Message router reached through Singleton&lt;MessageCodeMgr&gt;; its channel map, scratch
	/// buffer and last broadcast player name are shared across calls.
	/// </summary>
	internal class MessageCodeMgr : Singleton<MessageCodeMgr>
	{
		/// <summary>
		/// Only DEFAULT is used in this class, and only by its name, as the channel key for
		/// messages or settings entries that carry no channel header.
		/// </summary>
		public enum ClauseType
		{
			DEFAULT = 0,
			SCRSYS = 1,
			CREERR = 2,
			WINTIP = 3,
			CHAT = 4,
			LINGXU = 5,
			FBTALK = 6,
			FBINFO = 7,
			SYSPROMPT = 8,
			GMMSG = 9,
			AROUND = 10,
			MIDSTORY = 11,
			PLYMSG = 12,
			HORNMSG = 13,
			QUESTMSG = 14,
			SELLMSG = 15,
			IU_GUILD_CHAT = 16,
			IU_UNIVERSE_CHAT = 17,
			UIFX = 18,
			AUDIO = 19,
			MEET_NOTICE = 20,
			SYSINFO = 21,
			SYSINFOEX = 22
		}

		/// <summary>
		/// Matched by name, ignoring case, from the labels inside a channel template. AROUND and
		/// GMMSG have swapped numbers compared with ClauseType, so the two enums must not be cast
		/// into each other.
		/// </summary>
		public enum TextLocation
		{
			DEFAULT = 0,
			SCRSYS = 1,
			CREERR = 2,
			WINTIP = 3,
			CHAT = 4,
			LINGXU = 5,
			FBTALK = 6,
			FBINFO = 7,
			SYSPROMPT = 8,
			AROUND = 9,
			GMMSG = 10,
			MIDSTORY = 11,
			PLYMSG = 12,
			HORNMSG = 13,
			QUESTMSG = 14,
			SELLMSG = 15,
			IU_GUILD_CHAT = 16,
			IU_UNIVERSE_CHAT = 17,
			UIFX = 18,
			AUDIO = 19,
			MEET_NOTICE = 20,
			SYSINFO = 21,
			SCRPROMPT = 22,
			SYSINFOCHAT = 23,
			CAMP = 24,
			SPAN = 25
		}

		/// <summary>
		/// Channel name to template. For example, a settings entry "SCRSYS [SCRSYS]" is stored as
		/// key "SCRSYS" with value "[SCRSYS]". Filled by Load and null until Init.
		/// </summary>
		private Dictionary<string, string> mChanelMap;

		/// <summary>
		/// Sound requested by an AD: header item. It is reset at the start of every ShowClauseText,
		/// so a sound never carries over to the next message.
		/// </summary>
		private string mAudioFile = string.Empty;

		/// <summary>
		/// Scratch buffer reused by Load, ShowMessage and ShowClauseText. Each sets Length to 0
		/// before use, so its contents never survive a call.
		/// </summary>
		private StringBuilderEx mSB = new StringBuilderEx();

		/// <summary>
		/// Player named by the last dynamic string received in OnReceiveDynStr; ShowClauseText
		/// places FX: effects over that player. It is not cleared between messages.
		/// </summary>
		private string mCurGongGaoPlayName = string.Empty;

		private bool m_ShowPLYMsgText = true;

		/// <summary>
		/// When false, ShowPLYMsgText drops its messages. The setter stores the value as "True" or
		/// "False" and saves prefs at once.
		/// </summary>
		public bool showPLYMsgText
		{
			get { return m_ShowPLYMsgText; }
			set
			{
				m_ShowPLYMsgText = value;
				UnityEngine.PlayerPrefs.SetString("T3SS.HIDEPLYMSG", m_ShowPLYMsgText.ToString());
				UnityEngine.PlayerPrefs.Save();
			}
		}

		private bool m_ShildFriendOnline;

		/// <summary>
		/// Checked by CheckCanShow to hide the friend-online server notice; stored in prefs the
		/// same way as showPLYMsgText.
		/// </summary>
		public bool ShildFriendOnline
		{
			get { return m_ShildFriendOnline; }
			set
			{
				m_ShildFriendOnline = value;
				UnityEngine.PlayerPrefs.SetString("T3SS.T3ShildFriendOnline", m_ShildFriendOnline.ToString());
				UnityEngine.PlayerPrefs.Save();
			}
		}

		private bool m_ShildGuildLeaderOnline;

		/// <summary>
		/// Hides both the guild-leader and the guild-flower online notices in CheckCanShow.
		/// </summary>
		public bool ShildGuildLeaderOnline
		{
			get { return m_ShildGuildLeaderOnline; }
			set
			{
				m_ShildGuildLeaderOnline = value;
				UnityEngine.PlayerPrefs.SetString("T3SS.T3ShildGuildLeaderOnline", m_ShildGuildLeaderOnline.ToString());
				UnityEngine.PlayerPrefs.Save();
			}
		}

		/// <summary>
		/// Must be called before Load, Clear and ShowClauseText, which all depend on the map
		/// created here.
		/// </summary>
		public void Init()
		{
			mChanelMap = new Dictionary<string, string>();
			mAudioFile = string.Empty;

			m_ShowPLYMsgText = Singleton<SysSetPlayerPrefsManager>.GetInstance().GetSysDispName("T3SS.HIDEPLYMSG");
			m_ShildFriendOnline =
				Singleton<SysSetPlayerPrefsManager>.GetInstance().GetSysDispName("T3SS.T3ShildFriendOnline");
			m_ShildGuildLeaderOnline =
				Singleton<SysSetPlayerPrefsManager>.GetInstance().GetSysDispName("T3SS.T3ShildGuildLeaderOnline");

			// Events raised with GEShowMessage reach ShowMessageByEvent until Clear removes the
			// handler.
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEShowMessage,
				ShowMessageByEvent);
		}

		public void Clear()
		{
			// Requires a prior Init, because the map is only created there. The three display
			// flags keep their values.
			mChanelMap.Clear();
			mAudioFile = string.Empty;


			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEShowMessage,
				ShowMessageByEvent);
		}

		/// <summary>
		/// Expects a string key as the event's first parameter. The resolved text goes straight to
		/// the message panel without channel parsing.
		/// </summary>
		void ShowMessageByEvent(ClientEvent eve)
		{
			if (eve == null)
			{
				return;
			}

			int pCout = eve.GetParametersCout();
			if (pCout < 1)
			{
				return;
			}

			string key = eve.GetParameter<string>(0);
			string str = StringManagerParser.instance().GetStaticStringVal(key);
			ShowMsgText(str);
		}

		// 加载配置文件
		public bool Load()
		{
			// Returns false before Init or when settings hold no channels. Each entry is split at
			// its first '[': the trimmed text before it becomes the key, and the rest, bracket
			// included, becomes the template. An entry without '[' is stored whole under
			// "DEFAULT".
			if (mChanelMap == null)
			{
				return false;
			}

			if (xyjClient.Setting.Channels == null || xyjClient.Setting.Channels.Count == 0)
			{
				return false;
			}

			try
			{
				for (int i = 0; i < xyjClient.Setting.Channels.Count; i++)
				{
					mSB.Length = 0;
					if (string.IsNullOrEmpty(xyjClient.Setting.Channels[i].Chanel))
					{
						continue;
					}
					mSB.Append(xyjClient.Setting.Channels[i].Chanel);

					StringBuilderEx pChanelTypeStrBuilder = new StringBuilderEx();
					string chanelTypeStr = MessageCodeMgr.ClauseType.DEFAULT.ToString();
					bool onFirst = true;

					int max = mSB.Length;

					for (int j = 0; j < max; j++)
					{
						// The '[' is still appended below, so the template keeps its opening
						// bracket.
						if (mSB[j] == '[' && onFirst)
						{
							try
							{
								chanelTypeStr = pChanelTypeStrBuilder.ToString().Trim();
							}
							catch (Exception e)
							{
								UnityEngine.Debug.LogWarning(e);
								chanelTypeStr = MessageCodeMgr.ClauseType.DEFAULT.ToString();
							}
							pChanelTypeStrBuilder.Length = 0;
							onFirst = false;
						}

						pChanelTypeStrBuilder.Append(mSB[j]);
					}

					// Only the first entry per key is kept; later duplicates are ignored. An
					// exception returns false but leaves the entries already added.
					if (!mChanelMap.ContainsKey(chanelTypeStr))
					{
						mChanelMap.Add(chanelTypeStr, pChanelTypeStrBuilder.ToString());
					}
				}
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		///     根据key取得消息文本并显示
		/// </summary>
		public void ShowMessage(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
                return;
			}

            // "0" marks an unset key, so it is dropped like an empty one.
            if (key.Equals("0")) //t3 history bug fix,减少逻辑判断,0为没有填写
            {
                return;
            }


            string output = string.Empty;
			bool ret = Singleton<StrMgrEx>.GetInstance().GetStrEx(key, out output);
			if (ret && !string.IsNullOrEmpty(output))
			{
				ShowClauseText(output, key);
			}
			else
			{
				// Unresolved keys still reach the screen, through the SCRSYS channel, as "Unknow
				// Error [key]".
				mSB.Length = 0;
				mSB.AppendFormat("&SCRSYS&Unknow Error [{0}]", key);
				ShowClauseText(mSB.ToString(), key);
			}
		}

		/// <summary>
		///     显示服务器下发的消息
		/// </summary>
		/// <param name="clause"></param>
		public void ShowServerMessageCode(string clause)
		{
			ShowClauseText(clause, string.Empty);
		}

		/// <summary>
		/// Notices the player has shielded are dropped. Otherwise the player name is stored before
		/// display, so FX items in the text appear over that player.
		/// </summary>
		public void OnReceiveDynStr(PBDynStr pb)
		{
			if (pb == null)
			{
				return;
			}

			if (!CheckCanShow(pb.str_name))
			{
				return;
			}

			mCurGongGaoPlayName = Singleton<StrMgrEx>.GetInstance().GetNameStr(pb);
			string content = Singleton<StrMgrEx>.GetInstance().GetStr(pb);

			ShowClauseText(content, string.Empty);
		}

		public void ShowServerMessageCode(string key, PBParam pBParam)
		{
			// Without parameters the key is resolved as a plain string through ShowMessage,
			// including its "0" and unknown-key handling.
			if (pBParam == null)
			{
				ShowMessage(key);
				return;
			}

			string output = Singleton<StrMgrEx>.GetInstance().GetStr(key, pBParam);
			ShowClauseText(output, string.Empty);
		}

		public void ShowMsgText(string msgText)
		{
			Singleton<MsgPanelManager>.GetInstance().ShowMsgPanel(TMsgType.MsgString, msgText);
		}

		public void ShowPLYMsgText(string msgText)
		{
			if (!m_ShowPLYMsgText)
			{
				return;
			}

			Singleton<MsgPanelManager>.GetInstance().ShowPLYMsgPanel(TMsgType.MsgString, msgText);
		}

		public void ShowPickupItemMsgText(string msgText)
		{
			Singleton<MsgPanelManager>.GetInstance().ShowPickupItemMsgPanel(TMsgType.MsgString, msgText);
		}

		/// <summary>
		/// Hands the text to the character creation screen as a GECreateCharError event instead of
		/// showing it directly.
		/// </summary>
		void ShowCreatePlayerMsgText(string msgText)
		{
			ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECreateCharError);
			if (evt != null)
			{
				evt.SetID(GameEventID.GECreateCharError);
				evt.AddParameter(msgText);
			}
		}

		void ShowDungeonMsgText(string msgText)
		{
			ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIFBInfo);
			if (evt != null)
			{
				evt.SetID(GameEventID.GEUIFBInfo);
				evt.AddParameter(msgText);
			}
		}

		/// <summary>
		/// Sends one rendered message to one location. output carries the colour wrapper from the
		/// template, while outputNoStyle is the bare body; UIFX and AUDIO use the bare body as an
		/// effect or sound name. MIDSTORY, HORNMSG, SELLMSG and DEFAULT produce nothing here.
		/// </summary>
		void ShowMessageByLoc(TextLocation location, ref string output, ref string outputNoStyle, string key)
		{
			switch (location)
			{
				case TextLocation.SCRSYS:
					ShowMsgText(output);
					break;
				case TextLocation.CREERR:
					ShowCreatePlayerMsgText(output);
					break;
				case TextLocation.WINTIP:
					ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIPromptMsgShow);
					if (evt != null)
					{
						evt.SetID(GameEventID.GEUIPromptMsgShow);
						evt.AddParameter(PromptUIType.UnKnown);
						evt.AddParameter(false);
						evt.AddParameter(output);
					}
					break;
				case TextLocation.CHAT:
					Singleton<ChatManager>.GetInstance().RefreshChatInfo(TChatChannel.universe, 0, string.Empty, output,
						true);
					break;
				case TextLocation.FBTALK:
					// Expects "text|entityId|text". For example, "Hi |123| there" sends "Hi
					// there" for entity 123. Fewer than three parts or a non-numeric ID drops the
					// message, and parts after the third are ignored.
					string[] ss = output.Split(new char[] {'|'});
					if (ss.Length >= 3)
					{
						uint entityID = 0;
						string content = ss[0] + ss[2];
						if (UInt32.TryParse(ss[1], out entityID))
						{
							MsgClient.FBTalk(entityID, ref content);
						}
					}
					break;
				case TextLocation.SCRPROMPT:
					Singleton<TargetTipMgr>.GetInstance().ShowTargetTipWindow(output);
					break;
				case TextLocation.FBINFO:
					ShowDungeonMsgText(output);
					break;
				case TextLocation.SYSPROMPT:
					Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(output, null);
					//关闭loading界面，确保弹提示的时候不被卡loading界面
					{
						// Closing the loading panel keeps the confirmation window from being
						// hidden behind it.
						if (GameUIManager.instance.IsPanelVisible("loading_panel"))
						{
							GameUIManager.instance.CloseWindowToRollback("loading_panel");
						}
					}
					break;
				case TextLocation.GMMSG:
					Singleton<AnnounceNoticeManagerEx>.GetInstance().PushNotice(output);
					break;
				case TextLocation.MIDSTORY:

					break;
				case TextLocation.PLYMSG:
					ShowPLYMsgText(output);
					break;
				case TextLocation.HORNMSG:

					break;
                case TextLocation.SELLMSG:

                    break;

                case TextLocation.IU_GUILD_CHAT:
					Singleton<GroupManager>.GetInstance().sendMsgToGuildIU(output);
					break;
                case TextLocation.IU_UNIVERSE_CHAT:
					Singleton<GroupManager>.GetInstance().sendMsgToUniverseIU(output);
					break;
				case TextLocation.UIFX:
					// Skipped while the effects panel is already open, so a second UIFX message is
					// lost rather than queued.
					if (!string.IsNullOrEmpty(outputNoStyle) && !GameUIManager.instance.IsPanelVisible("special_effects_panel"))
					{
						List<string> list;
						list = new List<string>();
						list.Add(outputNoStyle);
						GameUIManager.instance.ShowWindow("special_effects_panel", true, list);
					}
					break;
				case TextLocation.AUDIO:
					if (!string.IsNullOrEmpty(outputNoStyle))
					{
						Singleton<AudioManager>.GetInstance().PlayAudioSimple(outputNoStyle);
					}
					break;
				case TextLocation.MEET_NOTICE:
					Singleton<ChatManager>.GetInstance().RefreshChatInfo(TChatChannel.guild, 0, string.Empty, output,
						true);
					break;
				case TextLocation.SYSINFO:
					// When CheckCoupleTitle finds a partner name, the filled-in text replaces
					// output; otherwise the text is shown unchanged.
					if (!string.IsNullOrEmpty(CheckCoupleTitle(output)))
					{
						output = CheckCoupleTitle(output);
					}
					Singleton<ChatManager>.GetInstance().RefreshChatInfoNoHud(TChatChannel.system, 0, string.Empty, output,
						false);
					break;
				case TextLocation.SYSINFOCHAT:
					Singleton<ChatManager>.GetInstance().RefreshChatInfo(TChatChannel.system, 0, string.Empty, output,
						false);
					break;
				case TextLocation.CAMP:
					Singleton<ChatManager>.GetInstance().RefreshChatInfo(TChatChannel.camp, 0, string.Empty, output, true);
					break;
				case TextLocation.SPAN:
					Singleton<ChatManager>.GetInstance()
						.RefreshChatInfo(TChatChannel.spanhorn, 0, string.Empty, output, true);
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// Returns output with every "$0" replaced by the first listed partner whose name differs
		/// from the user's short name. It returns an empty string when there is no user, no list,
		/// no "$0" or no such partner. For a list [Ann, Bo] and user Ann, "$0 is online" becomes
		/// "Bo is online".
		/// </summary>
		private string CheckCoupleTitle(string output)
		{
			UserEntity user = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();

			if (user == null)
			{
				return string.Empty;
			}

			if (FenteDex.Singleton<MarryManager>.GetInstance().mPaterInfoList == null)
			{
				return string.Empty;
			}
			if (output.Contains("$0"))
			{
				for (int i = 0; i < FenteDex.Singleton<MarryManager>.GetInstance().mPaterInfoList.Count; i++)
				{
					if (FenteDex.Singleton<MarryManager>.GetInstance().mPaterInfoList[i] == null)
					{
						continue;
					}
					if (!FenteDex.Singleton<MarryManager>.GetInstance().mPaterInfoList[i].member_name.Equals(user.GetShortName()))
					{
						output = output.Replace("$0", FenteDex.Singleton<MarryManager>.GetInstance().mPaterInfoList[i].member_name);
						return output;
					}
				}
			}

			return string.Empty;

		}
		/// <summary>
		///     显示有参数的消息
		/// </summary>
		public void ShowClauseText(string text, string[] conditionStr)
		{
			if (string.IsNullOrEmpty(text))
			{
				return;
			}

			string output = string.Empty;
			output = FenteDex.Singleton<StrMgrEx>.GetInstance().GetStr(text, conditionStr);

			// Goes through the singleton rather than this instance, then handles the formatted
			// text like any other message.
			Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(output, string.Empty);
		}

		/// <summary>
		///     消息显示
		/// </summary>
		public void ShowClauseText(string text, string key = "")
		{
			// The message format is "&CHANNEL#ITEM#ITEM&body". For "&SCRSYS#AD:click&Hello", the
			// channel is SCRSYS, the sound is "click" and the body is "Hello". Without a second
			// '&', the channel stays DEFAULT and the whole text is the body.
			mAudioFile = string.Empty;

			bool isFxUI = false;
			string fxName = string.Empty;

			string chanelTypeStr = MessageCodeMgr.ClauseType.DEFAULT.ToString();
			bool first = false;

			mSB.Length = 0;
			mSB.Append(text);

			StringBuilderEx instructionStrBuilder = new StringBuilderEx();

			int pos = 0;
			int max = mSB.Length;

			//&中括号标签类#AD:音效文件#FX:特效文件#FX_UI:#QB:fashion_itm_dr00003_itmid:道具ID
			for (int j = 0; j < max; j++)
			{
				if (mSB[j] == '&' && j == 0)
				{
					continue;
				}

				// Only the second '&' ends the header; later '&' characters fall to the else
				// branch and become part of the body.
				if (mSB[j] == '&' && j != 0 && !first)
				{
					first = true;

					string[] pInstructionStrArr = instructionStrBuilder.ToString().Split(new char[] {'#'});
					if (pInstructionStrArr.Length >= 1)
					{
						try
						{
							chanelTypeStr = pInstructionStrArr[0].Trim();
						}
						catch (Exception e)
						{
							UnityEngine.Debug.LogWarning(e);
							chanelTypeStr = MessageCodeMgr.ClauseType.DEFAULT.ToString();
						}
					}
					else
					{
						UnityEngine.Debug.LogWarning("Parse Error!!!");
						return;
					}

					// Only the first two items after the channel name are read; a third or later
					// one is ignored.
					for (int i = 1; i < pInstructionStrArr.Length; i++)
					{
						if (i == 3)
						{
							break;
						}

						string[] iStrArr = pInstructionStrArr[i].Split(new char[] {':'});
						if (iStrArr.Length >= 2 && "AD" == iStrArr[0].Trim().ToUpper())
						{
							mAudioFile = iStrArr[1].Trim();
						}
						else if (iStrArr.Length >= 2 && "FX" == iStrArr[0].Trim().ToUpper())
						{
							fxName = iStrArr[1].Trim();
						}
						else if (iStrArr.Length >= 2 && "FX_UI" == iStrArr[0].Trim().ToUpper())
						{
							isFxUI = true;
							fxName = iStrArr[1].Trim();
						}
						else if (iStrArr.Length >= 2 && "QB" == iStrArr[0].Trim().ToUpper())
						{
							// Quick buy fires during parsing, before the channel is checked, so it
							// happens even if the message is never displayed.
							Singleton<SuperTradeManager>.GetInstance().QuickBuy(iStrArr[1].Trim());
						}
					}

					// From here the builder collects the body, which is what remains in it after
					// the loop.
					instructionStrBuilder.Length = 0;
				}
				else
				{
					instructionStrBuilder.Append(mSB[j]);
				}
			}

			if (mChanelMap == null)
			{
				return;
			}

			// A channel missing from the map, or mapped to an empty template, ends the call before
			// any effect or sound plays.
			string senStr = string.Empty;
			if (mChanelMap.ContainsKey(chanelTypeStr))
			{
				senStr = mChanelMap[chanelTypeStr];
			}
			else
			{
				return;
			}

			if (string.Empty == senStr)
			{
				return;
			}

			StringBuilderEx msgStrBuilder = new StringBuilderEx(senStr);

			pos = 0;
			max = msgStrBuilder.Length;
			// Each '[' in the template opens a group made of a location label and an optional
			// colour label. Within a group, pos moves only through the ref arguments passed to the
			// CI18N helpers, and a failed location label ends the whole call.
			while (pos != max)
			{
				if (msgStrBuilder[pos] == '[')
				{
					pos++;

					if (msgStrBuilder[pos] == ']')
					{
						// 处理空消息
						return;
					}

					StringBuilderEx colorStrBuilder = new StringBuilderEx();
					StringBuilderEx locStrBuilder = new StringBuilderEx();

					CI18N.skipWhiteSpace(ref msgStrBuilder, ref pos, ref max);
					if (!CI18N.parseLabel(ref msgStrBuilder, ref pos, ref max, ref locStrBuilder))
					{
						return;
					}
					CI18N.skipWhiteSpace(ref msgStrBuilder, ref pos, ref max);
					if (!CI18N.parseLabel(ref msgStrBuilder, ref pos, ref max, ref colorStrBuilder))
					{
						// 可以不填颜色
					}

					string outputNoStyle = instructionStrBuilder.ToString();

					mSB.Length = 0;
					if (colorStrBuilder.Length != 0)
					{
						// With a colour, the body is wrapped as "[S=colour]body[/S]";
						// outputNoStyle keeps the unwrapped body.
						mSB.AppendFormat("[S={0}]{1}[/S]", colorStrBuilder.ToString(), instructionStrBuilder.ToString());
					}
					else
					{
						mSB.Append(instructionStrBuilder.ToString());
					}
					string output = mSB.ToString();

					TextLocation location = MessageCodeMgr.TextLocation.DEFAULT;
					try
					{
						// An unknown label becomes DEFAULT and its group is skipped, while later
						// groups of the same template are still dispatched.
						location =
							(TextLocation) Enum.Parse(typeof (TextLocation), locStrBuilder.ToString().Trim(), true);
					}
					catch (Exception e)
					{
						UnityEngine.Debug.LogWarning(e);
						location = MessageCodeMgr.TextLocation.DEFAULT;
					}

                    // SELLMSG stops the whole call, so later groups, effects and sound are skipped
                    // too.
                    if (location == MessageCodeMgr.TextLocation.SELLMSG)
                    {
                        return;
                    }

				    if (location != MessageCodeMgr.TextLocation.DEFAULT &&
				        string.Empty != instructionStrBuilder.ToString())
				    {
				        ShowMessageByLoc(location, ref output, ref outputNoStyle, key);
				    }
				}
				else
				{
					pos++;
				}
			}

			// Effects spawn 0.5 above the named player. That is the user if the stored name is
			// theirs, otherwise every character entity with that name. A missing user or entity
			// list returns before the UI effect and sound.
			if (string.Empty != fxName)
			{
				UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
				if (user == null)
				{
					return;
				}

				if (mCurGongGaoPlayName == user.GetShortName())
				{
					float x = user.GetPosition().x;
					float y = user.GetPosition().y;
					float z = user.GetPosition().z;
					y = y + 0.5f;
					Vector3 senPos = new Vector3(x, y, z);

					ParticleInstance parInstance =
						Singleton<ParticleManager>.GetInstance().CreateParticleInstance(fxName, senPos, 0, false,
							EParticleType.Unknown);
					if (parInstance != null)
					{
						Singleton<ParticleManager>.GetInstance().AddFX(parInstance, 15);
						parInstance.Play();
					}
				}
				else
				{
					EntityCL[] entityList = Singleton<EntityManager>.GetInstance().entityList;
					if (entityList == null)
					{
						return;
					}

					CharacterEntity cEntity = null;

					for (int i = 0; i < entityList.Length; i++)
					{
						cEntity = entityList[i] as CharacterEntity;
						if (cEntity == null)
						{
							continue;
						}

						if (cEntity.GetShortName().Equals(mCurGongGaoPlayName))
						{
							float x = cEntity.GetPosition().x;
							float y = cEntity.GetPosition().y;
							float z = cEntity.GetPosition().z;
							y = y + 0.5f;
							Vector3 senPos = new Vector3(x, y, z);

							ParticleInstance parInstance =
								Singleton<ParticleManager>.GetInstance().CreateParticleInstance(fxName, senPos, 0, false,
									EParticleType.Unknown);
							if (parInstance != null)
							{
								Singleton<ParticleManager>.GetInstance().AddFX(parInstance, 15);
								parInstance.Play();
							}
						}
					}
				}

				// 显示UI上的大特效
				if (isFxUI)
				{
					GameUIManager.instance.PlaySpecialFx(fxName);
				}
			}

			// Sound plays last, after any effect, and is skipped whenever an earlier step
			// returned.
			if (string.Empty != mAudioFile)
			{
				Singleton<AudioManager>.GetInstance().PlayAudioSimple(mAudioFile, -1);
			}
		}

		/// <summary>
		/// Returns false only when a shield flag is on and the key equals the matching ID from
		/// settings. With no shield settings, everything is shown.
		/// </summary>
		private bool CheckCanShow(string key)
		{
			var obj = xyjClient.Setting.ShieldedServerMsgs;

			if (obj == null)
			{
				return true;
			}

			if ((m_ShildFriendOnline && key == obj.ShildFriendOnlineID) ||
			    (m_ShildGuildLeaderOnline && (key == obj.ShildGuildLeaderOnlineID || key == obj.ShildGuildFlowerOnlineID)))
			{
				return false;
			}

			return true;
		}
	}
}
