/*
 * Shows an interaction button while this trigger overlaps an object tagged test, hall, seed,
 * watermachine or chemical, and hides that button on exit. Each button handler turns one part on
 * and two off, deactivates this object, and calls colll on colliderToggle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class attach : MonoBehaviour
{
    public GameObject trally;
    public GameObject harvestor;

    /// <summary>
    /// Parts are grouped by digit: handler n turns partn on and turns partnn and partnnn off (1
    /// hartub12, 2 trally12, 3 hall12, 4 seed12, 5 watermachine12, 6 chemical12).
    /// </summary>
    public GameObject part1, part2, part3, part4, part5,part6, part11, part22, part33, part44, part55,part66,part111, part222, part333, part444, part555,part666,  testButton,hallButton,seedButton,watermachineButton,chemicalButton;
    public boxcollider colliderToggle;

    // Start is called before the first frame update
    void Start()
    {
        
    }

 

     void OnTriggerExit(Collider other)
    {
        
           
        if(other.gameObject.tag == "test")
        {
           testButton.SetActive(false);
        }
        if(other.gameObject.tag == "hall")
        {
           hallButton.SetActive(false);
        }
        // Unlike in OnTriggerEnter, the test and hall checks sit outside this else-if chain; since
        // a collider has one tag, at most one branch still runs.
        if (other.gameObject.tag == "seed")
        {
            seedButton.SetActive(false);
        }
        else if (other.gameObject.tag == "watermachine")
        {
            watermachineButton.SetActive(false);
            Debug.Log("trigger");
        }
        else if (other.gameObject.tag == "chemical")
        {
            chemicalButton.SetActive(false);
            Debug.Log("trigger");
        }

    }

    public void hartub12()
    {
        part11.SetActive(false);
        part111.SetActive(false);
        part1.SetActive(true);
        testButton.SetActive(false);
        gameObject.SetActive(false);
        // colll fetches the BoxColliders again and makes the second one solid (isTrigger false),
        // undoing what boxcollider.Start set.
        colliderToggle.colll();

    }

    public void trally12()
    {
       // trally12 hides no button, and neither trigger method has a branch for a trally tag.
       part22.SetActive(false);
        part222.SetActive(false);
        part2.SetActive(true);
        gameObject.SetActive(false);
        colliderToggle.colll();
    }

    public void hall12()
    {
        part33.SetActive(false);
        part333.SetActive(false);
        part3.SetActive(true);
        hallButton.SetActive(false);
        gameObject.SetActive(false);
        colliderToggle.colll();
    }

    public void seed12()
    {
        part44.SetActive(false);
        part444.SetActive(false);
        part4.SetActive(true);
        seedButton.SetActive(false);
        gameObject.SetActive(false);
        colliderToggle.colll();
    }

    public void watermachine12()
    {
        part55.SetActive(false);
        part555.SetActive(false);
        part5.SetActive(true);
        watermachineButton.SetActive(false);
        gameObject.SetActive(false);
        colliderToggle.colll();
    }

    public void chemical12()
    {
        part66.SetActive(false);
        part666.SetActive(false);
        part6.SetActive(true);
        chemicalButton.SetActive(false);
        gameObject.SetActive(false);
        colliderToggle.colll();
    }

    /// <summary>
    /// The else-if chain means each enter shows at most one button; any other tag only logs.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("trriger");
        if (other.gameObject.tag == "test")
        {
            testButton.SetActive(true);
            Debug.Log("triger");
        }
        
        else if (other.gameObject.tag == "hall")
        {
            hallButton.SetActive(true);
        }
        else if (other.gameObject.tag == "seed")
        {
            seedButton.SetActive(true);
            Debug.Log("trigger");
        }
        else if (other.gameObject.tag == "watermachine")
        {
            watermachineButton.SetActive(true);
            Debug.Log("trigger");
        }
        else if (other.gameObject.tag == "chemical")
        {
            chemicalButton.SetActive(true);
            Debug.Log("trigger");
        }
    }





    // Update is called once per frame
    void Update()
    {
        
    }
}
