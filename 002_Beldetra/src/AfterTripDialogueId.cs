/*
 * Marker dialogue owner that TripSequenceTrigger finds and plays after the trip.
 */
using Calratec.DialogueTrees;

public class AfterTripDialogueId : DTOwner 
{
}
