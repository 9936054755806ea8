/*
 * Loads a level, either by a Levels value or by LoadingOptions, and then handles activation
 * through ConfirmActivation and ActivateLevel. LoadInProgress and LoadingComplete are polled for
 * progress, and separate calls set the transition colour and the screens.
 */
using strange.extensions.mediation.impl;
using Beldetra.Loader;
using UnityEngine;

namespace Calratec
{
    public interface ISceneLoader
    {
        void Load(Levels newSceneName);
        void Load(LoadingOptions options);
        void SetTransitionColor(Color color);
        void ConfirmActivation();
        void ActivateLevel();
        void ShowBlackScreen();
        void HideLoadingScreen();
        bool LoadInProgress();
        bool LoadingComplete();
    }
}
