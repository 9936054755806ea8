/*
 * Tracks frogs inside this object's trigger. Colliders tagged Frog that carry a FrogCollider are
 * added once on entry and removed on exit. GetFrog returns the earliest one still inside, or null
 * when none is.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClawMachineCollector : Id {
	private List<FrogCollider> frogs = new List<FrogCollider>();

	public FrogCollider GetFrog() {
		if(frogs.Count > 0) {
			return frogs[0];
		}

		return null;
	}

	private void OnTriggerEnter(Collider collider) {
		if(collider.tag.Equals("Frog")) {
			FrogCollider frog = collider.transform.GetComponent<FrogCollider>();
			if(frog != null && !frogs.Contains(frog)) {
				frogs.Add(frog);
			}
		}
	}

	private void OnTriggerExit(Collider collider) {
		if(collider.tag.Equals("Frog")) {
			FrogCollider frog = collider.transform.GetComponent<FrogCollider>();
			if(frog != null && frogs.Contains(frog)) {
				frogs.Remove(frog);
			}
		}
	}
}
