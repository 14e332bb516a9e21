/*
 * Holds one goods requirement, a condition code with a limit, read from the network or built from
 * a template, and checks it against the local player.
 */
using FenteDex;

public class CGoodsCondition
{
    public int _Condition;
    public int _Limit;

    public void Serial(ref T3Network.BitMemStream stream)
    {
        stream.Serial(ref _Condition);
        stream.Serial(ref _Limit);
    }

    /// <summary>
    /// 物品条件
    /// </summary>
    /// <returns></returns>
    public int getCondition()
    {
        // A limit of zero or less makes both getters report 0, which the summary methods in
        // CSuperGoods skip.
        if (_Limit > 0)
        {
            return _Condition;
        }

        return 0;
    }

    public int getLimit()
    {
        if (_Limit > 0)
        {
            return _Limit;
        }

        return 0;
    }

    /// <summary>
    /// Unknown codes pass. With no user entity every condition fails, so goods with any condition
    /// are hidden or unbuyable until the player exists.
    /// </summary>
    public bool MatchesCondtion()
    {
        UserEntity pPlayer = EntityManager.GetInstance().GetUserEntity();

        if (pPlayer == null)
        {
            return false;
        }

        switch ((Common.EGoodsConditon)_Condition)
        {
            case Common.EGoodsConditon.CharLevel:
                return pPlayer.GetLevelValue() >= _Limit;

            case Common.EGoodsConditon.VipLevel:
                return pPlayer.GetVipLevelValue() >= _Limit;

            case Common.EGoodsConditon.ImmortalLevel:
                return GroupManager.GetInstance().getGroupLevel() >= _Limit;

            default:
                return true;
        }
    }
}
