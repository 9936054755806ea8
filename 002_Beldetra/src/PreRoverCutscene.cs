/*
 * A DTOwner with no additions; CERoverController finds it by type with Finder.FindMe and plays it.
 */
using Calratec.DialogueTrees;

public class PreRoverCutscene : DTOwner
{
}
