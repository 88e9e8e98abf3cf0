using UnityEngine;
using System.Collections;

/// <summary>
/// Child systems start with emission off, then all restart together on the next frame.
/// </summary>
public class CFX_ShurikenThreadFix : MonoBehaviour {
	
	private ParticleSystem[] systems;

	void OnEnable() {
		//Cache all particle systems & disable their emission
		systems = GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem ps in systems) {
			ps.enableEmission = false;
		}
		
		StartCoroutine("WaitFrame");
	}
	
	IEnumerator WaitFrame() {
		//Wait one frame
		yield return null;
		
		foreach (ParticleSystem ps in systems) {
			//Enable emission, restart
			ps.enableEmission = true;
			ps.Play();
		}
	}
}
