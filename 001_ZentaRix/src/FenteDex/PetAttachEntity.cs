namespace FenteDex
{
    /// <summary>
    /// A pet attached to a battle side (a summoned ally).
    /// </summary>
    public class PetAttachEntity : NPCEntity
    {
        public override EntityType GetEntityType()
        {
            return EntityType.PetAttach;
        }
    }
}
