/*
 * Panel that plays a sound attached to the camera while it is shown and stops it on close. The
 * static helpers open and roll back the window named "hp_low_prompt_panel". m_bPlay keeps repeated
 * OnShow calls from starting a second sound until OnClose resets it.
 */
using UnityEngine;

public class HpLowPromptPanel : GameUIPanelBase 
{
	private bool m_bPlay = false;
    private AudioManager.AudioInof info;

    public override void OnShow(object showParam = null)
    {
		// m_bPlay is set even when PlayAudio returns early on paused audio, so a later OnShow does
		// not retry until OnClose runs.
		if (m_bPlay)
        {
            return;
        }
        PlayAudio();
		m_bPlay = true;
    }
	
	public override void OnClose()
	{
        StopAudio();
		m_bPlay = false;
	}
	
	public override void OnRemove()
	{
		
	}

    private void PlayAudio()
    {
        bool pause = Singleton<AudioManager>.GetInstance().IsAudioPause();
        if (pause)
        {
            return;
        }

        // The sound is parented to the camera at local zero so it follows the camera. If the
        // camera is missing, info is still created but never played, and StopAudio still hands it
        // back.
        info = Singleton<AudioManager>.GetInstance().CreateAudioInfo(xyjClient.Setting.ScreenBlendAudio, Vector3.zero, 16);
        
        if (info != null && SmoothCameraAdvanced.Instance != null && SmoothCameraAdvanced.Instance.gameObject != null )
        {
            info.Parent(SmoothCameraAdvanced.Instance.gameObject.transform);
            info.GetTransform().localPosition = Vector3.zero;
            info.PlayAudio();
        }
    }

    private void StopAudio()
    {
        if (null != info)
        {
            info.StopAudio();
            Singleton<AudioManager>.GetInstance().GiveBackAudioInfo(info);
            // Clearing info stops a second OnClose from stopping or giving back the same audio
            // info twice.
            info = null;
        }
    }

    public static void HideHpLowPromptPanel()
    {
        GameUIManager.instance.CloseWindowToRollback("hp_low_prompt_panel");
    }

    public static void ShowHpLowPromptPanel()
    {
        GameUIManager.instance.ShowWindow("hp_low_prompt_panel");
    }
}
