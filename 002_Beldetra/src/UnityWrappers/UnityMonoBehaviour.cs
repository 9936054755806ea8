/*
 * Wraps an engine MonoBehaviour behind IUnityMonoBehaviour so code can schedule invokes, run
 * coroutines and send messages through an interface. CreateInstance, also reached through the
 * ToUnity extension at the end, is the only way to build one and maps a null behaviour to a null
 * wrapper. Instance members forward to the held behaviour, except print, which calls the engine's
 * static print. Transform and gameObject are re-wrapped on each read, and coroutine handles and
 * components come back as engine types.
 */
namespace UnityWrappers {
    public class UnityMonoBehaviour : IUnityMonoBehaviour {
        /// <summary>
        /// The behaviour that invokes, coroutines and messages all run on. Assigning
        /// TheMonoBehaviour redirects every later call to another behaviour.
        /// </summary>
        private UnityEngine.MonoBehaviour _theMonoBehaviour;

        /// <summary>
        /// Private so every wrapper passes the null check in CreateInstance.
        /// </summary>
        private UnityMonoBehaviour(UnityEngine.MonoBehaviour theMonoBehaviour){
            this.TheMonoBehaviour = theMonoBehaviour;
        }

        public UnityEngine.MonoBehaviour TheMonoBehaviour{
            get{
                return _theMonoBehaviour;
            }
            set{
                _theMonoBehaviour = value;
            }
        }

        public static IUnityMonoBehaviour CreateInstance(UnityEngine.MonoBehaviour theMonoBehaviour){
            return (theMonoBehaviour != null)
                ? new UnityMonoBehaviour(theMonoBehaviour)
                : null;
        }

        public bool useGUILayout{
            get{
                return (_theMonoBehaviour.useGUILayout);
            }
            set{
                _theMonoBehaviour.useGUILayout = value;
            }
        }

        public bool enabled{
            get{
                return (_theMonoBehaviour.enabled);
            }
            set{
                _theMonoBehaviour.enabled = value;
            }
        }

        /// <summary>
        /// Read-only: true only when the behaviour is enabled and its game object is active in the
        /// hierarchy. The enabled property, by contrast, reports the component's own flag alone.
        /// </summary>
        public bool isActiveAndEnabled{
            get{
                return (_theMonoBehaviour.isActiveAndEnabled);
            }
        }

        public IUnityTransform transform{
            get{
                return (_theMonoBehaviour.transform.ToUnity());
            }
        }

        /// <summary>
        /// Each read allocates a new UnityGameObject wrapper, so compare game objects by
        /// GetInstanceID rather than by the wrappers.
        /// </summary>
        public IUnityGameObject gameObject{
            get{
                return (_theMonoBehaviour.gameObject.ToUnity());
            }
        }

        public string tag{
            get{
                return (_theMonoBehaviour.tag);
            }
            set{
                _theMonoBehaviour.tag = value;
            }
        }

        public string name{
            get{
                return (_theMonoBehaviour.name);
            }
            set{
                _theMonoBehaviour.name = value;
            }
        }

        public UnityEngine.HideFlags hideFlags{
            get{
                return (_theMonoBehaviour.hideFlags);
            }
            set{
                _theMonoBehaviour.hideFlags = value;
            }
        }

        /// <summary>
        /// The engine looks up methodName on the wrapped behaviour, not on this wrapper, and calls
        /// it once after time seconds.
        /// </summary>
        public void Invoke(string methodName, float time){
            _theMonoBehaviour.Invoke(methodName, time);
        }

        /// <summary>
        /// The first call comes after time seconds, then one every repeatRate seconds. For example,
        /// with time 2 and repeatRate 0.5 the method runs at 2, 2.5 and 3 seconds and onward until
        /// cancelled.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate){
            _theMonoBehaviour.InvokeRepeating(methodName, time, repeatRate);
        }

        /// <summary>
        /// Cancels every pending Invoke and InvokeRepeating on the wrapped behaviour; the string
        /// overload cancels only those for that method name.
        /// </summary>
        public void CancelInvoke(){
            _theMonoBehaviour.CancelInvoke();
        }

        public void CancelInvoke(string methodName){
            _theMonoBehaviour.CancelInvoke(methodName);
        }

        public bool IsInvoking(string methodName){
            return (_theMonoBehaviour.IsInvoking(methodName));
        }

        public bool IsInvoking(){
            return (_theMonoBehaviour.IsInvoking());
        }

        /// <summary>
        /// The coroutine runs on the wrapped behaviour, so its lifetime follows that engine object
        /// rather than this wrapper. Keep the returned Coroutine or the enumerator to stop it
        /// later.
        /// </summary>
        public UnityEngine.Coroutine StartCoroutine(System.Collections.IEnumerator routine){
            return (_theMonoBehaviour.StartCoroutine(routine));
        }

        /// <summary>
        /// Makes the same engine call as the IEnumerator overload of StartCoroutine, so the two are
        /// interchangeable.
        /// </summary>
        public UnityEngine.Coroutine StartCoroutine_Auto(System.Collections.IEnumerator routine){
            return (_theMonoBehaviour.StartCoroutine(routine));
        }

        /// <summary>
        /// The engine finds the coroutine method by name on the wrapped behaviour and passes value
        /// as its single argument.
        /// </summary>
        public UnityEngine.Coroutine StartCoroutine(string methodName, object value){
            return (_theMonoBehaviour.StartCoroutine(methodName, value));
        }

