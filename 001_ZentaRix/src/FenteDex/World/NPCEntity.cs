using UnityEngine;

namespace FenteDex
{
    public class NPCEntity : CharacterEntity
    {
    }
}
