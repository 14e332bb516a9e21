using System.Collections.Generic;

using FenteDex;
using Ixlelia.Common;

/// <summary>
/// Effect templates loaded ahead of use (a skill's effects when the skill is learnt), and how much
/// the effects of an entity type weigh when many play at once.
/// </summary>
public class FxManager : Singleton<FxManager>
{
    private Dictionary<string, ParticleInstanceEx> mTemplates = new Dictionary<string, ParticleInstanceEx>();

    /// <summary>
    /// The same weights the entity's sounds have: the user's first, then other players'.
    /// </summary>
    public int GetEntityTypeFxWeight(EntityType type)
    {
        return Singleton<AudioManager>.GetInstance().GetEntityTypeFxWeight(type);
    }

    /// <summary>
    /// Loads the effect once and keeps it (hidden) so later uses find it loaded.
    /// </summary>
    public void PreLoadFxTemplate(string fxName, int weight)
    {
        if (string.IsNullOrEmpty(fxName) || mTemplates.ContainsKey(fxName))
        {
            return;
        }
        ParticleInstanceEx template = Singleton<ParticleManagerEx>.GetInstance().GetParticleInstance(fxName, EParticleType.Unknown);
        if (template == null)
        {
            return;
        }
        template.gameObject.SetActive(false);
        mTemplates.Add(fxName, template);
    }
}
