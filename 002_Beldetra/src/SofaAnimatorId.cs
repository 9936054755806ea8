/*
 * Marks the sofa's animator and adds nothing beyond AnimatorId.
 */
using UnityEngine;

public class SofaAnimatorId : AnimatorId
{
}
