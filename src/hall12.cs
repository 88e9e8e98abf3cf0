using UnityEngine;

public class hall12 : MonoBehaviour
{
    public bool hall99;
    public GameObject btn,drag;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<Animator>().enabled = false;
        hall99 = false;
    }

    /// <summary>
    /// Starts the animation, sets hall99 and shows drag.
    /// </summary>
    public void bladeover()
    {
        gameObject.GetComponent<Animator>().enabled = true;
        // halloff reads this flag to decide whether to keep the animation running.
        hall99 = true;
        drag.SetActive(true);
    }

    /// <summary>
    /// Does not hide drag. halloff hides it itself on exit.
    /// </summary>
    public void bladestop()
    {
        gameObject.GetComponent<Animator>().enabled = false;
        hall99 = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