        public UnityEngine.Coroutine StartCoroutine(string methodName){
            return (_theMonoBehaviour.StartCoroutine(methodName));
        }

        /// <summary>
        /// Stops coroutines by name, which is the way to stop those begun through the string
        /// overloads of StartCoroutine.
        /// </summary>
        public void StopCoroutine(string methodName){
            _theMonoBehaviour.StopCoroutine(methodName);
        }

        /// <summary>
        /// Needs the same enumerator instance that was passed to StartCoroutine; a newly created
        /// enumerator over the same method will not match.
        /// </summary>
        public void StopCoroutine(System.Collections.IEnumerator routine){
            _theMonoBehaviour.StopCoroutine(routine);
        }

        public void StopCoroutine(UnityEngine.Coroutine routine){
            _theMonoBehaviour.StopCoroutine(routine);
        }

        /// <summary>
        /// Stops only coroutines running on the wrapped behaviour and leaves those of other
        /// behaviours alone.
        /// </summary>
        public void StopAllCoroutines(){
            _theMonoBehaviour.StopAllCoroutines();
        }

        /// <summary>
        /// Calls the engine's static print, so the message reaches the log without involving the
        /// wrapped behaviour.
        /// </summary>
        public void print(object message){
            UnityEngine.MonoBehaviour.print(message);
        }

        /// <summary>
        /// Component lookups start from the wrapped behaviour's game object and return engine
        /// Component values unwrapped.
        /// </summary>
        public UnityEngine.Component GetComponent(System.Type type){
            return (_theMonoBehaviour.GetComponent(type));
        }

        public UnityEngine.Component GetComponent(string type){
            return (_theMonoBehaviour.GetComponent(type));
        }

        public UnityEngine.Component GetComponentInChildren(System.Type t){
            return (_theMonoBehaviour.GetComponentInChildren(t));
        }

        public UnityEngine.Component[] GetComponentsInChildren(System.Type t){
            return (_theMonoBehaviour.GetComponentsInChildren(t));
        }

        public UnityEngine.Component[] GetComponentsInChildren(System.Type t, bool includeInactive){
            return (_theMonoBehaviour.GetComponentsInChildren(t, includeInactive));
        }

        public UnityEngine.Component GetComponentInParent(System.Type t){
            return (_theMonoBehaviour.GetComponentInParent(t));
        }

        public UnityEngine.Component[] GetComponentsInParent(System.Type t){
            return (_theMonoBehaviour.GetComponentsInParent(t));
        }

        public UnityEngine.Component[] GetComponentsInParent(System.Type t, bool includeInactive){
            return (_theMonoBehaviour.GetComponentsInParent(t, includeInactive));
        }

        public UnityEngine.Component[] GetComponents(System.Type type){
            return (_theMonoBehaviour.GetComponents(type));
        }

        public bool CompareTag(string tag){
            return (_theMonoBehaviour.CompareTag(tag));
        }

        public void SendMessageUpwards(string methodName, object value, UnityEngine.SendMessageOptions options){
            _theMonoBehaviour.SendMessageUpwards(methodName, value, options);
        }

        public void SendMessageUpwards(string methodName, object value){
            _theMonoBehaviour.SendMessageUpwards(methodName, value);
        }

        public void SendMessageUpwards(string methodName){
            _theMonoBehaviour.SendMessageUpwards(methodName);
        }

        public void SendMessageUpwards(string methodName, UnityEngine.SendMessageOptions options){
            _theMonoBehaviour.SendMessageUpwards(methodName, options);
        }

        public void SendMessage(string methodName, object value, UnityEngine.SendMessageOptions options){
            _theMonoBehaviour.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, object value){
            _theMonoBehaviour.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName){
            _theMonoBehaviour.SendMessage(methodName);
        }

        public void SendMessage(string methodName, UnityEngine.SendMessageOptions options){
            _theMonoBehaviour.SendMessage(methodName, options);
        }

        /// <summary>
        /// BroadcastMessage reaches the behaviour's game object and every child below it, whereas
        /// SendMessageUpwards climbs toward the parents instead.
        /// </summary>
        public void BroadcastMessage(string methodName, object parameter, UnityEngine.SendMessageOptions options){
            _theMonoBehaviour.BroadcastMessage(methodName, parameter, options);
        }

        public void BroadcastMessage(string methodName, object parameter){
            _theMonoBehaviour.BroadcastMessage(methodName, parameter);
        }

        public void BroadcastMessage(string methodName){
            _theMonoBehaviour.BroadcastMessage(methodName);
        }

        public void BroadcastMessage(string methodName, UnityEngine.SendMessageOptions options){
            _theMonoBehaviour.BroadcastMessage(methodName, options);
        }

        public int GetInstanceID(){
            return (_theMonoBehaviour.GetInstanceID());
        }

    }

    public static class UnityMonoBehaviourExtension {
        /// <summary>
        /// Extension form of CreateInstance. A null behaviour gives null, so callers must check the
        /// result before use.
        /// </summary>
        public static IUnityMonoBehaviour ToUnity (this UnityEngine.MonoBehaviour theMonoBehaviour){
            return (UnityMonoBehaviour.CreateInstance(theMonoBehaviour));
        }
    }
}
