/*
 * A MonoBehaviour whose Start and Update are empty, so it has no behaviour of its own.
 */
using UnityEngine;

public class TransformSway : MonoBehaviour
{

	void Start()
	{

	}

	void Update()
	{
	}
}
