using UnityEngine;
using UnityEngine.UI;
public class cuter : MonoBehaviour
{
    public waterfall waterfallSource;
    public Text abs;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       // Copies count every frame. Throws each frame if waterfallSource or abs is unassigned.
       abs.text = waterfallSource.count.ToString();
    }
}
