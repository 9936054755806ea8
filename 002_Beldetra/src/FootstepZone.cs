/*
 * Holds a zone's footstep clips and returns a random one on each call, or null if there are none.
 */
using UnityEngine;
using System.Linq;

public class FootstepZone: Id
{
	public AudioClip[] Clip;
	
	int next;
	public AudioClip GetNextClip()
	{
		if(Clip.Any())
		{
			// The integer Random.Range excludes its upper bound, so the index stays between 0 and
			// Count minus 1.
			next = Random.Range(0, Clip.Count());
			return Clip[next];
		}
		return null;
	}
}
