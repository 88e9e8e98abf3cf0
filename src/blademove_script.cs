using UnityEngine;

/// <summary>
/// The blade animates only while the Animator is enabled. The blade flag mirrors that state so
/// other scripts can read it.
/// </summary>
public class blademove_script : MonoBehaviour
{
    public bool blade;

    // Start is called before the first frame update
    void Start()
    {
        // Disabled at start so the blade stays still until bladeover is called.
        gameObject.GetComponent<Animator>().enabled = false;
        blade = false;
    }

    public void bladeover()
    {
        gameObject.GetComponent<Animator>().enabled = true;
        blade = true;
    }

    public void bladestop()
    {
        gameObject.GetComponent<Animator>().enabled = false;
        blade = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
