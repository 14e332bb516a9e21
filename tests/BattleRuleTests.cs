// Battle rules from the skill data (BattleModule).
using System;
using System.IO;
using BattleModule;
using Common;
using Xunit;

public class BattleRuleTests
{
    // Writes values the way BattleAsset reads them: 4-byte ints, 8-byte doubles for floats,
    // 1-byte booleans, strings as a length and UTF-8 bytes (length 0 for none).
    sealed class Record
    {
        readonly MemoryStream mStream = new MemoryStream();
        readonly BinaryWriter mWriter;
        public Record() { mWriter = new BinaryWriter(mStream); }
        public Record Int(int v) { mWriter.Write(v); return this; }
        public Record Float(double v) { mWriter.Write(v); return this; }
        public Record Bool(bool v) { mWriter.Write(v); return this; }
        public Record NoString() { mWriter.Write(0); return this; }
        public byte[] Bytes() { mWriter.Flush(); return mStream.ToArray(); }
    }

    // One skill (id, level) of one unit, whose unit costs hp/mp/ap; loaded into BattleDataManager
    // through its index (what the battle name file holds) and its data block.
    static void LoadSkill(int skillId, int level, int unitId, int costHp, int costMp, int costAp)
    {
        byte[] skill = new Record()
            .Int(skillId).Int(level).Int((int)ERole.TianMen).Bool(false)
            .Int(0)                 // level-up currencies
            .Int(1)                 // needed level
            .NoString()             // maps where the skill is barred
            .Bool(false)
            .Int(1).Int(unitId)     // one stage: the unit
            .Int(0)                 // ui info
            .Bool(false).Bool(false).Bool(false)
            .Int(-1).Int(0)         // auto battle type and parameter
            .Int(0)                 // level-up items
            .Int(0)                 // skill type
            .Bytes();
        byte[] unit = new Record()
            .Int(unitId).Float(3000)            // cd in ms
            .Int(costMp).Int(costHp).Int(costAp)
            .Float(8).Int(0).Float(500)         // range, expression, stiffness
            .Int(0).Int(0).Int(0).Float(0).Float(0).Float(0) // target selection
            .Float(0)                           // delay
            .Bytes();

        byte[] data = new byte[skill.Length + unit.Length];
        Array.Copy(skill, data, skill.Length);
        Array.Copy(unit, 0, data, skill.Length, unit.Length);

        byte[] index = new Record()
            .Int(0)                 // no max-level entries
            .Int(2)
            .Int((int)BattleCfgType.SkillPhrase).Int(skillId).Int(level).Int(0).Int(skill.Length)
            .Int((int)BattleCfgType.SkillLogic).Int(unitId).Int(0).Int(skill.Length).Int(unit.Length)
            .Bytes();

        FileReadManager files = BattleDataManager.GetInstance().InitCfg(index);
        Assert.True(files.Load(data));
    }

    [Fact]
    public void SkillCostIsCheckedAgainstTheDataOfItsLevel()
    {
        LoadSkill(1201, 3, 9001, 0, 20, 1);
        SingleSkillLogic skill = new SingleSkillLogic();
        skill.SetInfo(1201, 3, 0);
        bool? notCovered = null;
        skill.OnCostValidate = v => notCovered = v;

        // 15 mp do not cover a cost of 20: listeners hear the cost is not covered.
        skill.FlushCostEnoughStatus(100, 15, 3);
        Assert.False(skill.IfCostEnough());
        Assert.True(notCovered);

        // 20 mp do.
        skill.FlushCostEnoughStatus(100, 20, 3);
        Assert.True(skill.IfCostEnough());
        Assert.False(notCovered);

        // An ap cost of 1 is not covered by 0 ap, however much mp there is.
        skill.FlushCostEnoughStatus(100, 500, 0);
        Assert.False(skill.IfCostEnough());
    }

    [Fact]
    public void ALevelWithoutDataLeavesTheCostFlagAlone()
    {
        LoadSkill(1202, 1, 9002, 0, 20, 0);
        SingleSkillLogic skill = new SingleSkillLogic();
        skill.SetInfo(1202, 2, 0);

        Assert.Null(skill.GetSkillCfgData());
        skill.FlushCostEnoughStatus(0, 0, 0);
        Assert.True(skill.IfCostEnough());
    }
}
