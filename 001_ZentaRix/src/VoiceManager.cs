/*
 * Wraps a VoiceState for recording and playing chat voice messages, behind a MonoBehaviour
 * singleton that is created on first use and kept across scene loads. SetVoiceCfg initialises
 * VoiceState once with the upload and download URLs, and does so again only after Reset. A
 * recording flows from StartRecord through onRecordStart, which mutes the record audio, starts a
 * timer and opens the panel. It continues to onRecordFinish, which builds the outgoing texts, and
 * ends at onUploadFinish, which hands them to the send callback. Playback sets shared state in
 * PlayVoice that the onPlayer handlers read back when they notify the record events.
 */
using FenteDex;
using UnityEngine;

/// <summary>
/// 语音管理类
/// </summary>
class VoiceManager : MonoBehaviour
{
    /// <summary>
    /// Both record events receive mPlayingVoiceId and mPlayingVoiceTime. The start event fires from
    /// onPlayerStart and from a successful onPlayerStatus, and the end event fires from
    /// onPlayerFinish.
    /// </summary>
    public delegate void PlayRecordEvent(string recordId, string time);
    public delegate void PlayRecordEventEnd(string recordId, string time);
    public delegate void SendMessage(string privateText, string sendText);

    /// <summary>
    /// Keys for AudioManager.SwitchAudio. Each is switched to false when its activity begins and
    /// back to true when it ends, and each activity switches only its own key.
    /// </summary>
    private const string VOICE_PLAY_KEY = "voicemgr_play";
    private const string VOICE_RECORD_KEY = "voicemgr_record";

    protected static VoiceManager mInst;        // 语音单例
    private VoiceState mVoiceState;

    public bool mIsVoicePlaying = false;  // 语音文件正在播放提示
    private string mPlayingVoiceId = string.Empty;
    private string mPlayingVoiceTime = string.Empty;
    /// <summary>
    /// Guards SetVoiceCfg so that VoiceInit runs once; Reset clears it so that the next SetVoiceCfg
    /// initialises again.
    /// </summary>
    private bool mIsInited = false;

    private float duringTime = 0.0f;

    private string mUserVoice = string.Empty;
    private string mRecordText = string.Empty;
    /// <summary>
    /// Has only three placeholders, and string.Format ignores arguments past {2}, so the last two
    /// values GetPlayStateString passes do not appear.
    /// </summary>
    public static string mSendVoiceEvent = "Voice$$:{0}:{1}:{2}";
    public static string mPrivateVoiceEvent = "{0}\"[E=360,{1},{2},{3},{4}]</E]";
    public static string mPlayPrivateString = "{0}\"[E=361,{1},{2},{3},{4}]</E]";
    // [E=361,长度,voice_id,content,屏蔽,是否沃ip]                
    public static string mPlaySendString = "{0}\"[E=361,{1},{2},{3},{4}] [/E]";

    private VoiceManager.SendMessage mOnSendMessage;
    private PlayRecordEvent mPlayRecordEvent;
    private PlayRecordEventEnd mPlayRecordEventEnd;

    /// <summary>
    /// Both are filled by onRecordFinish and handed to the send callback by onUploadFinish, so they
    /// hold the last finished recording until the next one.
    /// </summary>
    private string mSendText;              //发送文本
    private string mPrivateText;           //本地显示文本

    public static VoiceManager instance
    {
        get
        {
            if (mInst == null)
            {
                // Awake runs inside AddComponent, so mVoiceState exists before the new instance is
                // returned.
                GameObject go = new GameObject("VoiceManager");
                DontDestroyOnLoad(go);
                mInst = go.AddComponent<VoiceManager>();                
            }
            return mInst;
        }
    }

    void Awake()
    {
        mVoiceState = new VoiceState();
    }

    public void SetRecordEvent(PlayRecordEvent playFun, PlayRecordEventEnd endFun)
    {
        mPlayRecordEvent = playFun;
        mPlayRecordEventEnd = endFun;
    }

    public void SetMessageDlg(SendMessage fun)
    {
        mOnSendMessage = fun;
    }

    public void Reset()
    {
        mIsInited = false;
    }

