/*
 * Places clouds in a line along z, spawnDistance apart: three at start, then one per SpawnCloud
 * call.
 */
using UnityEngine;

public class CloudSpawner : MonoBehaviour
{
    [SerializeField]
    private GameObject cloudPrefab;
    private Vector3 direction = Vector3.zero;
    private float z = 16;
    private float spawnDistance = 4f;

    private void Start()
    {
        for (int i = 1; i < 4; i++)
        {
            Instantiate(cloudPrefab, new Vector3(0f, 0f, i * spawnDistance), Quaternion.identity);
        }
    }

    public void SpawnCloud()
    {
        // z starts at 16, right after the start clouds at 4, 8 and 12.
        Instantiate(cloudPrefab, new Vector3(0f, 0f, z), Quaternion.identity);
        z += spawnDistance;
    }
}
