/*
 * Wraps an engine collider behind IUnityCollider so callers can depend on the interface instead of
 * the engine type. The constructor is private, so CreateInstance is the only way to build a
 * wrapper, either directly or through the ToUnity extension at the end. It maps a null collider to
 * a null wrapper. Each property and method then forwards straight to the held collider. Transform
 * and gameObject re-wrap their results through the matching ToUnity extensions, while materials,
 * bounds, the attached rigidbody and component lookups return raw engine types.
 */
namespace UnityWrappers {
    public class UnityCollider : IUnityCollider {
        /// <summary>
        /// The one engine collider that all members forward to. TheCollider reads and replaces this
        /// same reference, so whatever is assigned there is what every later call acts on.
        /// </summary>
        private UnityEngine.Collider _theCollider;

        /// <summary>
        /// Private so that every wrapper is created through CreateInstance and passes its null
        /// check.
        /// </summary>
        private UnityCollider(UnityEngine.Collider theCollider){
            this.TheCollider = theCollider;
        }

        /// <summary>
        /// Gives callers the raw collider for engine APIs that need it. The setter stores any value
        /// without a check, so the forwarding members rely on whoever assigns it to supply a live
        /// collider.
        /// </summary>
        public UnityEngine.Collider TheCollider{
            get{
                return _theCollider;
            }
            set{
                _theCollider = value;
            }
        }

        public static IUnityCollider CreateInstance(UnityEngine.Collider theCollider){
            // != goes through the engine object's own equality, so a collider the
            // engine reports as destroyed yields null here as well as a true null reference.
            return (theCollider != null)
                ? new UnityCollider(theCollider)
                : null;
        }

        public bool enabled{
            get{
                return (_theCollider.enabled);
            }
            set{
                _theCollider.enabled = value;
            }
        }

        public UnityEngine.Rigidbody attachedRigidbody{
            get{
                return (_theCollider.attachedRigidbody);
            }
        }

        public bool isTrigger{
            get{
                return (_theCollider.isTrigger);
            }
            set{
                _theCollider.isTrigger = value;
            }
        }

        public float contactOffset{
            get{
                return (_theCollider.contactOffset);
            }
            set{
                _theCollider.contactOffset = value;
            }
        }

        /// <summary>
        /// Both material properties pass straight through. The engine decides that reading material
        /// gives this collider its own instance, while sharedMaterial is the asset that other
        /// colliders may share.
        /// </summary>
        public UnityEngine.PhysicMaterial material{
            get{
                return (_theCollider.material);
            }
            set{
                _theCollider.material = value;
            }
        }

        public UnityEngine.PhysicMaterial sharedMaterial{
            get{
                return (_theCollider.sharedMaterial);
            }
            set{
                _theCollider.sharedMaterial = value;
            }
        }

        public UnityEngine.Bounds bounds{
            get{
                return (_theCollider.bounds);
            }
        }

        /// <summary>
        /// Wraps the collider's transform through its ToUnity extension on every read rather than
        /// storing a wrapper.
        /// </summary>
        public IUnityTransform transform{
            get{
                return (_theCollider.transform.ToUnity());
            }
        }

        /// <summary>
        /// Each read goes through UnityGameObject.CreateInstance, which allocates a new wrapper, so
        /// two reads give different objects around the same game object. Test identity with
        /// GetInstanceID or the raw TheGameObject instead.
        /// </summary>
        public IUnityGameObject gameObject{
            get{
                return (_theCollider.gameObject.ToUnity());
            }
        }

        public string tag{
            get{
                return (_theCollider.tag);
            }
            set{
                _theCollider.tag = value;
            }
        }

        public string name{
            get{
                return (_theCollider.name);
            }
            set{
                _theCollider.name = value;
            }
        }

        public UnityEngine.HideFlags hideFlags{
            get{
                return (_theCollider.hideFlags);
            }
            set{
                _theCollider.hideFlags = value;
            }
        }

        public UnityEngine.Vector3 ClosestPointOnBounds(UnityEngine.Vector3 position){
            return (_theCollider.ClosestPointOnBounds(position));
        }