    /// <summary>
    /// 设置配置文件
    /// </summary>
    public void SetVoiceCfg()
    {
        if (mIsInited)
        {
            return;
        }

        mIsInited = true;
        // The name passed to VoiceInit is the same one the instance getter gives its GameObject.
        string voiceUploadURL = FenteDex.Singleton<UserCommentManger>.GetInstance().GetUrl(UserCommentManger.ConfigType.VoiceUploadURL);
        string voiceDownloadURL = FenteDex.Singleton<UserCommentManger>.GetInstance().GetUrl(UserCommentManger.ConfigType.VoiceDownloadURL);
        mVoiceState.VoiceInit("VoiceManager", voiceUploadURL, voiceDownloadURL);
    }

    /// <summary>
    /// 展示文本
    /// </summary>
    /// <param name="play">是否播放</param>
    /// <param name="voiceId">录音文件Id</param>
    /// <param name="length">长度  </param>
    /// <param name="IsPrivate">发送私聊</param>
    public string GetPlayStateString(bool play, string voiceId, string length, bool IsPrivate = false)
    {
        string state = string.Empty;
        // A private message returns mRecordText alone whatever play is. Otherwise, play chooses
        // mPlaySendString over mSendVoiceEvent.
        if (play)
        {
            if (!IsPrivate)
            {
                state = string.Format(mPlaySendString, length, voiceId, mRecordText, mPlayingVoiceTime, mUserVoice);
            }
            else
            {
                state = mRecordText;
            }
        }
        else
        {
            if (!IsPrivate)
            {
                state = string.Format(mSendVoiceEvent, length, voiceId, mRecordText, mPlayingVoiceTime, mUserVoice);
            }
            else
            {
                state = mRecordText;
            }
        }
        return state;
    }

    /// <summary>
    /// 开始录音
    /// </summary>
    /// <param name="chatChannel">频道</param>
    /// <param name="entityID">玩家ID</param>
    public void StartRecord(Common.TChatChannel chatChannel, ulong entityID)
    {
        string tmpFileName = string.Format("sszj_{0}_{1}", FenteDex.Singleton<FenteDex.LoginManager>.GetInstance().UserId,
            ClientCommon.GetServerCurTime());

        mVoiceState.VoiceStartRecord(tmpFileName);

        // Called right after the start request, without waiting for any result, so the timer and
        // panel start at once.
        onRecordStart(string.Empty);
    }

    /// <summary>
    /// 停止录音
    /// </summary>
    public void StopRecord()
    {
        mVoiceState.VoiceStopRecord();
    }

    /// <summary>
    /// 播放语音
    /// </summary>
    /// <param name="voiceId">音频文件数据</param>
    public void PlayVoice(string voiceId)
    {   
        // Set before the try, so it is true even if the calls below throw; StopVoice and
        // onPlayerFinish set it back to false.
        mIsVoicePlaying = true;

        try
        {
            FenteDex.Singleton<AudioManager>.GetInstance().SwitchAudio(VOICE_PLAY_KEY, false);
            mPlayingVoiceId = voiceId;
            mVoiceState.VoiceStartPlay(mPlayingVoiceId);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(string.Format("VoiceManager PlayVoice error = {0}", e.ToString()));
        }
    }

    /// <summary>
    /// 停止播放语音
    /// </summary>
    public void StopVoice()
    {
        // Unlike onPlayerFinish, this fires no end event and does not switch the play audio back
        // on.
        mVoiceState.VoiceStopPlay();
        mIsVoicePlaying = false;
    }

    private void onRecordStart(string msg)
    {
        FenteDex.Singleton<AudioManager>.GetInstance().SwitchAudio(VOICE_RECORD_KEY, false);
        duringTime = UnityEngine.Time.time;
        GameUIManager.instance.ShowWindow("yuyin_send_panel");
    }

    private void onRecordFinish(string msg)
    {
        // An empty result closes the record panel, switches record audio back on and sends nothing.
        if (string.IsNullOrEmpty(msg))
        {
            FenteDex.Singleton<AudioManager>.GetInstance().SwitchAudio(VOICE_RECORD_KEY, true);
            GameUIManager.instance.CloseWindowToRollback("yuyin_send_panel");
            return;
        }
        UnityEngine.Debug.LogError("[voice] onRecordFinish   msg : " + msg);
        FenteDex.Singleton<AudioManager>.GetInstance().SwitchAudio(VOICE_RECORD_KEY, true);
        GameUIManager.instance.CloseWindowToRollback("yuyin_send_panel");
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }

