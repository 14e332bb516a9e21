using Common;
using FenteDex;

/// <summary>
/// The player's latest real battle-score change (ExWeapon's CUserBattleScore reports it; the first
/// score of a login is not a change). A rise is announced with GEBattleScoreAdd and the amount
/// gained, which the pet reacts to.
/// </summary>
public class BattleScoreChange : Singleton<BattleScoreChange>
{
    private int mOldBattleScore;
    private int mBattleScore;

    public void SetBattleScore(int newScore, int oldScore)
    {
        mOldBattleScore = oldScore;
        mBattleScore = newScore;
        if (newScore <= oldScore)
            return;
        ClientEvent evt = ClientEventManager.GetInstance().AddEvent(GameEventID.GEBattleScoreAdd);
        if (evt != null)
        {
            evt.SetID(GameEventID.GEBattleScoreAdd);
            evt.AddParameter(newScore - oldScore);
        }
    }

    public void Clear()
    {
        mOldBattleScore = 0;
        mBattleScore = 0;
    }
}
