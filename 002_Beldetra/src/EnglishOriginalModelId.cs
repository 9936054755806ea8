/*
 * Declares an empty Id subclass that adds no members of its own.
 */
using UnityEngine;
using strange.extensions.context.impl;
using Beldetra.Player.UseEvent;
using Beldetra.InteractiveItem;
using Beldetra.Player;
using Beldetra.Loader;
using Beldetra.Player.Move;

public class EnglishOriginalModelId : Id
{
}
