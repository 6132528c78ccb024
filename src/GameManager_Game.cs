/*
 * Starts the game scene and shows the day. Start finds the Player-tagged object, then either takes
 * a new game's slot and debug setting from PlayerPrefs or, when LoadSlot exists, has this object's
 * SaveLoad restore a save, and then toggles the debug panel. Update rewrites the first HUD child's
 * Text from day each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager_Game : MonoBehaviour
{
    //AUDIO
    [Header("AUDIO")]
    public AudioClip axeSound;
    public AudioClip buildSound;
    public AudioClip pickaxeSound;

    //GAME
    [Header("GAME")]
    public bool canVideo;
    public int day;
    public GameObject terrain;

    //MENU
    [Header("MENU")]
    public GameObject UI;
    public GameObject HUD;
    public GameObject UtilityHUD;
    public GameObject menu;
    public GameObject panels;

    //Player
    [Header("Player")]
    public GameObject player;

    //SETTINGS
    [Header("SETTINGS")]
    public int slot;
    public int debugInfo;
    public GameObject debugInfoObj;

    //TRASH
    [Header("TRASH")]
    public GameObject adButton;

    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");

        // Both checks are always evaluated. This branch runs only for a new game with no pending
        // load, and it reads debug info from the fixed Slot1 key.
        if (PlayerPrefs.HasKey("NewGameSlot") & !PlayerPrefs.HasKey("LoadSlot"))
        {
            slot = PlayerPrefs.GetInt("NewGameSlot");
            debugInfo = PlayerPrefs.GetInt("Slot1.DebugInfo");
        }
        if (PlayerPrefs.HasKey("LoadSlot"))
        {
            GetComponent<SaveLoad>().Loading();
        }

        if (debugInfo == 1)
        {
            debugInfoObj.SetActive(true);
        }
        else if(debugInfo == 0)
        {
            debugInfoObj.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Pads single digits, so day 7 shows Day 07 and day 12 shows Day 12.
        if(day < 10)
        {
            HUD.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Day " + "0" + day;
        }
        else if (day >= 10)
        {
            HUD.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Day " + day;
        }
    }
}
