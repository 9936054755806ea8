/*
 * Stores an animator state path and its Animator.StringToHash value for matching against the
 * current state.
 */
using System;
using UnityEngine;


	[Serializable]
	public class SFXAnimatorState {
		
		public string FullPath;
		
		public int NameHash;
        
		public SFXAnimatorState(string fullPath) {
			
            // Slashes become dots before hashing, so "Base/Run" is hashed as "Base.Run".
            FullPath = fullPath.Replace('/', '.');
            NameHash = Animator.StringToHash(FullPath);
        }
	}
