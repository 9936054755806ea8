/*
 * Empty DTOwner subclass, found by type when English's full mug is used on Aled.
 */
using Calratec.DialogueTrees;

namespace Assets.Scripts.Dialogue
{
public class EnglishMugFullOnAled : DTOwner
{
}
}
