/*
 * Reloads the active scene; the static score survives reloads, so it is zeroed too.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    public void ReloadGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        Points.points = 0;
    }
}
