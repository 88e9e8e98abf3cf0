/*
 * Turns this object toward the nearest target, trying tags in a fixed order: aim, aim1, aim2, then
 * lvl11 through lvl15. Each frame only the first tag that has any object in the scene is used, and
 * the arrow is switched on. The three aim tags ease the turn along a horizontal direction. The lvl
 * tags snap with LookAt, including any vertical tilt.
 */
using UnityEngine;

public class TargetAimer : MonoBehaviour {

	/// <summary>
	/// Every branch of LateUpdate shows this; only cubeoff hides it, so with no tagged target left
	/// the arrow keeps its last state and heading.
	/// </summary>
	public GameObject CubeArrow;



	void cubeoff (){
		CubeArrow.SetActive (false);
	}



	void LateUpdate () {
	// Each candidate turns the arrow from where the frame began, so the last one, the nearest, decides.
	Quaternion start = transform.rotation;
	// FindWithTag returns null when no active object has the tag, which moves the check on to the
	// next tag; a tag that is not defined in the project makes these lookups throw.
	if( GameObject.FindWithTag("aim") != null ) {
			CubeArrow.SetActive (true);
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag("aim"); 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos) { 
			Vector3 diff = go.transform.position - position; 
			// Squared distance keeps the same ordering without a square root: a target at (3,0,4)
			// gives 25 and one at (0,0,6) gives 36, so the first wins.
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance) { 
				distance = curDistance;
				Vector3 targetDir = go.transform.position - transform.position;
				// Zeroing y keeps the arrow level, turning it only about the vertical axis even
				// when the target sits higher or lower.
				targetDir.y = 0.0f;
				Quaternion targetRotation = Quaternion.LookRotation(targetDir);
				// The Slerp fraction is deltaTime × 4, about 0.067 per frame at 60 fps, so the
				// turn eases in; Slerp clamps the fraction at 1, so a frame longer than 0.25 s
				// snaps fully.
				transform.rotation = Quaternion.Slerp(start, targetRotation, Time.deltaTime * 4.0f);
			} 
		}
	}else if (GameObject.FindWithTag ("aim1") != null) {
			CubeArrow.SetActive (true);
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag ("aim1"); 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos) { 
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance) { 
				distance = curDistance;
				Vector3 targetDir = go.transform.position - transform.position;
				targetDir.y = 0.0f;
				Quaternion targetRotation = Quaternion.LookRotation(targetDir);
				transform.rotation = Quaternion.Slerp(start, targetRotation, Time.deltaTime * 4.0f);
			} 
		}

	}else if (GameObject.FindWithTag ("aim2") != null) {
			CubeArrow.SetActive (true);
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag ("aim2"); 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos) { 
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance) { 
				distance = curDistance;
				Vector3 targetDir = go.transform.position - transform.position;
				targetDir.y = 0.0f;
				Quaternion targetRotation = Quaternion.LookRotation(targetDir);
				transform.rotation = Quaternion.Slerp(start, targetRotation, Time.deltaTime * 4.0f);
			} 
		}

	}else if (GameObject.FindWithTag ("lvl11") != null) {
			CubeArrow.SetActive (true);
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag ("lvl11"); 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos) { 
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance) { 
				distance = curDistance;
				transform.LookAt (go.transform);
			} 
		}


	}else if   (GameObject.FindWithTag ("lvl12") != null) {
			CubeArrow.SetActive (true);
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag ("lvl12"); 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos) { 
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance) { 
				distance = curDistance;
				transform.LookAt (go.transform);
			} 
		}
	} else if (GameObject.FindWithTag ("lvl13") != null) {
			CubeArrow.SetActive (true);
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag ("lvl13"); 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos) { 
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance) { 
				distance = curDistance;
				transform.LookAt (go.transform);
			} 
		}
	} else if (GameObject.FindWithTag ("lvl14") != null) {
			CubeArrow.SetActive (true);
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag ("lvl14"); 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos) { 
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance) { 
				distance = curDistance;
				transform.LookAt (go.transform);
			} 
		}
	}else if (GameObject.FindWithTag ("lvl15") != null) {
			// lvl15 is the last fallback; with none of these tags present the method changes
			// nothing.
			CubeArrow.SetActive (true);
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag ("lvl15"); 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos) { 
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance) { 
				distance = curDistance;
				transform.LookAt (go.transform);
			} 
		}
	
	}


	}
}
