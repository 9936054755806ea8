using UnityEngine;
using Calratec.DialogueTrees;

/// <summary>
/// Adds nothing to DTOwner; only its distinct type sets it apart.
/// </summary>
public class InteractNotLanded : DTOwner{
}
