namespace BattleModule
{
    /// <summary>
    /// Which skill body (SkillManager.GetUseSkillMainBody) a pet's skills run on: the battle pet's.
    /// </summary>
    public enum EmPetSkillIndex
    {
        CombatSkillSlot = Common.EmUseSkillEntity.BattlePet,
    }
}
