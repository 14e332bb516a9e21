/*
 * Binds a CinemaDirector cutscene to runtime content: it swaps placeholder actors in its track
 * groups for real transforms, connects a CUIController on the UI group's actor, and relays that
 * controller's text, dialogue and title callbacks. Handlers set from outside take priority; when
 * none is set, the callbacks pause or resume m_Cutscene themselves. Callers set actors and the
 * story UI through SetActor, SetActorGroup and SetStoryUI, install handlers through the Set*Event
 * methods, and drive playback through Play/Pause/StopCutscene. Reverse drops every installed
 * handler, so later UI callbacks use the built-in pause and resume behaviour.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CinemaDirector;

public class CCutsceneData : MonoBehaviour {
	/// <summary>
	/// Scene-music hooks installed by SetAudioEvent and SetSceneMusicVolumeEvent; this class only
	/// forwards to them.
	/// </summary>
	public delegate void PlaySceneMusicEvent(string music);
	public delegate void ChangeSceneMusicVolumeEvent(float volume,bool save);

	/// <summary>
	/// Target of every playback call and every finished/paused registration; each of those methods
	/// does nothing while this is null.
	/// </summary>
	public Cutscene m_Cutscene = null;
	/// <summary>
	/// Main actor slot; SetActor replaces its actor, and NeedReplaceActor tests it.
	/// </summary>
	public ActorTrackGroup m_Npc0Group = null;
	public ActorTrackGroup m_Npc1Group = null;
	
	/// <summary>
	/// Matched by index against the lists passed to SetActorGroup.
	/// </summary>
	public ActorTrackGroup[] m_EntityGroup0 = null;
	public ActorTrackGroup[] m_EntityGroup1 = null;

	/// <summary>
	/// Its actor hosts the CUIController; NeedStoryUI only checks that this group is assigned.
	/// </summary>
	public ActorTrackGroup m_UIGroup = null;
	public Transform m_EntityActors = null;

	public Transform m_EffectActors = null;

	public bool m_ShowText = false;
	public bool m_PlayDialoge = false;
	CUIController m_UiController = null;

	/// <summary>
	/// Caches filled on first call to the matching Get method and reused after that.
	/// </summary>
	ActorTrackGroup[] actorTrackGroup = null;
	MultiActorTrackGroup[] multiActorTrackGroup = null;
	AttachChildEvent[] attachChildEvents = null;
	SetParent[] setParents = null;
	PlayTitleEvent[] playTitleEvents = null;

	/// <summary>
	/// Outside handlers; while each one is null, the matching relay method below falls back to its
	/// own default.
	/// </summary>
	private CUIController.StartPlayUIEvent OnStartShowTextEvent = null;
	private CUIController.StartPlayUIEvent OnStartPlayDialogeEvent = null;
	private CUIController.StartPlayUIEvent OnStartPlayTitleEvent = null;

	private CUIController.VoidUIEvent OnHideTextEvent = null;
	private CUIController.VoidUIEvent OnPlayDialogeEvent = null;

	private PlaySceneMusicEvent OnPlaySceneMusicEvent = null;
	private ChangeSceneMusicVolumeEvent OnChangeSceneMusicVolumeEvent = null;
	private CinemaAudio.PlayAudioEvent OnPlayAudioEvent = null;

	// Use this for initialization
	void Start () {
		//如果剧场的UITrans不为空，检测下控制脚本是否已加载，没加载则需要加载
		if (m_UIGroup != null && m_UIGroup.Actor != null) {
			// Callbacks are wired here only when the controller had to be added; SetStoryUI wires
			// them for an existing controller.
			m_UiController = m_UIGroup.Actor.GetComponent<CUIController>();
			if (m_UiController == null) {
				m_UiController = m_UIGroup.Actor.gameObject.AddComponent<CUIController>();
				if (m_UiController == null)
					return;
				m_UiController.OnStartShowTextEvent = new CUIController.StartPlayUIEvent (StartShowText);
				m_UiController.OnHideTextEvent = new CUIController.VoidUIEvent (HideText);
				
				m_UiController.OnStartPlayDialogeEvent = new CUIController.StartPlayUIEvent (StartPlayDialoge);
				m_UiController.OnPlayDialogeEvent = new CUIController.VoidUIEvent (PlayDialoge);
			}
		}

		// Hands each CinemaAudio child the delegate value held now; delegates are immutable, so
		// handlers combined in later through RegisterPlayAudioEvent are a different instance.
		CinemaAudio[] cinemaAudios = gameObject.GetComponentsInChildren<CinemaAudio>();
		if (cinemaAudios != null) {
			for (int i = 0; i < cinemaAudios.Length; i++) {
				if(cinemaAudios[i] != null)
				{
					cinemaAudios[i].RegisterPlayAudioEvent(OnPlayAudioEvent);
				}
			}
		}

		//预优化
		if (m_Cutscene != null) {
			// Runs once at start, so the cutscene's optimization happens before the first
			// PlayCutscene call.
			m_Cutscene.CanOptimize = true;
			m_Cutscene.Optimize();
		}
	}

	void OnDestroy()
	{
		m_Cutscene = null;
		m_Npc0Group = null;
		m_Npc1Group = null;

		if(m_EntityGroup0!=null)
		{
			// Array.Clear sets every slot to null before the array reference itself is dropped.
			Array.Clear(m_EntityGroup0, 0, m_EntityGroup0.Length);
			m_EntityGroup0 = null;
		}
		if(m_EntityGroup1!=null)
		{
			Array.Clear(m_EntityGroup1, 0, m_EntityGroup1.Length);
			m_EntityGroup1 = null;
		}

		m_UIGroup = null;

		m_UiController = null;

		if(actorTrackGroup != null)
		{
			Array.Clear(actorTrackGroup, 0, actorTrackGroup.Length);
			actorTrackGroup = null;
		}
		if(multiActorTrackGroup != null)
		{
			Array.Clear(multiActorTrackGroup, 0, multiActorTrackGroup.Length);
			multiActorTrackGroup = null;
		}
	}

	/// <summary>
	/// After this, StartShowText, HideText, StartPlayDialoge and PlayDialoge use their built-in
	/// pause and resume branches, and title and music requests go nowhere.
	/// </summary>
	public void Reverse(){
		OnStartShowTextEvent = null;
		OnStartPlayDialogeEvent = null;
		OnStartPlayTitleEvent = null;

		OnHideTextEvent = null;
		OnPlayDialogeEvent = null;

		OnPlaySceneMusicEvent = null;
		OnChangeSceneMusicVolumeEvent = null;

		if(OnPlayAudioEvent != null)
		{
			CinemaAudio[] cinemaAudios = gameObject.GetComponentsInChildren<CinemaAudio>();
			if (cinemaAudios != null) {
				for (int i = 0; i < cinemaAudios.Length; i++)
				{
					if(cinemaAudios[i] != null)
					{
						// Removes the same delegate value from each child before the field is
						// cleared.
						cinemaAudios[i].UnRegisterPlayAudioEvent(OnPlayAudioEvent);
					}
				}
			}
			OnPlayAudioEvent = null;
		}
	}

	/// <summary>
	/// Searches the child hierarchy on the first call and keeps the result; components added later
	/// are not picked up while the cache is set.
	/// </summary>
	public ActorTrackGroup[] GetActorTrackGroup()
	{
		if (actorTrackGroup == null) {
			actorTrackGroup = transform.GetComponentsInChildren<ActorTrackGroup>();
		}
		return actorTrackGroup;
	}

	public MultiActorTrackGroup[] GetMultiActorTrackGroup()
	{
		if (multiActorTrackGroup == null) {
			multiActorTrackGroup = transform.GetComponentsInChildren<MultiActorTrackGroup>();
		}
		return multiActorTrackGroup;
	}

	public AttachChildEvent[] GetAttachChildEvents()
	{
		if (attachChildEvents == null) {
			attachChildEvents = transform.GetComponentsInChildren<AttachChildEvent>();
		}
		return attachChildEvents;
	}
	public SetParent[] GetSetParents()
	{
		if (setParents == null) {
			setParents = transform.GetComponentsInChildren<SetParent>();
		}
		return setParents;
	}

	public PlayTitleEvent[] GetPlayTitleEvents()
	{
		if (playTitleEvents == null) {
			playTitleEvents = transform.GetComponentsInChildren<PlayTitleEvent>();
		}
		return playTitleEvents;
	}

	/// <summary>
	/// Null handler or null cutscene is ignored, so registering and unregistering are both no-ops
	/// in those cases.
	/// </summary>
	public void RegisterCutsceneFinished(CutsceneHandler cutsceneFinished)
	{
		if (cutsceneFinished == null || m_Cutscene == null)
			return;
		m_Cutscene.CutsceneFinished += cutsceneFinished;
	}

	public void UnRegisterCutsceneFinished(CutsceneHandler cutsceneFinished)
	{
		if (cutsceneFinished == null || m_Cutscene == null)
			return;
		m_Cutscene.CutsceneFinished -= cutsceneFinished;
	}

		public void RegisterCutscenePaused(CutsceneHandler cutscenePaused)
	{
		if (cutscenePaused == null || m_Cutscene == null)
			return;
		m_Cutscene.CutscenePaused += cutscenePaused;
	}
	
	public void UnRegisterCutscenePaused(CutsceneHandler cutscenePaused)
	{
		if (cutscenePaused == null || m_Cutscene == null)
			return;
		m_Cutscene.CutscenePaused -= cutscenePaused;
	}

	/// <summary>
	/// True only when the main slot exists and still holds an actor to replace.
	/// </summary>
	public bool NeedReplaceActor()
	{
		if(m_Npc0Group == null || m_Npc0Group.Actor == null)
			return false;
		return true;
	}

	public bool SetActor(Transform actor)
	{
		return ReplaceActor(m_Npc0Group, actor);
	}

	/// <summary>
	/// Example: m_EntityGroup0 has 3 slots and entityActors0 has 2 items, so slots 0 and 1 take
	/// items 0 and 1, and slot 2's current actor is destroyed. A null list leaves that whole array
	/// untouched.
	/// </summary>
	public void SetActorGroup(Transform viceActor, List<Transform> entityActors0, List<Transform> entityActors1)
	{
		ReplaceActor(m_Npc1Group, viceActor);
		
		if (m_EntityGroup0 != null && entityActors0 !=null)
		{
			for (int i=0; i<m_EntityGroup0.Length; i++)
			{
				if (m_EntityGroup0[i] == null)
				{
					continue;
				}
				
				if (i>=entityActors0.Count)
				{
					ReplaceActor(m_EntityGroup0[i], null);
				}
				else
				{
					ReplaceActor(m_EntityGroup0[i], entityActors0[i]);
				}
			}
		}
		
		if (m_EntityGroup1 != null && entityActors1 !=null)
		{
			for (int i=0; i<m_EntityGroup1.Length; i++)
			{
				if (m_EntityGroup1[i] == null)
				{
					continue;
				}
				
				if (i>=entityActors1.Count)
				{
					ReplaceActor(m_EntityGroup1[i], null);
				}
				else
				{
					ReplaceActor(m_EntityGroup1[i], entityActors1[i]);
				}
			}
		}
	}

	/// <summary>
	/// A null actor destroys the slot's current actor and returns false. Otherwise the new actor
	/// takes over the old one's parent and local transform, the old one is destroyed, and the
	/// method returns true.
	/// </summary>
	bool ReplaceActor(ActorTrackGroup actorTrackGroup, Transform actor)
	{
		if(actorTrackGroup == null)
			return false;
		if (actor == null) {
			if (actorTrackGroup.Actor != null)
			{
				GameObject.DestroyImmediate(actorTrackGroup.Actor.gameObject);
				actorTrackGroup.Actor = null;
			}
			return false;
		}
		if (actorTrackGroup.Actor != null) {
			// The values are copied before DestroyImmediate, since the old transform is unusable
			// once destroyed.
			actor.parent		= actorTrackGroup.Actor.parent;
			actor.localPosition = actorTrackGroup.Actor.localPosition;
			actor.localRotation = actorTrackGroup.Actor.localRotation;
			actor.localScale	= actorTrackGroup.Actor.localScale;
			GameObject.DestroyImmediate(actorTrackGroup.Actor.gameObject);
		}
		actorTrackGroup.Actor = actor;
		return true;
	}

	public bool NeedStoryUI()
	{
		if(m_UIGroup != null)
			return true;
		return false;
	}

	public void SetTextEvent(CUIController.StartPlayUIEvent startShowTextEvent, CUIController.VoidUIEvent hideTextEvent)
	{
		OnStartShowTextEvent = startShowTextEvent;
		OnHideTextEvent = hideTextEvent;
	}

	public void SetDialogeEvent(CUIController.StartPlayUIEvent startPlayDialogeEvent, CUIController.VoidUIEvent playDialogeEvent)
	{
		OnStartPlayDialogeEvent = startPlayDialogeEvent;
		OnPlayDialogeEvent = playDialogeEvent;
	}

	public void SetTitleEvent(CUIController.StartPlayUIEvent startPlayTitleEvent)
	{
		OnStartPlayTitleEvent = startPlayTitleEvent;
	}
	
	/// <summary>
	/// Reuses the controller only if it sits on uiTrans; otherwise it gets or adds one there. It
	/// then wires all five callbacks, including the title callback that Start never sets.
	/// </summary>
	public bool SetStoryUI(Transform uiTrans)
	{
		if(uiTrans == null || m_UIGroup == null)
			return false;
		m_UIGroup.Actor = uiTrans;
		//如果剧场的UITrans不为空，检测下控制脚本是否已加载，没加载则需要加载
		if (m_UiController == null || m_UiController.transform != uiTrans) {
			m_UiController = uiTrans.gameObject.GetComponent<CUIController>();
			if (m_UiController == null) {
				m_UiController = uiTrans.gameObject.AddComponent<CUIController>();
			}
			if (m_UiController == null)
				return false;
		}

		m_UiController.OnStartShowTextEvent = new CUIController.StartPlayUIEvent (StartShowText);
		m_UiController.OnHideTextEvent = new CUIController.VoidUIEvent (HideText);

		m_UiController.OnStartPlayDialogeEvent = new CUIController.StartPlayUIEvent (StartPlayDialoge);
		m_UiController.OnStartPlayTitleEvent = new CUIController.StartPlayUIEvent (StartPlayTitle);
		m_UiController.OnPlayDialogeEvent = new CUIController.VoidUIEvent (PlayDialoge);
		return true;
	}

	/// <summary>
	/// By default only param 1 pauses the cutscene; any other param does nothing.
	/// </summary>
	void StartShowText(int id,int param) {
		if(OnStartShowTextEvent != null)
		{
			OnStartShowTextEvent(id,param);
		}else if(param == 1 && m_Cutscene != null)
		{
			m_Cutscene.Pause();
		}
	}
	/// <summary>
	/// Default: resumes the cutscene and hides the UI actor.
	/// </summary>
	void HideText() {
		if(OnHideTextEvent != null)
		{
			OnHideTextEvent();
		}else
		{
			if(m_Cutscene != null)
				m_Cutscene.Play();
			if(m_UIGroup != null && m_UIGroup.Actor != null)
				m_UIGroup.Actor.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Unlike StartShowText, the default branch pauses for any param.
	/// </summary>
	void StartPlayDialoge(int id,int param) {
		if(OnStartPlayDialogeEvent != null)
		{
			OnStartPlayDialogeEvent(id,param);
		}else if(m_Cutscene != null)
		{
			m_Cutscene.Pause();
		}
	}

	/// <summary>
	/// Default: resumes the cutscene, then stops the controller's dialogue.
	/// </summary>
	public void PlayDialoge()
	{
		if(OnPlayDialogeEvent != null)
		{
			OnPlayDialogeEvent();
		}else
		{
			if(m_Cutscene != null){
				m_Cutscene.Play();
			}
			if(m_UiController != null)
				m_UiController.StopDialoge();
		}
	}

	public void StopDialoge()
	{
		if(m_UiController != null)
			m_UiController.StopDialoge();
	}

	/// <summary>
	/// Has no default branch; nothing happens without an outside handler.
	/// </summary>
	void StartPlayTitle(int id,int param)
	{
		if(OnStartPlayTitleEvent != null)
			OnStartPlayTitleEvent(id,param);
	}

	public void PlayCutscene()
	{
		if(m_Cutscene != null)
		{
			m_Cutscene.Play();
		}
	}
	
	public void PauseCutscene()
	{
		if(m_Cutscene != null)
		{
			m_Cutscene.Pause();
		}
	}
	
	public void StopCutscene()
	{
		if(m_Cutscene != null)
		{
			m_Cutscene.Stop();
		}
	}

	public void SetAudioEvent(PlaySceneMusicEvent startPlayAudioEvent)
	{
		OnPlaySceneMusicEvent = startPlayAudioEvent;
	}

	public void PlaySceneMusic(string music)
	{
		// Null or empty names are dropped before the handler is checked.
		if(string.IsNullOrEmpty(music))
			return;
		if(OnPlaySceneMusicEvent != null)
		{
			OnPlaySceneMusicEvent(music);
		} 
	}

	public void SetSceneMusicVolumeEvent(ChangeSceneMusicVolumeEvent changeSceneMusicVolumeEvent)
	{
		OnChangeSceneMusicVolumeEvent = changeSceneMusicVolumeEvent;
	}

	public void ChangeSceneMusicVolume(float volume)
	{
		if(OnChangeSceneMusicVolumeEvent != null)
		{
			// Always passes false for the save flag.
			OnChangeSceneMusicVolumeEvent(volume,false);
		} 
	}

	public void RegisterPlayAudioEvent(CinemaAudio.PlayAudioEvent eve)
	{
		// Combines with any handlers already added; Reverse clears them all.
		OnPlayAudioEvent += eve;
	}
	public void UnRegisterPlayAudioEvent(CinemaAudio.PlayAudioEvent eve)
	{
		if(OnPlayAudioEvent != null)
		{
			OnPlayAudioEvent -= eve;
		}
	}
}
