/*
 * Member-less DTOwner subclass, distinguished only by its type.
 */
using UnityEngine;
using Calratec.DialogueTrees;

public class UseEmptyCupAled : DTOwner {}
