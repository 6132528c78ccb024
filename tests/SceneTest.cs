using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The engine's scene, PlayerPrefs and Random are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a new game in the scene that example/ builds, with PlayerPrefs in a temporary file and a
/// seeded Random, and reaches its parts as the host does.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    protected GameObject player;
    protected PlayerStats stats;
    protected PlayerInventory inventory;
    protected PlayerEquipment equipment;
    protected GameManager_Game game;

    protected SceneTest ()
    {
        File.Delete(prefs);
        PlayerPrefs.path = prefs;
        Advertisement.result = ShowResult.Finished;
        Screen.height = 1080;
        UnityEngine.Random.InitState(7);
        Start(false);
    }

    protected string Start (bool load)
    {
        string output = Host.Begin(load);
        player = GameObject.FindGameObjectWithTag("Player");
        stats = player.GetComponent<PlayerStats>();
        inventory = player.GetComponent<PlayerInventory>();
        equipment = player.GetComponent<PlayerEquipment>();
        game = GameObject.Find("GameManager").GetComponent<GameManager_Game>();
        return output;
    }

    /// <summary>
    /// Typed commands, each followed by a frame; a press that isn't clicked fails the test.
    /// </summary>
    protected string Do (params string[] commands)
    {
        string output = string.Concat(commands.Select(Host.Command));
        Assert.DoesNotContain("not clicked", output);
        return output;
    }

    protected static GameObject Named (string name)
    {
        return Engine.SceneObjects().First(o => o.name == name);
    }

    protected static int Count (string name)
    {
        return Engine.SceneObjects().Count(o => o.name == name);
    }

    protected static Text Label (string name)
    {
        return Named(name).GetComponentInChildren<Text>();
    }

    /// <summary>
    /// Calls a button's handler whether or not a touch could reach it.
    /// </summary>
    protected static void Click (string name)
    {
        Named(name).GetComponent<Button>().onClick.Invoke();
    }

    protected string Info
    {
        get { return Named("InfoMessage").activeSelf ? Label("InfoMessage").text : null; }
    }

    protected AudioSource Audio
    {
        get { return player.GetComponent<AudioSource>(); }
    }

    /// <summary>
    /// A burning campfire placed in front of the start, as building one leaves it.
    /// </summary>
    protected Campfire PlaceCampfire ()
    {
        GameObject prefab = player.GetComponentInChildren<CameraBuilding>().campfire;
        GameObject campfire = UnityEngine.Object.Instantiate(prefab, new Vector3(1, 20, 1), Quaternion.identity);
        campfire.transform.parent = Named("Campfires").transform;
        return campfire.GetComponent<Campfire>();
    }

    public void Dispose ()
    {
        File.Delete(prefs);
    }
}
