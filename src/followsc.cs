using UnityEngine;

public class followsc : MonoBehaviour
{
    public Transform cube;
    public trailre trail;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Snaps cube to the trail position every frame with no smoothing.
        cube.position = trail.trailVectorPosition;
    }
}
