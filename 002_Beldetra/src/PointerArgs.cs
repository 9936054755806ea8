/*
 * Pointer event argument types that carry a source PointerEventArgs forward with extra context: an
 * item hit, an arrow position, a dialogue choice or a wheel axis. Most copy Id, ClickNumber,
 * MouseButton and Position field by field; NavigationArrowEventArgs uses the base copy
 * constructor. ItemPointerEventArgs and one NavigationArrowEventArgs constructor replace Position
 * with a destination.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Assets.Beldetra.IoC.Cinema.Common;

public class ItemPointerEventArgs : PointerEventArgs
{
   public IBeldetraItem item;
   /// <summary>
   /// Keeps the pointer's own position, since Position is replaced by the item's destination when
   /// there is one.
   /// </summary>
   public Vector3 hitPoint;

   public ItemPointerEventArgs()
   {

   }

   /// <summary>
   /// UpdateDestination runs before Destination.position is read, so Position gets the refreshed
   /// value; it is skipped when Destination is null. With a null item or no destination, a warning
   /// names the item (or "null") and Position keeps the pointer position.
   /// </summary>
   public ItemPointerEventArgs(PointerEventArgs e, IBeldetraItem item)
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      MouseButton = e.MouseButton;
      hitPoint = e.Position;
      if (item != null && item.Destination != null)
      {
         item.UpdateDestination();
         Position = item.Destination.position;
      }
      else
      {
         string str = item != null ? item.name : "null";

         Debug.LogWarning("Pointer event created on item with no destination: Item is " + str);
         Position = e.Position;
      }
      this.item = item;
   }
}

public class TouchItemPointerEventArgs : PointerEventArgs
{
   public TouchItemPointerEventArgs() : base()
   {
   }
   public TouchItemPointerEventArgs(PointerEventArgs e) : base()
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      MouseButton = e.MouseButton;
      Position = e.Position;
   }
}

public class GroundPointerEventArgs : PointerEventArgs
{
   public GroundPointerEventArgs(PointerEventArgs e) : base()
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      MouseButton = e.MouseButton;
      Position = e.Position;
   }
}

public class InventoryExamineEventArgs : PointerEventArgs
{
   public InventoryExamineEventArgs(PointerEventArgs e) : base()
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      MouseButton = e.MouseButton;
      Position = e.Position;
   }
}

public class NavigationArrowEventArgs : PointerEventArgs
{
   /// <summary>
   /// Set only by the first constructor; the destination constructor leaves it at its default
   /// value.
   /// </summary>
   public ArrowPosition ArrowPosition;

   public NavigationArrowEventArgs(PointerEventArgs e, ArrowPosition pos) : base(e)
   {
      ArrowPosition = pos;
   }

   public NavigationArrowEventArgs(PointerEventArgs e, Vector3 destination) : base(e)
   {
      // Overrides the copied Position with the destination; the normal-state arrow handler moves
      // the player to this value.
      Position = destination;
   }
}

public class PauseButtonEventArgs : PointerEventArgs
{
   public PauseButtonEventArgs(PointerEventArgs e)
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      MouseButton = e.MouseButton;
      Position = e.Position;
   }
}

public class ExitButtonEventArgs : PointerEventArgs
{
   public ExitButtonEventArgs(PointerEventArgs e) : base()
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      MouseButton = e.MouseButton;
      Position = e.Position;
   }
}

public class DialogueChoiceEventArgs : PointerEventArgs
{
   /// <summary>
   /// The choice value given at construction, stored unchanged.
   /// </summary>
   public int choiceNumber;
   public DialogueChoiceEventArgs(PointerEventArgs e, int choiceNumber)
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      MouseButton = e.MouseButton;
      Position = e.Position;
      this.choiceNumber = choiceNumber;
   }
}

public class InventoryPointerEventArgs : PointerEventArgs
{
   public InventoryPointerEventArgs(PointerEventArgs e)
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      MouseButton = e.MouseButton;
      Position = e.Position;
   }
}

public class InventoryItemPointerEventArgs : PointerEventArgs
{
   public InventoryItemPointerEventArgs(PointerEventArgs e)
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      MouseButton = e.MouseButton;
      Position = e.Position;
   }
}

public class InteractionWheelEventArgs : PointerEventArgs
{
   /// <summary>
   /// The wheel axis given at construction, carried alongside the copied pointer fields.
   /// </summary>
   public Vector2 axis;
   public InteractionWheelEventArgs(PointerEventArgs e, Vector2 axis)
   {
      Id = e.Id;
      ClickNumber = e.ClickNumber;
      this.axis = axis;
      MouseButton = e.MouseButton;
      Position = e.Position;
   }
}
