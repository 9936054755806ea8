/*
 * Plays the mower's animations and applies their root motion by hand. SetMo fires the Mo trigger.
 * ReplaceLawnmowerWithMessyBlades jumps to MoIdle, swaps the blade objects and resets the pose on
 * the next animator move.
 */
using UnityEngine;

public class Lawnmower : MonoBehaviour
{
	public Animator _animator;

    public GameObject CleanBlades;
    public GameObject MessyBlades;

    private bool _resetPosition = false;

    public void SetMo()
	{
		_animator.ResetTrigger("Mo");
		_animator.SetTrigger("Mo");
	}

    public void ReplaceLawnmowerWithMessyBlades()
    {
        _animator.Play("MoIdle");
        _resetPosition = true;

        CleanBlades.SetActive(false);
        MessyBlades.SetActive(true);
    }

    /// <summary>
    /// Because this method exists, Unity leaves root motion to it; outside a reset, the transform
    /// simply follows the animator root.
    /// </summary>
    private void OnAnimatorMove()
    {
        if(_resetPosition)
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;

            _animator.rootPosition = transform.localPosition;
            _animator.rootRotation = transform.localRotation;

            _resetPosition = false;
        }
        else
        {
            transform.position = _animator.rootPosition;
            transform.rotation = _animator.rootRotation;
        }
    }
}
