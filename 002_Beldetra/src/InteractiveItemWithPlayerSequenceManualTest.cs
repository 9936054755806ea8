/*
 * Declares an empty MonoBehaviour with no fields or behaviour of its own.
 */
using Beldetra.Common;
using UnityEngine;

public class InteractiveItemWithPlayerSequenceManualTest : MonoBehaviour
{

}
