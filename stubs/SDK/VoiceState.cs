// Stand-in for the native voice-chat plugin that records, uploads and plays voice messages for
// VoiceManager. This machine has no microphone or speaker and no voice server, so nothing is
// recorded or played and no answer message is ever sent back. Written from the callers.
public class VoiceState
{
    public void VoiceInit(string objectName, string uploadUrl, string downloadUrl)
    {
    }

    public void VoiceStartRecord(string fileName)
    {
    }

    public void VoiceStopRecord()
    {
    }

    public void VoiceStartPlay(string voiceId)
    {
    }

    public void VoiceStopPlay()
    {
    }
}
