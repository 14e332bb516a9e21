using UnityEngine;

namespace FenteDex
{
    public class PlayerEntity : CharacterEntity
    {
    }
}
