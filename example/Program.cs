// Plays Unity's part: scene, frames, input and the contacts of its physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Static so Play and the tests can read them; Build reassigns these and both UI fields each
    /// time it runs.
    /// </summary>
    public static GameObject player, panel, collector;
    private static Image chargeBar;
    private static Text pointText;

    public static void Main()
    {
        Start();
        for (string line; (line = System.Console.ReadLine()) != null;)
        {
            System.Console.WriteLine(Play(line));
        }
    }

    public static void Start()
    {
        // LoadScene clears GameObject.all, runs this hook, then sends Start to every built object,
        // so Build only creates and wires objects.
        SceneManager.build = Build;
        SceneManager.LoadScene(0);
    }

    private static void Build()
    {
        var cloudPrefab = new GameObject();
        cloudPrefab.AddComponent<CloudAttach>();
        cloudPrefab.AddComponent<Collider>();
        // Dropping the prefab from GameObject.all keeps it out of the Update and Start passes and
        // out of Clouds(), while the spawner still holds it.
        GameObject.Destroy(cloudPrefab);
        var spawner = new GameObject().AddComponent<CloudSpawner>();
        typeof(CloudSpawner).GetField("cloudPrefab", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(spawner, cloudPrefab);
        collector = new GameObject();
        collector.AddComponent<GarbageCollector>().cloudSpawner = spawner;
        collector.AddComponent<Collider>();
        player = new GameObject { tag = "Player" };
        player.AddComponent<Collider>();
        var movement = player.AddComponent<PlayerMovement>();
        movement.playerRigidBody = player.AddComponent<Rigidbody>();
        movement.chargeBar = chargeBar = new GameObject().AddComponent<Image>();
        movement.gameOverPanel = panel = new GameObject();
        panel.AddComponent<GameOver>();
        var points = player.AddComponent<Points>();
        points.pointText = pointText = new GameObject().AddComponent<Text>();
        points.gameOverPointsText = panel.AddComponent<Text>();
    }

    // A line holds space that many seconds, or clicks the panel's restart button.
    public static string Play(string line)
    {
        if (line == "restart")
        {
            panel.GetComponent<GameOver>().ReloadGame();
        }
        else
        {
            // Space is held for the given seconds: 1.5 / (1/64) gives 96 frames; 0.1 gives 6.4,
            // cut to 6.
            for (int i = 0; i < (int)(float.Parse(line) / Time.deltaTime); i++)
            {
                Frame("space");
            }
            // This is the release frame: before still holds space and held is empty, so
            // GetKeyUp("space") is true here.
            Frame();
            Jump();
        }
        // One more Update pass after the jump or reload, before the summary is read.
        Frame();
        var clouds = string.Join(" ", Clouds().Select(c => c.transform.position.z));
        var shown = panel.activeSelf ? ", " + panel.GetComponent<Text>().text : "";
        return $"bar {chargeBar.fillAmount}, points {pointText.text}, clouds {clouds}{shown}";
    }

    private static void Frame(params string[] keys)
    {
        Input.before = Input.held;
        Input.held = keys;
        // Iterating a copy lets an Update create or destroy objects without breaking the pass.
        GameObject.all.ToList().ForEach(o => o.SendMessage("Update"));
    }

    private static List<GameObject> Clouds()
    {
        return GameObject.all.FindAll(o => o.GetComponent<CloudAttach>() != null);
    }

    // The force acts over one 0.02 s step on 1 kg; the body comes down 2 vy vz / g further on.
    private static void Jump()
    {
        var body = player.GetComponent<Rigidbody>();
        // Velocity is force × 0.02 / 1 kg; a force of (0, 200, 200) would give vy = vz = 4.
        float vy = body.force.y * 0.02f, vz = body.force.z * 0.02f;
        body.force = Vector3.zero;
        if (body.isKinematic || vy == 0)
        {
            return;
        }
        var at = player.transform;
        // This is the range of a launch that lands at its own height: with vy = vz = 4, 2 × 4 × 4
        // / 9.81 ≈ 3.26 further on.
        float z = at.position.z + 2 * vy * vz / 9.81f;
        if (at.parent != null)
        {
            Touch("OnTriggerExit", player, at.parent.gameObject);
        }
        // The first cloud, in creation order, within 1 unit of the landing z catches the player.
        var cloud = Clouds().Find(c => System.Math.Abs(c.transform.position.z - z) <= 1);
        // Landing on a cloud snaps the player to its position; a miss puts the player at y −3 at
        // the landing z, and no trigger is sent.
        at.position = cloud?.transform.position ?? new Vector3(0f, -3f, z);
        if (cloud != null)
        {
            Touch("OnTriggerEnter", player, cloud);
            // The collector follows: each cloud behind this one enters it.
            Clouds().TakeWhile(c => c != cloud).ToList().ForEach(c => Touch("OnTriggerEnter", collector, c));
        }
    }

    // Each of the two gets the other's Collider.
    private static void Touch(string message, GameObject a, GameObject b)
    {
        a.SendMessage(message, b.GetComponent<Collider>());
        b.SendMessage(message, a.GetComponent<Collider>());
    }
}
