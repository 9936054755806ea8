/*
 * Draws a small pause menu with Restart, Restart and Skip Intro, and Cancel buttons using Unity's
 * immediate-mode GUI. Update opens it when GetKeyUp reports the pause input and broadcasts OnPause
 * to this object and its children. OnGUI draws the menu while showing is true, and Cancel hides it
 * again.
 */
using Beldetra.Common;
using UnityEngine;
using strange.extensions.mediation.impl;
using Calratec;
using Beldetra.Loader;
using Beldetra.Story;
using Calratec.Data;
using Beldetra.Refactored;


namespace Beldetra.Demo
{
	public class DemoRestarter : View
	{

        private bool showing = false;


        const float width = 200;
        const float height = 100;


        private void Update()
        {
            if (!showing && GetKeyUp(Inputs.PAUSE_BUTTON))
            {
                // DontRequireReceiver keeps Unity from logging an error when no component handles
                // OnPause.
                BroadcastMessage("OnPause", SendMessageOptions.DontRequireReceiver);
                showing = true;
            }
        }

        private void OnGUI()
        {
            if (showing)
            {
                // The area's x is half the screen width minus height. On a 1920x1080 screen it is
                // a 200x100 box at (860, 490).
                GUILayout.BeginArea(new Rect(Screen.width / 2 - height, Screen.height / 2 - 50, width, height));
                if (GUILayout.Button("Restart"))
                {
                    Restart();
                }

                if (GUILayout.Button("Restart and Skip Intro"))
                {
                    RestartNoIntro();
                }

                if (GUILayout.Button("Cancel"))
                {
                    Cancel();
                }
                GUILayout.EndArea();

            }
        }

        private bool GetKeyUp(Inputs beldetraInput)
        {
            // Returns false for every input, so the branch in Update that opens the menu is not
            // taken.
            return false;
        }

        public void RestartNoIntro()
        {
 
        }

        public void Restart()
        {


        }

        public void Cancel()
        {
            showing = false;
        }

    }

}
