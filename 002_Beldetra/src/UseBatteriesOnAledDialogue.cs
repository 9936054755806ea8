/// <summary>
/// An empty dialogue-owner type that is found and played when the batteries are used on Aled.
/// </summary>
public class UseBatteriesOnAledDialogue : Calratec.DialogueTrees.DTOwner
{
}
