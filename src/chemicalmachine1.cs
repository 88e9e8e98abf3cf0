using UnityEngine;

public class chemicalmachine1 : MonoBehaviour
{
    public GameObject chemical;
    public bool chemical1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Shows chemical and records that in chemical1. This class never clears the flag.
    /// </summary>
    public void btnwater()
    {
        chemical.SetActive(true);
        chemical1 = true;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
