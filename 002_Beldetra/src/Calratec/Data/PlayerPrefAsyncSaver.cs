/*
 * Saves and loads one object under the PlayerPrefs key Pref, putting off each write or read by
 * DELAY_SECONDS on a coroutine. AsyncSave and AsyncLoad show the saving icon, record an
 * in-progress status and start RunDelayAction on a host MonoBehaviour. After the delay, the
 * private save or load runs and the icon is released. Strings are stored as raw text and other
 * types as JSON. Load only hands back TheObject, so it holds loaded data only once a delayed load
 * has run.
 */
using System;
using System.Collections;
using Calratec.Extensions;
using UnityEngine;
using EventToVictoryAudio;
using strange.extensions.implicitBind;
using strange.extensions.signal.impl;
using Debug = UnityEngine.Debug;

namespace Calratec.Data
{
    public class PlayerPrefAsyncSaver<T> : ISaver<T>, IPersistenceComponent<T> where T : class
    {
        public const float DELAY_SECONDS = 2f;
        private MonoBehaviour _mono;

        [Construct]
        public PlayerPrefAsyncSaver()
        {
            Status = new PersistenceStatus();
            OnOperationComplete = new Signal();
            OnCreateNew = new Signal();
        }

        public T TheObject { get; set; }
        public Signal OnOperationComplete { get; set; }
        public Signal OnCreateNew { get; set; }
        /// <summary>
        /// Even the plain Save goes through the delayed path, so the value is not yet in
        /// PlayerPrefs when this returns.
        /// </summary>
        public void Save(T obj)
        {
            AsyncSave(obj);
        }

        /// <summary>
        /// The coroutine host, found once in the scene and cached; AsyncSave and AsyncLoad need an
        /// AudioModuleBootstrap to exist.
        /// </summary>
        public MonoBehaviour mono
        {
            get
            {
                return _mono ?? (_mono = GameObject.FindObjectOfType<AudioModuleBootstrap>());
            }
        }

        IEnumerator RunDelayAction(Action myAction)
        {
            yield return new WaitForSeconds(DELAY_SECONDS);
            myAction();
            TheSavingGUI.FinisedWithSavingIcon(this);
        }

        /// <summary>
        /// Failures are only logged, and the completion status is recorded either way, so a
        /// complete status does not show that the write succeeded.
        /// </summary>
        private void save(T obj)
        {
            try
            {
                if (obj is string)
                {
                    PlayerPrefs.SetString(Pref, obj as string);
                    PlayerPrefs.Save();
                }
                else
                {
                    var jsonSerializer = new JsonSerializer<T>();
                    PlayerPrefs.SetString(Pref, jsonSerializer.Serialize(obj));
                    PlayerPrefs.Save();
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning(obj + Environment.NewLine + e);
            }
            Status.SetSave<SaverStats>(SaverStats.AsyncronousSaveComplete);
        }

        /// <summary>
        /// Returns the cached object without reading PlayerPrefs; it stays null until the delayed
        /// load from AsyncLoad has finished.
        /// </summary>
        public T Load()
        {
            return TheObject;
        }

        public T QuickLoad()
        {
            return TheObject;
        }

        private void load()
        {
            var jsonSerializer = new JsonSerializer<T>();

            // Only non-string types are read through the JSON deserializer; string types keep the
            // raw text.
            if (typeof (T) == typeof (string))
                TheObject = (PlayerPrefs.GetString(Pref) ?? string.Empty) as T;
            else
                TheObject = jsonSerializer.Deserialize(PlayerPrefs.GetString(Pref));
            OnOperationComplete.Dispatch();
            Status.SetSave<SaverStats>(SaverStats.AsynchronousLoadComplete);   
        }



        public void Delete()
        {
            PlayerPrefs.DeleteKey(Pref);
        }

        public void Update()
        {
        }

        public void AsyncSave(T obj)
        {
            TheSavingGUI.RequestSavingIcon(this);
            Status.SetSave<SaverStats>(SaverStats.AsyncronousSaving);
            // The lambda holds the object reference, so the object is serialized as it stands two
            // seconds later, not as it stood at this call.
            mono.StartCoroutine(RunDelayAction(() => save(obj)));
        }

        public void AsyncLoad()
        {
            TheSavingGUI.RequestSavingIcon(this);
            Status.SetSave<SaverStats>(SaverStats.AsynchronousLoading);
            mono.StartCoroutine(RunDelayAction(() => load()));
        }

        [Inject]public SavingGUI TheSavingGUI { get; set; }

        public void ClearLogs()
        { 
        }


        public PersistenceStatus Status { get; set; }
        public string Pref { get; set; }

        public override string ToString()
        {
            return "Pref: {0}   Type: {1}".format(Pref, GetType().Name).Tag(LogTags.Saver);
        }

    }
}
