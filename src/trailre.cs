using UnityEngine;

/// <summary>
/// Sits on a trail object. trailVectorPosition is the object's current position, and followsc puts
/// its cube there.
/// </summary>
public class trailre : MonoBehaviour
{
    public Vector3 trailVectorPosition { get { return transform.position; } }
}