        /// <summary>
        /// Unwraps the ray through TheRay, casts against this collider alone, and wraps the
        /// engine's hit record. The out parameter must be assigned on every path, so hitInfo is set
        /// even on a miss; only rely on it when the returned bool is true.
        /// </summary>
        public bool Raycast(IUnityRay ray, out IUnityRaycastHit hitInfo, float maxDistance){
            UnityEngine.RaycastHit thehitInfo;
            bool retVal = (_theCollider.Raycast(ray.TheRay, out thehitInfo, maxDistance));
            hitInfo = (thehitInfo.ToUnity());
            return (retVal);
        }

        /// <summary>
        /// Component lookups return engine Component values unwrapped, so callers cast them to the
        /// type they asked for.
        /// </summary>
        public UnityEngine.Component GetComponent(System.Type type){
            return (_theCollider.GetComponent(type));
        }

        public UnityEngine.Component GetComponent(string type){
            return (_theCollider.GetComponent(type));
        }

        public UnityEngine.Component GetComponentInChildren(System.Type t){
            return (_theCollider.GetComponentInChildren(t));
        }

        public UnityEngine.Component[] GetComponentsInChildren(System.Type t){
            return (_theCollider.GetComponentsInChildren(t));
        }

        /// <summary>
        /// includeInactive passes straight through; the one-argument overload leaves the choice to
        /// the engine's default.
        /// </summary>
        public UnityEngine.Component[] GetComponentsInChildren(System.Type t, bool includeInactive){
            return (_theCollider.GetComponentsInChildren(t, includeInactive));
        }

        public UnityEngine.Component GetComponentInParent(System.Type t){
            return (_theCollider.GetComponentInParent(t));
        }

        public UnityEngine.Component[] GetComponentsInParent(System.Type t){
            return (_theCollider.GetComponentsInParent(t));
        }

        public UnityEngine.Component[] GetComponentsInParent(System.Type t, bool includeInactive){
            return (_theCollider.GetComponentsInParent(t, includeInactive));
        }

        public UnityEngine.Component[] GetComponents(System.Type type){
            return (_theCollider.GetComponents(type));
        }

        public bool CompareTag(string tag){
            return (_theCollider.CompareTag(tag));
        }

        /// <summary>
        /// The four SendMessageUpwards overloads mirror the engine's, passing methodName and the
        /// optional value and options to the collider unchanged.
        /// </summary>
        public void SendMessageUpwards(string methodName, object value, UnityEngine.SendMessageOptions options){
            _theCollider.SendMessageUpwards(methodName, value, options);
        }

        public void SendMessageUpwards(string methodName, object value){
            _theCollider.SendMessageUpwards(methodName, value);
        }

        public void SendMessageUpwards(string methodName){
            _theCollider.SendMessageUpwards(methodName);
        }

        public void SendMessageUpwards(string methodName, UnityEngine.SendMessageOptions options){
            _theCollider.SendMessageUpwards(methodName, options);
        }

        public void SendMessage(string methodName, object value, UnityEngine.SendMessageOptions options){
            _theCollider.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, object value){
            _theCollider.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName){
            _theCollider.SendMessage(methodName);
        }

        public void SendMessage(string methodName, UnityEngine.SendMessageOptions options){
            _theCollider.SendMessage(methodName, options);
        }

        public void BroadcastMessage(string methodName, object parameter, UnityEngine.SendMessageOptions options){
            _theCollider.BroadcastMessage(methodName, parameter, options);
        }

        public void BroadcastMessage(string methodName, object parameter){
            _theCollider.BroadcastMessage(methodName, parameter);
        }

        public void BroadcastMessage(string methodName){
            _theCollider.BroadcastMessage(methodName);
        }

        public void BroadcastMessage(string methodName, UnityEngine.SendMessageOptions options){
            _theCollider.BroadcastMessage(methodName, options);
        }

        /// <summary>
        /// Identifies the collider itself, so it matches across separate wrappers of the same
        /// collider. Those wrappers are distinct objects because CreateInstance allocates a new one
        /// each time.
        /// </summary>
        public int GetInstanceID(){
            return (_theCollider.GetInstanceID());
        }

    }

    public static class UnityColliderExtension {
        /// <summary>
        /// Extension form of CreateInstance, so engine code can write collider.ToUnity() but must
        /// still check the result for null.
        /// </summary>
        public static IUnityCollider ToUnity (this UnityEngine.Collider theCollider){
            return (UnityCollider.CreateInstance(theCollider));
        }
    }
}
