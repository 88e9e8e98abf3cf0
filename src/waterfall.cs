using UnityEngine;

/// <summary>
/// The spray that chemical.btnwater shows. count is the number of water particles that have hit
/// something; cuter shows it.
/// </summary>
public class waterfall : MonoBehaviour
{
    public int count;

    void OnParticleCollision(GameObject other)
    {
        count++;
    }
}
