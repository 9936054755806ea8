/*
 * Empty DTOwner subclass, found by type when the full mug is used on Gertea.
 */
using Calratec.DialogueTrees;

namespace Assets.Scripts.Dialogue
{
public class MugFullOnGertea : DTOwner
{
}
}
