/*
 * Tests collisions for the Player tag, but the matching branch has no statements.
 */
using UnityEngine;

public class crashed : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void OnCollisionEnter(Collision other) {
		if(other.gameObject.tag == "Player") {
		}
	}
}
