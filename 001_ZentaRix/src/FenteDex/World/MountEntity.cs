using UnityEngine;

namespace FenteDex
{
    public class MountEntity : ObjectEntity
    {
    }
}
