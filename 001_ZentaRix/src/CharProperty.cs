using System;



/// <summary>
/// Plain stat holder for a character; every value is an unsigned 32-bit integer and starts at zero.
/// </summary>
public class CharProperty
{
    public UInt32 m_CurHP;
    public UInt32 m_CurMP;
    public UInt32 m_CurAP;

    public UInt32 m_Level;

    // R2 Professtion attribute.
    public UInt32 m_Con; // Constitution
    public UInt32 m_Wis; // Wisdom.
    public UInt32 m_Str; // Strength.
    public UInt32 m_Sta; // Stamina --> Constitution.
    public UInt32 m_Spr; // Spirit --> Wisdom

    // Max status.
    public UInt32 m_MaxHP;
    public UInt32 m_MaxMP;
    public UInt32 m_MaxAP;

    // Combatting status.
    public UInt32 m_PDefence;          // Defence.
    public UInt32 m_MDefence;          // Anti Defence
    public UInt32 m_PAttackMax;     // Physical attack max.
    public UInt32 m_PAttackMin;     // Physical attack Min.
    public UInt32 m_MAttackMax;     // Magical attack max.
    public UInt32 m_MAttackMin;     // Magical attack Min.
    public UInt32 m_PhyDodge;       // Physical Avoiding.
    public UInt32 m_MagDodge;       // Magical Avoiding.
    public UInt32 m_PhyAccurate;    // Physical hit. 精确
    public UInt32 m_MagAccurate;    // Magical hit.
    public UInt32 m_PAPhyBonus;     // Physical critical hit 物理暴击；
    public UInt32 m_PAMagBonus;     // magical critical hit 魔法暴击
    public UInt32 m_PABreak;        // physical break 物理穿透
    public UInt32 m_PAParry;        // physical parry 格挡

    // Luck attack 幸运一击
    public UInt32 m_PALuckyScore;    //幸运一击发生时的伤害计算系数
    public UInt32 m_PAHealInc;       //精神一击发生时恢复HP的系数

    public UInt32 m_PAPhyAttack;    // Physical attack bonus.
    public UInt32 m_PAMagAttack;    // Magical attack bonus.
    // Force status attribute.
    public UInt32 m_ForceDazed;     // Vertigo.
    public UInt32 m_ForceSleep;     // Sleep.
    public UInt32 m_ForceChaos;     // Confusion.
    public UInt32 m_ForceSlient;    // Silence.
    public UInt32 m_ForceBound;     // Bound.
    public UInt32 m_ForceFasten;    // Slow.
    public UInt32 m_ForceFox;       // Blind. 致盲
    public UInt32 m_ForcePetrify;   // Petrify.
    //R2版本没有的抗击(此部分是为了检测拉根数据的完整性)
    public UInt32 m_ResistantDazed;     // 定身抗性
    public UInt32 m_ResistantSleep;     // 睡眠抗性
    public UInt32 m_ResistantChaos;     // 混乱抗性
    public UInt32 m_ResistantSlient;    // 沉默抗性
    public UInt32 m_ResistantBound;     // 束缚抗性
    public UInt32 m_ResistantFasten;    // 禁锢抗性
    public UInt32 m_ResistantFox;       // 致盲抗性
    public UInt32 m_ResistantPetrify;   // 石化抗性
    //R2版本没有的抗击完
    // Force Resistant Attribute Level 3.
    public UInt32 m_ResistantIce;       // 冰抗性
    public UInt32 m_ResistantPoison;    // 毒抗性
    public UInt32 m_ResistantElect;     // 电抗性
    public UInt32 m_ResistantFire;      // 火抗性
    public UInt32 m_ResistantWind;      // 风抗性
    public UInt32 m_ResistantLight;     // 光抗性
    public UInt32 m_ResistantFancy;     // 幻抗性
    public UInt32 m_ResistantSoil;      // 土抗性
    public UInt32 m_ResistantPhy;      // 物理抗性
    public UInt32 m_ResistantMagic;      // 魔法抗性

