/*
 * Wraps a UnityEngine.Object behind IUnityObject, forwarding name, hideFlags and the instance ID
 * to the held object. It also exposes the engine's static destroy, find, instantiate and
 * keep-across-loads operations as instance methods. Those methods unwrap their wrapper arguments
 * through TheObject and wrap any engine result back through ToUnity, which maps null to null.
 */
using System;
using System.Linq;

namespace UnityWrappers
{
    public class UnityObject : IUnityObject
    {
        private UnityEngine.Object _theObject;

        private UnityObject(UnityEngine.Object theObject)
        {
            TheObject = theObject;
        }

        public UnityEngine.Object TheObject
        {
            get
            {
                return _theObject;
            }

            set
            {
                _theObject = value;
            }
        }

        public static IUnityObject CreateInstance(UnityEngine.Object theObject)
        {
            // The static object.Equals returns true for a null reference and otherwise calls the
            // object's own Equals override, so null input gives no wrapper.
            return Equals(theObject, null) ? null : new UnityObject(theObject);
        }

        public string name
        {
            get
            {
                return _theObject.name;
            }

            set
            {
                _theObject.name = value;
            }
        }

        public UnityEngine.HideFlags hideFlags
        {
            get
            {
                return _theObject.hideFlags;
            }

            set
            {
                _theObject.hideFlags = value;
            }
        }

        /// <summary>
        /// Acts on obj, not on the wrapped object, so any wrapper can destroy any other; t is a
        /// delay in seconds.
        /// </summary>
        public void Destroy(IUnityObject obj, float t)
        {
            UnityEngine.Object.Destroy(obj.TheObject, t);
        }

        public void Destroy(IUnityObject obj)
        {
            UnityEngine.Object.Destroy(obj.TheObject);
        }

        public void DestroyImmediate(IUnityObject obj, bool allowDestroyingAssets)
        {
            UnityEngine.Object.DestroyImmediate(obj.TheObject, allowDestroyingAssets);
        }

        public void DestroyImmediate(IUnityObject obj)
        {
            UnityEngine.Object.DestroyImmediate(obj.TheObject);
        }

        /// <summary>
        /// Each found object is wrapped as a plain UnityObject, so the array keeps the engine's
        /// order and length but not any more specific wrapper type.
        /// </summary>
        public IUnityObject[] FindObjectsOfType(Type type)
        {
           return UnityEngine.Object.FindObjectsOfType(type).Select(a=>a.ToUnity()).Cast<IUnityObject>().ToArray();
        }

        public void DontDestroyOnLoad(IUnityObject target)
        {
            UnityEngine.Object.DontDestroyOnLoad(target.TheObject);
        }

        public void DestroyObject(IUnityObject obj, float t)
        {
            UnityEngine.Object.DestroyObject(obj.TheObject, t);
        }

        public void DestroyObject(IUnityObject obj)
        {
            UnityEngine.Object.DestroyObject(obj.TheObject);
        }

        public int GetInstanceID()
        {
            return _theObject.GetInstanceID();
        }

        /// <summary>
        /// The clone comes back through UnityEngine.Object's ToUnity, so it is wrapped as a
        /// UnityObject even when the original had a more specific wrapper.
        /// </summary>
        public IUnityObject Instantiate(IUnityObject original, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation)
        {
            return UnityEngine.Object.Instantiate(original.TheObject, position, rotation).ToUnity();
        }

        public IUnityObject Instantiate(IUnityObject original)
        {
            return UnityEngine.Object.Instantiate(original.TheObject).ToUnity();
        }

        /// <summary>
        /// When no object of the type exists the engine returns null, and ToUnity turns that into a
        /// null result rather than a wrapper around nothing.
        /// </summary>
        public IUnityObject FindObjectOfType(Type type)
        {
            return UnityEngine.Object.FindObjectOfType(type).ToUnity();
        }
    }

    public static class UnityObjectExtension
    {
        public static IUnityObject ToUnity(this UnityEngine.Object theObject)
        {
            return UnityObject.CreateInstance(theObject);
        }
    }
}
