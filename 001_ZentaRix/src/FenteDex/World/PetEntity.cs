using UnityEngine;

using FenteDex;

public class PetEntity : NPCEntity
{
}
