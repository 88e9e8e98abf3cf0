/*
 * Each frame, after other updates, turns this object to face the nearest object tagged nut,
 * ranking the candidates by squared distance.
 */
using UnityEngine;

public class NutAimer : MonoBehaviour {

	public GameObject CubeArrow;

	void Start () {
	}



	void LateUpdate () {
		if( GameObject.FindWithTag("nut") != null ) {
			GameObject[] gos;
			gos = GameObject.FindGameObjectsWithTag("nut"); 
			float distance = Mathf.Infinity; 
			Vector3 position = transform.position; 
			foreach (GameObject go in gos) { 
				Vector3 diff = go.transform.position - position; 
				float curDistance = diff.sqrMagnitude; 
				if (curDistance < distance) { 
					distance = curDistance;
					// Each closer candidate calls LookAt again, so the nearest one decides the
					// final facing.
					transform.LookAt (go.transform);
				} 
			}
		}
	}

	void Update () {




	}


}
