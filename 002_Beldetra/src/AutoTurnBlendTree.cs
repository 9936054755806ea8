/*
 * Turns the player toward a destination as a coroutine that follows the animator's turn blend tree
 * state. It first sets up the animator parameters: automatic turn updates are disabled, rotate
 * angle is zeroed, and the turn angle is set to the player's angle relative to the destination. It
 * then sets ShouldTurn_ on every frame until the animator's current state is the blend tree. While
 * the animator stays in that state, each frame it passes the animator's normalized time to an
 * ActorTurnPositioner and lets it move the transform toward the destination. The positioner is
 * stopped once the state is left.
 */
using System.Collections;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class AutoTurnBlendTree
{
    private readonly IEnglishAnimatorParams _aniParams;
    private readonly PlayerTransformObject _playerTransformObject;
    private readonly Transform _destination;
    private readonly PlayerMoveAnimatorParamSetter _paramSetter;
    private ActorTurnPositioner _turner;
    private EnglishAnimatorSignals _animatorSignals;
    private Animator _animator;
    public AutoTurnBlendTree(PlayerMove playerMove)
    {
        _aniParams = playerMove.aniParams;
        _playerTransformObject = playerMove.ThePlayerTransformObject;
        _destination = playerMove.GetDestination();
        _paramSetter = playerMove.TheAnimatorParamSetter;
        _animatorSignals = playerMove.TheAnimatorSignals;
        _animator = playerMove.TheAnimatorMachine.TheAnimatorReader.TheAnimator;
        _turner = new ActorTurnPositioner(_playerTransformObject.TheTransform);
    }

    public IEnumerator Run()
    {
        // Prep turns applyRootMotion on, and the statement after it turns it off again, so the
        // turn itself runs with root motion off.
        prepAnimatorParamsForTurn();

        //#force ApplyRootMotion off for setting maincharacter pos and rotation
        _aniParams.TheAnimator.applyRootMotion = false;

        // Waits by comparing state hashes each frame; if the animator never enters the blend tree,
        // this loop never ends and the positioner never starts.
        while (!isInTurningTree())
        {
            _aniParams.ShouldTurn_ = true;

            yield return null;
        }

        // Uses the angle, in degrees, that was computed from the transform and destination before
        // the wait began.
        _turner.StartTurnPositioning(_aniParams.TurnAngle);

        while (isInTurningTree())
        {
            // ShouldTurn_ is set on every frame before the tree is entered and cleared on every
            // frame spent inside it.
            _aniParams.ShouldTurn_ = false;
            _turner.SetNormalizedTime(_animator.GetNowNT());

            _turner.LateUpdate(_destination);

            yield return null;
        }

        _turner.Stop();
    }

    private void prepAnimatorParamsForTurn()
    {
        _paramSetter.ShouldAutoUpdateTurn = false;

        _aniParams.TurnOnSpot = false;

        _aniParams.TheAnimator.applyRootMotion = true;


        _aniParams.RotateAngle = 0;

        _aniParams.TurnAngle = _playerTransformObject.TheTransform.GetRotationalAngleRelativeTo(_destination).degrees;
        //#force to correct rotation at the end of the turn,because the forced tween will set up the characters position and rotate_angle for ObjectToObject Tunning
        _aniParams.ShouldTurn_ = true;
    }

    private bool isInTurningTree()
    {
        // The turn counts as running only while the base layer's current state hash equals the
        // blend tree's name hash.
        return  _animator.GetNowStateHash() == _animatorSignals.BaseLayer_TurnBlendTree.GetNameHash();
    }

}
