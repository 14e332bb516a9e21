/*
 * Plain data holder for another player's identity, team, guild, camp, appearance, level and
 * gateway ids.
 */
using System;
using Common;

public class OtherCharInfo
{
    /// <summary>
    /// Resets each of the twelve fields to the same value its initializer gives, so a cleared
    /// instance matches a newly created one.
    /// </summary>
    public void Clear()
    {
        playerId = 0;
        name = string.Empty;
        teamid = 0;
        power = 0;
        guildName = string.Empty;
        camp = 0;
        role = ERole.unknown;
        sex = ESex.NoSex;
        level = 0;
        headName = string.Empty;
        gatewayId = 0;
        loginGatewayId = 0;
    }
    public UInt64 playerId = 0;
    public string name = string.Empty;
    public UInt16 teamid = 0;
    public int power = 0;//战队战力
    public string guildName = string.Empty;
    public int camp = 0;//阵营类型(0：中立,1:五牛旗阵营,2:红叶八保阵营

    public ERole role = ERole.unknown;
    public ESex sex = ESex.NoSex;
    public int level = 0;
    public string headName = string.Empty;//装备头像名

    public UInt32 gatewayId = 0;		// 网关id
    public UInt32 loginGatewayId = 0;	// 临时登陆网关id，为防止玩家切换gw服出现宠物断线
}
