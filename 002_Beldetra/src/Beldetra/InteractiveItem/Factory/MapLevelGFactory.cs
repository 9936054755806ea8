/*
 * Sets MapLevelG up as a point-of-view map item in the same way as MapLevel1Factory, but using
 * MapLevelGCameraView. Its interaction walks the player to ItemDestination, settles them, plays
 * the item's dialogue if there is one, dispatches InteractMap on the view and puts the player into
 * the Map state. After load, MakeSignals hooks the player's ExitMapView signal, so leaving the map
 * fires the item's animator trigger action and dispatches StopInteractMap.
 */
using System;
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Story.Model;
using Beldetra.ItemCollector;
using UnityEngine;
using Beldetra.Story;
using Beldetra.InteractiveItem;
using Beldetra.Refactored;
using Beldetra.Loader;

namespace Beldetra.InteractiveItem.Factory
{
    public class MapLevelGFactory : IItemFactory
    {
        private readonly MapLevelG _item;

        public MapLevelGFactory(MapLevelG item)
        {
            this._item = item;
        }

        public Beldetra.InteractiveItem.IBeldetraItem Item
        {
            get { return this._item; }
        }

        [Inject]
        public Calratec.InteractionWheelSignals TheWheelSignals { get; set; }

        public void Make()
        {

            new ItemFactory(_item).MakeStandardItem();
            _item.ItemType = ItemTypes.POV;
            _item.TriggerName = string.Empty;
            _item.DisplayName = "Ship Map".ToUpper();

            MapLevelGCameraView mapView = Finder.FindMe<MapLevelGCameraView>();
            _item.OnInteraction = new Action(() => {
                // The closing action is wrapped with ToOnceCoroutine and passed after the move and
                // position tasks.
                _item.TheJobManager.AddJobAndStart(
                    _item.ThePlayerSignals.AutoMoveTask(_item.ItemDestination)
                    , _item.ThePlayerSignals.AutoPositionTask()
                    , new Action(() => {
                        if (_item.Dialogue != null) {
                            _item.Dialogue.PlayInteract();
                        }
                        mapView.InteractMap.Dispatch();
                        _item.ThePlayerSignals.SetState.Dispatch(Beldetra.Refactored.PlayerState.Map);
                    }).ToOnceCoroutine());
            });
        }

        public void MakePostItems()
        {
        }

        public void MakePostLoad()
        {
            MakeSignals();
        }

        public void MakeSignals() {
            MapLevelGCameraView mapView = Finder.FindMe<MapLevelGCameraView>();
            Action ja = new Action(() => {
                // Only reacts while this map's camera is Camera.main. If the player exits another
                // view, this listener leaves the item and map untouched.
                if (UnityEngine.Camera.main == mapView.GetComponent<UnityEngine.Camera>()) {
                    _item.FireFullAnimatorTriggerAction(string.Empty, string.Empty);
                    mapView.StopInteractMap.Dispatch();
                }
            });
            _item.thePlayer.theTestPlayer.ThePlayerSignals.ExitMapView.AddListener(ja);
        }
    }
}
