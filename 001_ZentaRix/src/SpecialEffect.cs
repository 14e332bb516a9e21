using System.Collections.Generic;

using BattleModule;
using T3Sheets;

/// <summary>
/// A special effect of a skill, buff or wing: the list of effect parameters its config names,
/// played on (and stopped for) the entities given by dataset id. An effect with no parameters
/// is not built.
/// </summary>
public class SpecialEffect
{
    private List<string> mEffectParams = new List<string>();
    private HashSet<uint> mPlayingOn = new HashSet<uint>();

    public static SpecialEffect GetBuiledSpecialEffect(SpecialEffectData data)
    {
        if (data == null)
        {
            return null;
        }
        return Build(data.m_EffectDataList);
    }

    public static SpecialEffect GetBuiledSpecialEffect(SpecialEffectSheet sheet)
    {
        if (sheet == null)
        {
            return null;
        }
        return Build(sheet.GetEffectParamList());
    }

    private static SpecialEffect Build(List<string> effectParams)
    {
        if (effectParams == null)
        {
            return null;
        }
        SpecialEffect effect = new SpecialEffect();
        for (int i = 0; i < effectParams.Count; ++i)
        {
            if (!string.IsNullOrEmpty(effectParams[i]))
            {
                effect.mEffectParams.Add(effectParams[i]);
            }
        }
        return effect.mEffectParams.Count > 0 ? effect : null;
    }

    public void Play(uint datasetID = 0)
    {
        mPlayingOn.Add(datasetID);
    }

    public void Stop(uint datasetID = 0)
    {
        mPlayingOn.Remove(datasetID);
    }
}
