/*
 * Turns a MapLevel1 into a point-of-view map item. Make gives it a standard setup and an
 * interaction that walks the player over, plays any dialogue, opens the MapLevel1CameraView map
 * and switches the player to the Map state. MakePostLoad registers a listener on the player's
 * ExitMapView signal that closes the map again, but only while the map camera is the main camera.
 * Both paths look up the same camera view through Finder.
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
    public class MapLevel1Factory : IItemFactory
    {
        private readonly MapLevel1 _item;

        public MapLevel1Factory(MapLevel1 item)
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

            MapLevel1CameraView mapView = Finder.FindMe<MapLevel1CameraView>();
            // Assigned with =, so this replaces whatever handler the item already held instead of
            // adding to it. mapView is captured from the lookup just above.
            _item.OnInteraction = new Action(() => {
                _item.TheJobManager.AddJobAndStart(
                    _item.ThePlayerSignals.AutoMoveTask(_item.ItemDestination)
                    , _item.ThePlayerSignals.AutoPositionTask()
                    , new Action(() => {
                        // Dialogue may be unset; the map still opens without it.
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
            MapLevel1CameraView mapView = Finder.FindMe<MapLevel1CameraView>();
            Action ja = new Action(() => {
                // Ignores exits while another camera is main, so a map listener whose view is not
                // showing does nothing.
                if (UnityEngine.Camera.main == mapView.GetComponent<UnityEngine.Camera>()) {
                    _item.FireFullAnimatorTriggerAction(string.Empty, string.Empty);
                    mapView.StopInteractMap.Dispatch();
                }
            });
            _item.thePlayer.theTestPlayer.ThePlayerSignals.ExitMapView.AddListener(ja);
        }
    }
}
