/*
 * At startup on Android, waits for external storage and starts fetching the main expansion file
 * when it is missing. It then tells the title screen that loading is complete and hides this
 * object's canvas group fader. Off Android it finishes after a half-second delay.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace Calratec.BELDETRA {
    public class InitAndroidOBB : MonoBehaviour {
        public InitialiseTitleScreen Logos;

        Calratec.InputManager.GUI.CanvasGroupFader _fader;
        float _progress;

        /// <summary>
        /// The coroutine's first step is a half-second wait, so _fader is assigned below before
        /// Finish can use it.
        /// </summary>
        public void Start() {
            UpdateProgress();
            StartCoroutine(LoadOBB());
            _fader = GetComponent<Calratec.InputManager.GUI.CanvasGroupFader>();
        }

        public void ShowError(string error) {
            Debug.LogError(error);
        }

        private void UpdateProgress() {

        }

        void Finish() {
            _progress = 1;
            UpdateProgress();
            Logos.OBBLoadingComplete();
            _fader.Visible = false;
        }

        IEnumerator WaitForDownloadAndStartGame(WWW download) {
            yield return download;
            Finish();
        }

        IEnumerator LoadOBB() {
            yield return new WaitForSeconds(0.5f);
            if (!GooglePlayDownloader.RunningOnAndroid()) {
                Debug.Log("Not On Android");
                Finish();
                yield break;
            }

            string expPath = GooglePlayDownloader.GetExpansionFilePath();
            if (expPath == null) {
                ShowError("External storage is not available!");
                // Polls every half second until storage is available; the error is logged once,
                // before the loop.
                while (expPath == null) {
                    expPath = GooglePlayDownloader.GetExpansionFilePath();
                    yield return new WaitForSeconds(0.5f);
                }
            }

            string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);

            // A missing main file starts the fetch, but Finish still runs at once without waiting
            // for it.
            if (mainPath == null) {
                GooglePlayDownloader.FetchOBB();
            }
            Finish();
        }
    }
}
