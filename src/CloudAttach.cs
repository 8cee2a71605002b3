/*
 * Parents the player to this cloud while inside its trigger so it rides along, and scores cloud
 * landings.
 */
using UnityEngine;

public class CloudAttach : MonoBehaviour
{
    public GameObject player;
    public bool touched = false;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            player = other.gameObject;
            player.transform.parent = transform;
            // touched is kept per cloud, so landing on this cloud again adds no further point.
            if(!touched)
            {
                Points.points++;
                touched = true;
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            player.transform.parent = null;
        }
    }
}
