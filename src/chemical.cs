using UnityEngine;

public class chemical : MonoBehaviour
{
    public GameObject waterfal;
    public bool water;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Shows waterfal and records that in water. This class never clears the flag.
    /// </summary>
    public void btnwater()
    {
        waterfal.SetActive(true);
        water = true;
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
