/*
 * Switches RCC steering between the steering wheel, on-screen buttons and tilt. UseTiltSteering
 * and buttons set a mode directly, while sterring cycles through all three.
 */
using UnityEngine;
using UnityEngine.UI;

public class controls12 : MonoBehaviour
{
    public Button btn;
   
    int count = 1;
   
    // Start is called before the first frame update
    void Start()
    {
        count = 1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Every mode writes both flags, so the previous mode is always cleared.
    /// </summary>
    public void UseTiltSteering()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = true;
         RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }

    public void buttons()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = false;
         RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }

    

   public void sterring()
   {
       
    
    // count runs 1, 2, 3 and back round: call 1 picks the steering wheel, call 2 buttons and call
    // 3 tilt. Call 3 resets count to 0 so the increment makes it 1 again.
    if(count == 1)
    {
        
        RCC_Settings.Instance.useSteeringWheelForSteering = true;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
    }
    else if(count == 2)
    {
        
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }
    if(count == 3 )
    {
       
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        count = 0;
    }
    count++;
   }
}
