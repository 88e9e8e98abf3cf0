/*
 * Onfunc and Offfunc switch particle emission on or off for an object tagged nos, if it has a
 * ParticleSystem.
 */
using UnityEngine;

public class nosPlayScreen : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	public void Onfunc(){
		// An object tagged nos must exist when these run, because the lookup result is used
		// without a null test.
		if (GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem> ()) {
			GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem> ().enableEmission = true;
		}
	}

	public void Offfunc(){
		if (GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem> ()) {
			GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem> ().enableEmission = false;
		}
	}
}
