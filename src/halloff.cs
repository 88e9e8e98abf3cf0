/*
 * Keeps hall12's blade and drag object running while a Player stays inside this trigger and hall99
 * is already true, and stops both when the Player leaves.
 */
using UnityEngine;

public class halloff : MonoBehaviour
{
    public hall12 hallController;
    public trailre trailFirst,trailSecond,trailThird,trailFourth,trailFifth;
    
    // Start is called before the first frame update
    void Start()
    {
    
    }

    private void OnTriggerExit(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            hallController.drag.SetActive(false);
            hallController.bladestop();
            
        }
    }

    /// <summary>
    /// bladestop on exit clears hall99, so re-entering does not restart the blade until bladeover
    /// is called by another caller.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if(hallController.hall99 == true)
        {
            if(other.gameObject.tag == "Player")
        {
            hallController.drag.SetActive(true);
            hallController.bladeover();
        }
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
