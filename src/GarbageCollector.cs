/*
 * Destroys whatever enters its trigger and spawns one replacement cloud per destroyed object.
 */
using UnityEngine;

public class GarbageCollector : MonoBehaviour
{
    public CloudSpawner cloudSpawner;

    private void OnTriggerEnter(Collider other)
    {
        Destroy(other.gameObject);
        cloudSpawner.SpawnCloud();
    }
}
