/*
 * Boost shows BoostShow, sets the Rigidbody's velocity to 50 along its forward axis, and HideBoost
 * hides BoostShow five seconds later.
 */
using UnityEngine;

public class management : MonoBehaviour {



	public GameObject BoostShow;

	public void  Boost () {
		BoostShow.SetActive (true);
		gameObject.GetComponent<Rigidbody> ().velocity = transform.forward * 50f;
		Invoke ("HideBoost", 5f);
	}
	void HideBoost () {
		BoostShow.SetActive (false);
	}
}
