using UnityEngine;

public class bridgesc : MonoBehaviour
{
   /// <summary>
   /// Holds an Inspector reference. This class has no behaviour of its own.
   /// </summary>
   public bridgecontrol bridgeControl;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
