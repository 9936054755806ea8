/*
 * Sets the game-save editor preference name whenever the component is enabled, including in edit
 * mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ChangeSavingEditorPref : MonoBehaviour {
    public string EditorPrefName;

    private void OnEnable() {
        GameSavePrefResolver.EditorSavePref = EditorPrefName;
    }
}