        // The message is split at its first ':' into file name and text, so the text may itself
        // contain ':'. If there is no colon, or it sits at position 0, the method returns here
        // with the panel already closed and nothing stored.
        int index = msg.IndexOf(':');
        if (index <= 0)
        {
            return;
        }
        string voiceFile = msg.Substring(0, index);
        string voiceText = msg.Substring(index + 1);
        // The length rounds up to whole seconds: started at 10.2 and finished at 13.5 gives 3.3,
        // so time is 4.
        int time = Mathf.CeilToInt(UnityEngine.Time.time - duringTime);

        // For that example this gives "Voice$$:4:" followed by the text, ':' and the file name.
        // mPrivateText fills the five slots of mPrivateVoiceEvent with time, text, file, 5 and 1.
        mSendText = string.Format(mSendVoiceEvent, time, voiceText, voiceFile);
        mPrivateText = string.Format(mPrivateVoiceEvent, time, voiceText, voiceFile, 5, 1);  
    }

    private void onUploadFinish(string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }

        UnityEngine.Debug.LogError("[voice] onUploadFinish. msg : " + msg);
        // Expects the message as fields separated by ':', with the status in the second field. A
        // message with fewer than two fields is ignored and the callback is kept for a later
        // result.
        string[] array = msg.Split(':');
        if (array.Length < 2)
        {
            return;
        }

        // Only a successful upload calls the callback. The callback is cleared after either result, so
        // each recording sends at most once and a later upload does nothing until SetMessageDlg is
        // called again.
        if (array[1] == "0")
        {
            if (mOnSendMessage != null)
            {
                mOnSendMessage(mPrivateText, mSendText);
                mOnSendMessage = null;
            }
        }
        else
        {
            mOnSendMessage = null;
        }
    }

    
    private void onPlayerStart(string msg)
    {
        if (mPlayRecordEvent != null)
        {
            mPlayRecordEvent(mPlayingVoiceId, mPlayingVoiceTime);
        }
        FenteDex.Singleton<AudioManager>.GetInstance().SwitchAudio(VOICE_PLAY_KEY, false);
    }

    private void onPlayerFinish(string msg)
    {
        // The playing flag is cleared before the end event, so handlers see playback as over, and
        // the play audio is switched back on last.
        FenteDex.Singleton<FenteDex.ChatManager>.GetInstance().Remove();
        mIsVoicePlaying = false;
        if (mPlayRecordEventEnd != null)
        {
            mPlayRecordEventEnd(mPlayingVoiceId, mPlayingVoiceTime);
        }

        FenteDex.Singleton<AudioManager>.GetInstance().SwitchAudio(VOICE_PLAY_KEY, true);
    }

    private void onPlayerStatus(string msg)
    {
        // Expects "voiceId:status". Status "0" marks playback as running under the ID taken from
        // the message, replacing the one PlayVoice stored; any other status only logs.
        string[] array = msg.Split(':');
        if (array.Length < 2)
        {
            return;
        }
        if (array[1] != "0")
        {
            ClientCommon.Log(" download voice failed !!!!!!!! ");
            return;
        }
        mIsVoicePlaying = true;
        mPlayingVoiceId = array[0];
        if (mPlayRecordEvent != null)
        {
            mPlayRecordEvent(mPlayingVoiceId,mPlayingVoiceTime);
        }
        
        FenteDex.Singleton<AudioManager>.GetInstance().SwitchAudio(VOICE_PLAY_KEY, false);
    }

    private void onRecordError(string msg)
    {
        GameUIManager.instance.CloseWindowToRollback("yuyin_send_panel");
        FenteDex.Singleton<AudioManager>.GetInstance().SwitchAudio(VOICE_RECORD_KEY, true);
        UnityEngine.Debug.LogError("[voice] on record error : " + msg);
    }
}


public class iPhoneSpeaker : MonoBehaviour
{
    public static void ForceToSpeaker()
    {
    }
}
