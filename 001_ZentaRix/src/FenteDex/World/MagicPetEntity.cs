using UnityEngine;

namespace FenteDex
{
    public class MagicPetEntity : ObjectEntity
    {
    }
}
