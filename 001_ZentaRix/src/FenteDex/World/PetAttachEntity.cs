using UnityEngine;

namespace FenteDex
{
    public class PetAttachEntity : NPCEntity
    {
    }
}
