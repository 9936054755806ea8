/*
 * A MonoBehaviour whose Start and Update hooks run no statements.
 */
using UnityEngine;

public class lsAntoineSigna : MonoBehaviour {
    void Start() {

    }

    void Update() {

    }
}
