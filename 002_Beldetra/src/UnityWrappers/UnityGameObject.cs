/*
 * Wraps an engine GameObject behind IUnityGameObject, built only through CreateInstance or the
 * ToUnity extension at the end, both of which return null for a null object. Instance members
 * forward to the held object. CreatePrimitive, Find, FindWithTag, FindGameObjectWithTag and
 * FindGameObjectsWithTag instead call the engine's static methods and never touch the held object,
 * so any wrapper can be used to reach them. Game objects coming back are wrapped through ToUnity,
 * components are returned raw, and Linq is used only to wrap the array of tagged objects.
 */
using System.Linq;

namespace UnityWrappers {
    public class UnityGameObject : IUnityGameObject {
        /// <summary>
        /// The single engine object that every instance member forwards to, shared with anyone who
        /// reads or assigns TheGameObject.
        /// </summary>
        private UnityEngine.GameObject _theGameObject;

        /// <summary>
        /// Private so that construction always passes through the null check in CreateInstance.
        /// </summary>
        private UnityGameObject(UnityEngine.GameObject theGameObject){
            this.TheGameObject = theGameObject;
        }

        /// <summary>
        /// Exposes the raw object for engine APIs. The setter stores any value without a check, so
        /// later calls act on whatever was last assigned.
        /// </summary>
        public UnityEngine.GameObject TheGameObject{
            get{
                return _theGameObject;
            }
            set{
                _theGameObject = value;
            }
        }

        public static IUnityGameObject CreateInstance(UnityEngine.GameObject theGameObject){
            return (theGameObject != null)
                ? new UnityGameObject(theGameObject)
                : null;
        }

        public IUnityTransform transform{
            get{
                return (_theGameObject.transform.ToUnity());
            }
        }

        /// <summary>
        /// The engine accepts layer indices from 0 to 31 only.
        /// </summary>
        public int layer{
            get{
                return (_theGameObject.layer);
            }
            set{
                _theGameObject.layer = value;
            }
        }

        public bool activeSelf{
            get{
                return (_theGameObject.activeSelf);
            }
        }

        /// <summary>
        /// False whenever this object or any of its parents is inactive, whereas activeSelf reports
        /// only the object's own flag as set through SetActive.
        /// </summary>
        public bool activeInHierarchy{
            get{
                return (_theGameObject.activeInHierarchy);
            }
        }

        public bool isStatic{
            get{
                return (_theGameObject.isStatic);
            }
            set{
                _theGameObject.isStatic = value;
            }
        }

        public string tag{
            get{
                return (_theGameObject.tag);
            }
            set{
                _theGameObject.tag = value;
            }
        }

        /// <summary>
        /// The engine's gameObject of a GameObject is the object itself, so this returns a fresh
        /// wrapper around the same held object.
        /// </summary>
        public IUnityGameObject gameObject{
            get{
                return (_theGameObject.gameObject.ToUnity());
            }
        }

        public string name{
            get{
                return (_theGameObject.name);
            }
            set{
                _theGameObject.name = value;
            }
        }

        public UnityEngine.HideFlags hideFlags{
            get{
                return (_theGameObject.hideFlags);
            }
            set{
                _theGameObject.hideFlags = value;
            }
        }

        /// <summary>
        /// Creates a new primitive in the scene through the engine's static call; the held object
        /// plays no part in it.
        /// </summary>
        public IUnityGameObject CreatePrimitive(UnityEngine.PrimitiveType type){
            return (UnityEngine.GameObject.CreatePrimitive(type).ToUnity());
        }

        public UnityEngine.Component GetComponent(System.Type type){
            return (_theGameObject.GetComponent(type));
        }

        public UnityEngine.Component GetComponent(string type){
            return (_theGameObject.GetComponent(type));
        }

        public UnityEngine.Component GetComponentInChildren(System.Type type){
            return (_theGameObject.GetComponentInChildren(type));
        }

        public UnityEngine.Component GetComponentInParent(System.Type type){
            return (_theGameObject.GetComponentInParent(type));
        }

        public UnityEngine.Component[] GetComponents(System.Type type){
            return (_theGameObject.GetComponents(type));
        }

        public UnityEngine.Component[] GetComponentsInChildren(System.Type type){
            return (_theGameObject.GetComponentsInChildren(type));
        }

