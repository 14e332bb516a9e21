using UnityEngine;

namespace FenteDex
{
    public class UserEntity : PlayerEntity
    {
    }
}
