/*
 * Gives engine Input values a ToUnity extension that delegates to UnityInput.CreateInstance.
 */
using UnityEngine;

namespace UnityWrappers {
    public static class UnityInputExtension {
        public static IUnityInput ToUnity (this UnityEngine.Input theInput){
            return (UnityInput.CreateInstance(theInput));
        }
    }
}
