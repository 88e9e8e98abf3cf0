using UnityEngine;

/// <summary>
/// Needs at least two BoxColliders on this object. Index 1 follows component order, and with fewer
/// than two, indexing throws.
/// </summary>
public class boxcollider : MonoBehaviour
{
     BoxCollider[] colliders;
    // Start is called before the first frame update
    void Start()
    {
        colliders = gameObject.GetComponents<BoxCollider>();
        colliders[1].isTrigger = true;
    }

    public void colll()
    {
        // Fetched again so this works even if it is called before Start has run.
        colliders = gameObject.GetComponents<BoxCollider>();
        colliders[1].isTrigger = false;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
