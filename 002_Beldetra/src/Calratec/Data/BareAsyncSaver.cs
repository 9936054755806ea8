/*
 * Saves an object of type T as JSON under the PlayerPrefs key in Pref and reads it back, delaying
 * each operation through a coroutine on a MonoBehaviour found in the scene. Save and AsyncSave
 * wait, then write, flush and raise OnSaveComplete. AsyncLoad waits, deserializes into TheObject
 * and raises OnLoadComplete. Load only returns TheObject, so it holds the new value once
 * OnLoadComplete has fired, while QuickLoad reads at once. Pref must be set before any of these
 * run.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Calratec.Data
{
    /// <summary>
    /// Example:
    ///     1. Create optionsSaver = new BareAsyncSaver<string> { Pref = "a player pref" };
    ///     2. To Save: optionsSaver.Save(theOptions);
    ///     3. To load: optionsSaver.AsyncLoad(), then string options = optionsSaver.Load();
    ///     4. Listen to callbacks on OnSaveComplete and OnLoadComplete
    /// </summary>
    public class BareAsyncSaver
    {
        /// <summary>
        /// Number of end-of-frame yields RunDelayAction makes before it acts. Because it is static,
        /// it applies to every BareAsyncSaver&lt;T&gt;.
        /// </summary>
        public static int DelaySeconds = 60;
    }

    public class BareAsyncSaver<T> where T : class
    {
      

        /// <summary>
        /// Both callbacks start as empty delegates, so save and load can invoke them without a null
        /// check.
        /// </summary>
        public Action OnSaveComplete = delegate() { };
        public Action OnLoadComplete = delegate() { };
        MonoBehaviour _mono;

        public T TheObject { get; private set; }

        public void Save(T obj)
        {
            AsyncSave(obj);
        }

        public MonoBehaviour mono {
            get {

                    return this._mono ?? (this._mono = UnityEngine.Object.FindObjectOfType<MonoBehaviour>());
                }
            }

        IEnumerator RunDelayAction( Action myAction)
        {
            int time = 0;
            while(time < BareAsyncSaver.DelaySeconds)
            {
                time ++;
                yield return new WaitForEndOfFrame();
            }

            myAction.Invoke();
        }

        void save(T obj)
        {
            JsonSerializer<T> serial = new JsonSerializer<T>();
            PlayerPrefs.SetString(Pref, serial.Serialize(obj));
            PlayerPrefs.Save();
            OnSaveComplete();
        }

        public T Load()
        {
            return this.TheObject;
        }

        public T QuickLoad()
        {
           load();
            return this.TheObject;
        }

        void load()
        {
            if (typeof(T) == typeof(string))
            {
                TheObject = (PlayerPrefs.GetString(Pref) ?? string.Empty) as T;
            }

             JsonSerializer<T> serial = new JsonSerializer<T>();
            TheObject = serial.Deserialize(PlayerPrefs.GetString(Pref));

            

            OnLoadComplete();
        }

        public void AsyncSave(T obj)
        {
            // obj is a class instance that is serialized only when the wait ends, so any change
            // made to it in the meantime is what gets saved.
            mono.StartCoroutine(RunDelayAction(() => { save(obj); }));
        }

        public void AsyncLoad()
        {

            mono.StartCoroutine(RunDelayAction(() => {
            load(); }));

            
        }

  

        public string Pref { get; set; }

    }
}
