/*
 * Reads and writes one object under the PlayerPrefs key Pref at once, on the calling thread.
 * Strings are stored as raw text and other types as JSON, and each step records a save or load
 * status in Status. AsyncLoad is a synchronous Load followed by OnOperationComplete.
 */
using System;
using Calratec.Extensions;
using UnityEngine;
using strange.extensions.implicitBind;
using strange.extensions.signal.impl;
using Debug = UnityEngine.Debug;

namespace Calratec.Data
{
    public class PlayerPrefSaver<T> : ISaver<T>, IPersistenceComponent<T> where T : class
    {
        [Construct]
        public PlayerPrefSaver()
        {
            Status = new PersistenceStatus();
            OnOperationComplete = new Signal();
            OnCreateNew = new Signal();
        }

        /// <summary>
        /// Sets the key up front; the injected parameterless constructor leaves Pref null until it
        /// is assigned.
        /// </summary>
        public PlayerPrefSaver(string playerPref)
        {
            Pref = playerPref;
            Status = new PersistenceStatus();
            OnOperationComplete = new Signal();
            OnCreateNew = new Signal();
        }

        public T TheObject { get; set; }
        public Signal OnOperationComplete { get; set; }
        public Signal OnCreateNew { get; set; }
        /// <summary>
        /// The complete status is set only after a successful write; on an exception the error is
        /// logged and Status stays at SynchronousSaving.
        /// </summary>
        public void Save(T obj)
        {
            Status.SetSave<SaverStats>(SaverStats.SynchronousSaving);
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
                Status.SetSave<SaverStats>(SaverStats.SynchronousSaveComplete);
            }
            catch (Exception e)
            {
                Debug.LogWarning(obj + Environment.NewLine + e);
            }
        }

        [Inject]
        public SavingGUI TheSavingGui { get; set; }

        public T Load()
        {
            Status.SetLoad<SaverStats>(SaverStats.SynchronousLoading);
            // For string types the raw text is returned early, so TheObject is not updated and no
            // load-complete status is recorded.
            if (typeof (T) == typeof (string))
                return (PlayerPrefs.GetString(Pref) ?? string.Empty) as T;
            var jsonSerializer = new JsonSerializer<T>();

            TheObject = jsonSerializer.Deserialize(PlayerPrefs.GetString(Pref));
            Status.SetLoad<SaverStats>(SaverStats.SynchronousLoadComplete);
            return TheObject;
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
            Status.SetSave<SaverStats>(SaverStats.AsyncronousSaving);
        }

        public void AsyncLoad()
        {
            Status.SetSave<SaverStats>(SaverStats.AsynchronousLoading);
            // Listeners on OnOperationComplete run before this method returns, since the load has
            // already finished.
            TheObject = Load();
            OnOperationComplete.Dispatch();
        }

        public void ClearLogs()
        {
        }


        public PersistenceStatus Status { get; set; }
        public string Pref { get; set; }
    }
}
