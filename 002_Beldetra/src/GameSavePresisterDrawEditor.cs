/*
 * A MonoBehaviour holding one FileSave, created with the component.
 */
using UnityEngine;

public class GameSavePresisterDrawEditor : MonoBehaviour {
	public FileSave TheFile = new FileSave();
}
