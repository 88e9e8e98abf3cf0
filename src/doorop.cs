using UnityEngine;

public class doorop : MonoBehaviour
{
    public GameObject doorbtn;
    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<Animator>().enabled = false;
    }

    /// <summary>
    /// Enabling the Animator plays the door. The button is hidden so the door can't be opened
    /// twice, and the collider is turned off.
    /// </summary>
    public void OpenDoor()
    {
        gameObject.GetComponent<Animator>().enabled = true;
        doorbtn.SetActive(false);
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
