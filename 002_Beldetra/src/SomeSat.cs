/*
 * Its static constructor writes one debug log line when the class is first initialized.
 */
using UnityEngine;

public static class SomeSat
{
	static SomeSat ()
	{
		Debug.Log ("HERE!!!!!");
	}
}
