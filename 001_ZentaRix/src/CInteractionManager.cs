using System;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using Common;
using FenteDex;
using T3MsgHandle;
using ZentaRix;

/// <summary>Who opens the interaction window: the player for himself, or toward the player picked in the menu.</summary>
public enum INTERACTION_STATE
{
    INTERACTION_SELF = 0,
    INTERACTION_PROMOTER = 1,
}

/// <summary>
/// Player interactions (emote actions played together): the interaction setup (eInteractiveConfig),
/// the "refuse interactions" switch the server reports, and starting/ending an interaction on a
/// character as its visual state says.
/// </summary>
public class CInteractionManager : Singleton<CInteractionManager>
{
    /// <summary>Other players' interactions are refused (set from the server's shield reply/notice).</summary>
    public bool ForbidInteraction;

    private PBInteractionConfig mConfig;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eInteractiveConfig, "interaction", Load, Clear);
    }

    public void Load(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        try
        {
            mConfig = GenericXmlSerializer.ReadFromXmlString<PBInteractionConfig>(text);
        }
        catch (Exception ex)
        {
            DebugLog.LogWarning(ex.ToString());
        }
    }

    public void Clear()
    {
        mConfig = null;
        ForbidInteraction = false;
    }

    /// <summary>The interaction with this action id, null when the setup has none.</summary>
    public PBOneInteraction GetInteraction(int actionId)
    {
        if (mConfig == null || mConfig.interaction_list == null)
        {
            return null;
        }
        for (int i = 0; i < mConfig.interaction_list.Count; i++)
        {
            if (mConfig.interaction_list[i] != null && mConfig.interaction_list[i].action_id == actionId)
            {
                return mConfig.interaction_list[i];
            }
        }
        return null;
    }

    public void OpenInteractionUI(INTERACTION_STATE state)
    {
        GameUIManager.instance.ShowWindow("interaction_panel", true, state);
    }

    /// <summary>The server put the character into interaction actionId: it starts playing on its next update.</summary>
    public void ExpressionInteraction(CharacterEntity character, int actionId)
    {
        if (character == null)
        {
            return;
        }
        PBOneInteraction pb = GetInteraction(actionId);
        if (pb == null)
        {
            return;
        }
        CancelExpressionInteraction(character);
        CInteractionData data = new CInteractionData();
        data.Init(pb, null, true);
        character.interactionData = data;
    }

    /// <summary>Ends the character's interaction here (its effects go with it).</summary>
    public void CancelExpressionInteraction(CharacterEntity character)
    {
        if (character == null || character.interactionData == null)
        {
            return;
        }
        character.interactionData.ClearFx();
        character.interactionData = null;
    }

    /// <summary>The character's visual state left the interaction.</summary>
    public void CancelVPTreeSysInteraction(CharacterEntity character)
    {
        CancelExpressionInteraction(character);
    }

    /// <summary>The player acts (uses a skill): a running interaction ends and the server is told.</summary>
    public void CancelInteractionAndNoticeServer(CharacterEntity character)
    {
        if (character == null || !character.HasInteraction())
        {
            return;
        }
        CancelExpressionInteraction(character);
        MsgHold.HoldDownRequest(EHoldDownType.EHT_DOWN);
    }
}