    // Force ignore Attribute Level 4.
    public UInt32 m_IgnoreDazed;        // 定身无视率
    public UInt32 m_IgnoreSleep;        // 睡眠无视率
    public UInt32 m_IgnoreChaos;        // 混乱无视率
    public UInt32 m_IgnoreSlient;       // 沉默无视率
    public UInt32 m_IgnoreBound;        // 束缚无视率
    public UInt32 m_IgnoreFasten;       // 禁锢无视率
    public UInt32 m_IgnoreFox;          // 致盲无视率
    public UInt32 m_IgnorePetrify;      // 石化无视率
    public UInt32 m_IgnoreIce;          // 冰无视率
    public UInt32 m_IgnorePoison;       // 毒无视率
    public UInt32 m_IgnoreElect;        // 电无视率
    public UInt32 m_IgnoreFire;         // 火无视率
    public UInt32 m_IgnoreWind;         // 风无视率
    public UInt32 m_IgnoreLight;        // 光无视率
    public UInt32 m_IgnoreFancy;        // 幻无视率
    public UInt32 m_IgnoreSoil;         // 土无视率
    // Force Finale Attribute level 5.
    public UInt32 m_FendDazed;      // 定身减免
    public UInt32 m_FendSleep;      // 睡眠减免
    public UInt32 m_FendChaos;      // 混乱减免
    public UInt32 m_FendSlient;     // 沉默减免
    public UInt32 m_FendBound;      // 束缚减免
    public UInt32 m_FendFasten;     // 禁锢减免
    public UInt32 m_FendFox;        // 致盲减免
    public UInt32 m_FendPetrify;    // 石化减免

    // Elemental harm.元素伤害
    public UInt32 m_AtkIce;             // 冰元素伤害
    public UInt32 m_AtkPoison;          // 毒元素伤害
    public UInt32 m_AtkElectricity;     // 电元素伤害
    public UInt32 m_AtkFire;            // 火元素伤害
    public UInt32 m_AtkWind;            // 风元素伤害
    public UInt32 m_AtkLight;           // 光元素伤害
    public UInt32 m_AtkFancy;           // 幻元素伤害
    public UInt32 m_AtkSoil;            // 土元素伤害

    // Combat All attribute.
    public UInt32 m_DefAll;         // 全部防护加成
    public UInt32 m_CharAll;        // 全属性点数值

    // Level Position
    public UInt32 m_L1;             // 位置1
    public UInt32 m_L2;             // 位置2
    public UInt32 m_L3;             // 位置3
    public UInt32 m_L4;             // 位置4

    // m_AddVertigoPro 晕眩概率
    public UInt32 m_AddVertigoPro;
    // m_AddReduceVertigoPro 晕眩抵抗概率
    public UInt32 m_AddReduceVertigoPro;
    // m_AddIgnoreReduceVertigoPro 忽略晕眩抵抗概率
    public UInt32 m_AddIgnoreReduceVertigoPro;

    // m_AddConfusionPro 致盲概率
    public UInt32 m_AddConfusionPro;
    // m_AddReduceConfusionPro 致盲抵抗概率
    public UInt32 m_AddReduceConfusionPro;
    // m_AddIgnoreReduceConfusionPro 忽略致盲抵抗概率
    public UInt32 m_AddIgnoreReduceConfusionPro;

    // m_AddSilentPro 混乱概率
    public UInt32 m_AddSilentPro;
    // m_AddReduceSilentPro 混乱抵抗概率
    public UInt32 m_AddReduceSilentPro;
    // m_AddIgnoreReduceSilentPro 忽略混乱抵抗概率
    public UInt32 m_AddIgnoreReduceSilentPro;

    // m_AddFastenPro 禁锢概率
    public UInt32 m_AddFastenPro;
    // m_AddReduceFastenPro 禁锢抵抗概率
    public UInt32 m_AddReduceFastenPro;
    // m_AddIgnoreReduceFastenPro 忽略禁锢抵抗概率
    public UInt32 m_AddIgnoreReduceFastenPro;

}
