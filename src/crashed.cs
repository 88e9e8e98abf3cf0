using UnityEngine;

public class crashed : MonoBehaviour {

	public crashed(){
	}

	void Start () {
	
	}

	void Update () {
	
	}

	/// <summary>
	/// Reacts only to colliders whose tag is exactly "Player".
	/// </summary>
	void OnCollisionEnter(Collision other) {
		if(other.gameObject.tag == "Player") {
		}
	}
}
