/*
 * Passes Unity's Update and LateUpdate to virtual hooks, so subclasses override OnUpdate and
 * OnLateUpdate; Init is an empty hook.
 */
using UnityEngine;
using Debug = BGLogging.BGLog;
using Calratec;
using Calratec.Scripts;

public class Id : BGView {
    public virtual void Init() {
    }

    public void Update() {
        OnUpdate();
    }

    public virtual void OnUpdate() {

    }

    public void LateUpdate() {
        OnLateUpdate();
    }

    public virtual void OnLateUpdate() {

    }
}
