/*
 * Holds an arrow reference set in the Inspector; Start and Update do nothing.
 */
using UnityEngine;

public class arrowscrpt : MonoBehaviour {

	public GameObject arrow;

	void Start () {
	
	}


	void Update () {
	
	}
}
