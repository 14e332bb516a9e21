namespace FenteDex
{
    /// <summary>
    /// The spawn of a player character (the user, other players, statues and their avatars).
    /// Callers only register for its load result and read its status, which CharacterSpawn holds;
    /// how a player's parts (hair, face, clothes) are put together is not written yet, so a blank
    /// object stands for its model.
    /// </summary>
    public class PlayerSpawn : CharacterSpawn
    {
        /// <summary>
        /// Nothing is loaded for a player's parts: the character is ready at once.
        /// </summary>
        public override void CreateOgreWithConfig(string baseAssetName, VisualPropertyInfo partNameList)
        {
            CallLoadCompleteEvent((int)Common.ERROR_CODE.SUCCESS);
        }

        /// <summary>
        /// A blank object stands for the model that is not put together.
        /// </summary>
        public override UnityEngine.GameObject Generate(bool isHide)
        {
            return new UnityEngine.GameObject("player");
        }
    }
}
