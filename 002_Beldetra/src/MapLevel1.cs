/*
 * An InteractiveItem with no members of its own; MapLevel1Factory gives it its name, its type and
 * its map interaction.
 */
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Story.Model;
using Beldetra.ItemCollector;
using UnityEngine;
using Beldetra.Loader;
using Beldetra.Player.Move;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;

public class MapLevel1 : InteractiveItem {
}
