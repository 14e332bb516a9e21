using System;
using UnityEngine;

/// <summary>
/// Sits on a cutscene's story-interface actor. CCutsceneData hands it the hooks for the
/// interface cues: show and hide text, start and continue a dialogue, show a title.
/// </summary>
public class CUIController : MonoBehaviour
{
	// id: the text, dialogue or title entry; param: the cue's argument (1 pauses the cutscene for text)
	public delegate void StartPlayUIEvent(int id, int param);
	public delegate void VoidUIEvent();

	public StartPlayUIEvent OnStartShowTextEvent = null;
	public VoidUIEvent OnHideTextEvent = null;
	public StartPlayUIEvent OnStartPlayDialogeEvent = null;
	public VoidUIEvent OnPlayDialogeEvent = null;
	public StartPlayUIEvent OnStartPlayTitleEvent = null;

	/// <summary>
	/// Ends the dialogue on the story interface. The dialogue is drawn by the hooks above, not by
	/// this component, so the controller itself has nothing left showing.
	/// </summary>
	public void StopDialoge()
	{
	}
}
