/*
 * Tracks a 3D cursor that input code moves with MoveTo, and each frame finds which interactable
 * object sits under it. It does this by casting a ray from the main camera through the cursor and
 * keeping the nearest interactable it hits. Timers since the last move drive three states: Active
 * turns false 0.01 s after the last move, Idle turns true after 0.5 s, and IsMoving turns false
 * after 0.6 s. With pointer input, the cursor stays Active and never goes Idle. Nothing updates
 * while the time scale is 0.
 */
using Calratec.InputManager;
using Calratec.InputManager.GUI;
using Calratec.InputManager.Model;
using Calratec.Scripts;
using strange.extensions.context.api;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class CurserPosition : BGView
    {
        public float maxHeight;
        public float midPoint;
        public Hand movingHand;

        /// <summary>
        /// Active reads _onCollider, not _active, and Idle is the inverse of _active; these are two
        /// separate flags with different timeouts.
        /// </summary>
        private float activeTime = 0.01f;
        private bool _onCollider;
        public bool Active
        {
            get { return _onCollider; } 
        }

        private bool _active;
        public bool Idle
        {
            get { return !_active; }
        }

        private float idleTime = 0.5f;
        private float time;

        private bool isMoving;
        public bool IsMoving
        {
            get { return isMoving; }
        }

        private float movingTimer;
        private float movingMaxTime = 0.6f;

        [Inject]
        public IInputTypeModel inputTypeModel { get; set; }

        private List<IInteractableObj> MouseOver = new List<IInteractableObj>();

        public void MoveTo(Vector3 position)
        {
            // Moves are ignored while paused at time scale 0.
            if (Time.timeScale <= 0)
                return;

            // The threshold scales with frame time. For example, at 0.02 s per frame, any jump
            // over 0.002 units counts as movement and restarts the moving timer.
            if (Vector3.Distance(transform.position, position) > 0.1f * Time.deltaTime)
            {
                isMoving = true;
                movingTimer = 0;
            }
            transform.position = position;
            _onCollider = true;
            _active = true;
            // Resetting time restarts both the Active and Idle timeouts.
            time = 0;
            OnMove();
        }

        void Update()
        {
            if (Time.timeScale <= 0)
                return;

            time += Time.deltaTime;
            movingTimer += Time.deltaTime;

            // For pointer input, both flags are forced on every frame, so the timeouts below apply
            // only to other input types.
            if (inputTypeModel.InputType == InputType.Pointer)
            {
                _onCollider = true;
                _active = true;
            }
            else
            {
                if (time > activeTime)
                {
                    _onCollider = false;
                }
                if(time > idleTime)
                {
                    _active = false;
                }
            }

            if(movingTimer > movingMaxTime)
            {
                isMoving = false;
            }

            // The raycast runs every frame as well as on each move, so the selection follows
            // objects moving under a still cursor.
            OnMove();
        }

        void OnMove()
        {
            DoRaycast(GetRay(Camera.main));
        }

        /// <summary>
        /// Returns false while idle, even if something is under the cursor.
        /// </summary>
        public bool HasObjectSelected()
        {
            if (Idle)
                return false;

            if (MouseOver.Count > 0)
                return true;

            return false;
        }

        public IInteractableObj GetSelectedObject()
        {
            if (HasObjectSelected())
            {
                return MouseOver[0];
            }

            return null;
        }

        public void DoRaycast(RaycastHit[] rayHits)
        {
            List<IInteractableObj> hitObjects = new List<IInteractableObj>();

            // The hits arrive sorted by distance, so the break keeps only the nearest
            // interactable, and MouseOver holds at most one entry.
            foreach (RaycastHit h in rayHits)
            {
                IInteractableObj obj = h.transform.GetComponent<IInteractableObj>();
                if (obj != null)
                {
                    hitObjects.Add(obj);
                    break;//always take closest first
                }
            }

            MouseOver.Clear();
            MouseOver.AddRange(hitObjects);
            hitObjects.Clear();
        }

        /// <summary>
        /// The ray starts at the camera and points through the cursor, reaches up to 1000 units,
        /// and its hits are sorted nearest first.
        /// </summary>
        public RaycastHit[] GetRay(Camera camera)
        {
            //A Ray from the camera through the curser
            var ray = new Ray(camera.transform.position, transform.position - camera.transform.position);
            var hits = Physics.RaycastAll(ray, 1000f);

            //sort the array
            Array.Sort(hits, (x, y) => x.distance.CompareTo(y.distance));

            return hits;
        }
    }
}
