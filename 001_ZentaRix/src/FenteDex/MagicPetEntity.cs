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

        /// <summary>
        /// Shows the magic pet as the sheet says; a new sheet builds it anew.
        /// </summary>
        public void Flush(T3Sheets.EntitySheet sheet)
        {
            if (sheet != null && sheet != mSheet)
            {
                BuildEntity(mSlot, sheet);
            }
        }
    }
}