        public UnityEngine.Component[] GetComponentsInChildren(System.Type type, bool includeInactive){
            return (_theGameObject.GetComponentsInChildren(type, includeInactive));
        }

        public UnityEngine.Component[] GetComponentsInParent(System.Type type){
            return (_theGameObject.GetComponentsInParent(type));
        }

        public UnityEngine.Component[] GetComponentsInParent(System.Type type, bool includeInactive){
            return (_theGameObject.GetComponentsInParent(type, includeInactive));
        }

        /// <summary>
        /// Changes only this object's own active flag. While it is inactive, its children report
        /// activeInHierarchy false even though their activeSelf is unchanged.
        /// </summary>
        public void SetActive(bool value){
            _theGameObject.SetActive(value);
        }

        public bool CompareTag(string tag){
            return (_theGameObject.CompareTag(tag));
        }

        public IUnityGameObject FindGameObjectWithTag(string tag){
            return (UnityEngine.GameObject.FindGameObjectWithTag(tag).ToUnity());
        }

        /// <summary>
        /// FindWithTag and FindGameObjectWithTag forward to separate engine calls. When the engine
        /// returns null, ToUnity passes that null on instead of wrapping it.
        /// </summary>
        public IUnityGameObject FindWithTag(string tag){
            return (UnityEngine.GameObject.FindWithTag(tag).ToUnity());
        }

        /// <summary>
        /// Select wraps each found object through the extension in the engine's order, giving a new
        /// wrapper per element. When no object has the tag, the engine returns an empty array and
        /// so does this method.
        /// </summary>
        public IUnityGameObject[] FindGameObjectsWithTag(string tag){
            return (UnityEngine.GameObject.FindGameObjectsWithTag(tag).Select(UnityGameObjectExtension.ToUnity).Cast<IUnityGameObject>().ToArray());
        }

        public void SendMessageUpwards(string methodName, object value, UnityEngine.SendMessageOptions options){
            _theGameObject.SendMessageUpwards(methodName, value, options);
        }

        public void SendMessageUpwards(string methodName, object value){
            _theGameObject.SendMessageUpwards(methodName, value);
        }

        public void SendMessageUpwards(string methodName){
            _theGameObject.SendMessageUpwards(methodName);
        }

        public void SendMessageUpwards(string methodName, UnityEngine.SendMessageOptions options){
            _theGameObject.SendMessageUpwards(methodName, options);
        }

        public void SendMessage(string methodName, object value, UnityEngine.SendMessageOptions options){
            _theGameObject.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, object value){
            _theGameObject.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName){
            _theGameObject.SendMessage(methodName);
        }

        public void SendMessage(string methodName, UnityEngine.SendMessageOptions options){
            _theGameObject.SendMessage(methodName, options);
        }

        public void BroadcastMessage(string methodName, object parameter, UnityEngine.SendMessageOptions options){
            _theGameObject.BroadcastMessage(methodName, parameter, options);
        }

        public void BroadcastMessage(string methodName, object parameter){
            _theGameObject.BroadcastMessage(methodName, parameter);
        }

        public void BroadcastMessage(string methodName){
            _theGameObject.BroadcastMessage(methodName);
        }

        public void BroadcastMessage(string methodName, UnityEngine.SendMessageOptions options){
            _theGameObject.BroadcastMessage(methodName, options);
        }

        /// <summary>
        /// Attaches a new component of componentType to the held object and returns the engine
        /// component unwrapped.
        /// </summary>
        public UnityEngine.Component AddComponent(System.Type componentType){
            return (_theGameObject.AddComponent(componentType));
        }

        /// <summary>
        /// Searches the whole scene by name, not only this object's children. A miss comes back
        /// null from the engine and stays null after ToUnity.
        /// </summary>
        public IUnityGameObject Find(string name){
            return (UnityEngine.GameObject.Find(name).ToUnity());
        }

        /// <summary>
        /// Gives the same value for every wrapper of one game object, so use it rather than wrapper
        /// references to test identity.
        /// </summary>
        public int GetInstanceID(){
            return (_theGameObject.GetInstanceID());
        }

    }

    public static class UnityGameObjectExtension {
        public static IUnityGameObject ToUnity (this UnityEngine.GameObject theGameObject){
            return (UnityGameObject.CreateInstance(theGameObject));
        }
    }
}
