/*
 * Delete removes whatever is stored under the given PlayerPrefs key, using a PlayerPrefSaver
 * created for that key.
 */
using Calratec.Data;
using NodeCanvas.DependencyGraph;
using UnityEngine;

namespace Beldetra.Story {
	[System.Serializable]
	public class StoryPersistance {

		public void Save(IDependencyGraph theObject, string playerPref){
		}

		public void Load(IDependencyGraph theObject, string playerPref){
		} 

		public void Delete(string playerPref){
			new PlayerPrefSaver<object>(playerPref).Delete();
		}
	}
}
