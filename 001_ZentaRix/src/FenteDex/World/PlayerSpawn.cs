namespace FenteDex
{
    /// <summary>
    /// The spawn of a player character (the user, other players, statues and their avatars).
    /// Callers only register for its load result and read its status, which CharacterSpawn holds;
    /// how a player's parts (hair, face, clothes) are put together is not written yet, so it makes
    /// no model.
    /// </summary>
    public class PlayerSpawn : CharacterSpawn
    {
    }
}
