/*
 * Scene-side Id for a ground rock, generic over the item type. Its public fields hold the camera
 * location and three dialogues, which GroundRockItem reads through IGroundRock by casting TheId.
 */
using Calratec.DialogueTrees;
using Beldetra.Refactored;

public class GroundRockId<T> : GenericGrabItemId<T>, IGroundRock where T : Beldetra.InteractiveItem.IBeldetraItem
{
    public Location _location;

    public Location CameraLocation
    {
        get { return _location; }
    }

    public DTOwner _firstRockDialogue;

    public DTOwner FirstRockDialogue
    {
        get { return _firstRockDialogue; }
    }

    public DTOwner _secondRockDialogue;

    public DTOwner SecondRockDialogue
    {
        get { return _secondRockDialogue; }
    }

    public DTOwner _thirdRockDialogue;

    public DTOwner ThirdRockDialogue
    {
        get { return _thirdRockDialogue; }
    }
}
