/*
 * Plain data holder for a fight power number plus property and skill lists, both starting empty.
 */
using System;
using System.Collections.Generic;
using ZentaRix;

//公会群英技信息
public class GuildSkillInfo
{
    public Int32 m_FightPower = 0;
    public List<PBProperty> m_PropertyList = new List<PBProperty>();
    public List<PBSkillInfo> m_SkillList = new List<PBSkillInfo>();
}
