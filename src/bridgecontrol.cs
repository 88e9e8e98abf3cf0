/*
 * Tracks whether this object touches both colliders tagged bridge and bridge1, and lets UI buttons
 * rotate it about its up axis. Each frame, touching both shows bridgeicon and hides the two
 * dropdowns; losing either one hides the icon and shows the dropdowns again. lvl4win switches the
 * scene to its win state.
 */
using UnityEngine;
using UnityEngine.UI;

public class bridgecontrol : MonoBehaviour
{
    public GameObject buttons1,buttons2,bridgeicon;
    public bool rotatingRight,rotatingLeft, bridge, bridge1;
    public GamePoint gamePoint;
    public GameObject dropdown1, dropdown2;
    public Canvas stick;
    public GameObject armyman, lvl4extra, lvl4back;
    // Start is called before the first frame update
    void Start()
    {
        buttons1.SetActive(true);
        buttons2.SetActive(true);
    }

    /// <summary>
    /// A flag set here stays true until the matching OnTriggerExit, and Update reads both flags
    /// every frame.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
       
           
        if(other.gameObject.tag == "bridge")
        {
            bridge = true;
        }
        if(other.gameObject.tag == "bridge1")
        {
            bridge1 = true;
        }
        
    }

    public void lvl4win()
    {
        stick.enabled = true;
        armyman.SetActive(true);
        lvl4extra.SetActive(true);
        lvl4back.SetActive(false);
        bridgeicon.SetActive(false);
        buttons1.SetActive(false);
        buttons2.SetActive(false);
    }

    void OnTriggerExit(Collider other)
    {
        if(other.gameObject.tag == "bridge")
        {
            bridge = false;
            bridgeicon.SetActive(false);
        }
        if(other.gameObject.tag == "bridge1")
        {
            bridge1 = false;
            bridgeicon.SetActive(false);
        }
    }


    /// <summary>
    /// right and left set flags that keep the object turning every frame until rightfals or
    /// leftfalse clear them.
    /// </summary>
    public void right()
    {
        rotatingRight = true;
    }

    public void left()
    {
        rotatingLeft = true;
    }

    public void rightfals()
    {
        rotatingRight = false;
    }

    public void leftfalse()
    {
        rotatingLeft = false;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(bridge);
        Debug.Log(bridge1);
        if(rotatingRight)
        {
            // This turns the object at 5 degrees per second about its local up axis; with both
            // flags set, the two turns cancel out.
            transform.Rotate(Vector3.up * Time.deltaTime * 5);
        }

        if(rotatingLeft)
        {
                        transform.Rotate(Vector3.down * Time.deltaTime * 5);

        }
        
        if(bridge == true && bridge1 == true)
        {
            bridgeicon.SetActive(true);
            dropdown1.SetActive(false);
            dropdown2.SetActive(false);
        }
        
        // The two false checks are separate, so if only one flag is true, the icon is hidden and
        // the dropdowns are shown. If both are false, the same writes run twice.
        if(bridge == false)
        {
            bridgeicon.SetActive(false);
            dropdown1.SetActive(true);
            dropdown2.SetActive(true);
        }

        if(bridge1 == false)
        {
            bridgeicon.SetActive(false);
            dropdown1.SetActive(true);
            dropdown2.SetActive(true);
        }
    }
}
