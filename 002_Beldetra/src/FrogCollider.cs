/*
 * Moves a frog's root object between the claw and the scene. Catching removes its rigidbody and
 * parents it under the given body. Dropping restores the parent recorded at Awake and rebuilds
 * physics from rest.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Calratec.Scripts;

public class FrogCollider : BGView
{
    public Transform rootObject;
    public Animator  animator;

    private Transform originalParent;

    List<Rigidbody> _allRigidbodies = new List<Rigidbody>();

    protected override void OnAwake()
    {
        base.OnAwake ();
        originalParent = rootObject.parent;
    }

    public void CatchAndReparent(Rigidbody parentTo, Vector3 anchor)
    {
        // The root follows the claw's transform without its own rigidbody; Drop adds a fresh one
        // with mass 0.4.
        Destroy(rootObject.GetComponent<Rigidbody>());
        rootObject.transform.SetParent(parentTo.transform);
        animator.applyRootMotion = false;
    }

    public void Drop()
    {
        StartCoroutine(DropCoroutine());
    }

    /// <summary>
    /// Every rigidbody, including the newly added root one, is held kinematic at zero velocity for
    /// 0.05 seconds, then released at zero velocity, so the fall starts from rest.
    /// </summary>
    IEnumerator DropCoroutine()
    {
        rootObject.transform.SetParent(originalParent);
        Rigidbody RB = rootObject.gameObject.AddComponent<Rigidbody>();
        RB.mass = .4f;

        _allRigidbodies.Clear();
        _allRigidbodies.Add(rootObject.GetComponent<Rigidbody>());
        _allRigidbodies.AddRange(rootObject.GetComponentsInChildren<Rigidbody>());

        foreach(Rigidbody rigidbody in _allRigidbodies)
        {
            rigidbody.isKinematic = true;  
            rigidbody.velocity = Vector3.zero;
            rigidbody.angularVelocity = Vector3.zero;
        }

        yield return new WaitForSeconds(.05f);

        foreach(Rigidbody rigidbody in _allRigidbodies)
        {
            rigidbody.isKinematic = false;  
            rigidbody.velocity = Vector3.zero;
            rigidbody.angularVelocity = Vector3.zero;
        }
    }
}
