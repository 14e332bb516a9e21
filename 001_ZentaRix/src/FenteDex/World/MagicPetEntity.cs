namespace FenteDex
{
    /// <summary>
    /// A character's magic pet (spirit) that follows it.
    /// </summary>
    public class MagicPetEntity : ObjectEntity
    {
        public override EntityType GetEntityType()
        {
            return EntityType.MagicPet;
        }

        public override NPCType GetNPCType()
        {
            return NPCType.MagicPet;
        }
    }
}
