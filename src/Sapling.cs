/*
 * Tracks one sapling that can be picked for twigs and then regrows on a timer. Collecting pays out
 * and hides the first child, Update counts the timer up while harvested and shows the child again,
 * and Digging removes the sapling entirely.
 */
using UnityEngine;

public class Sapling : MonoBehaviour {

    public bool harvested = false;

    public GameObject sapling;
    private GameObject player;

	// Use this for initialization
	void Start () {
        sapling = this.gameObject;
        sapling.GetComponent<Rigidbody>().isKinematic = true;
        player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
        if (harvested)
        {
            // The timer advances at 0.9 of frame time, so regrowth takes 1800 / 0.9 = 2000 seconds
            // of game time.
            if (timerSapling >= 1800f)
            {
                timerSapling = 0;
                harvested = false;
                sapling.transform.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                timerSapling += (Time.deltaTime * 0.9f);
            }
        }
	}

    public void Collecting ()
    {
        // Picking an already harvested sapling gives nothing, so repeated calls during regrowth
        // are ignored.
        if (harvested == false)
        {
            // skill5 raises the twigs from 1 to 2; the experience stays at 2 either way.
            if (player.GetComponent<PlayerStats>().skill5)
            {
                player.GetComponent<PlayerInventory>().twigs += 2;
                player.GetComponent<PlayerStats>().exp += 2;
                player.GetComponent<PlayerInfo>().text = "TWIGS x2 (+2 XP)";
                player.GetComponent<PlayerInfo>().show = true;
            }
            else
            {
                player.GetComponent<PlayerInventory>().twigs += 1;
                player.GetComponent<PlayerStats>().exp += 2;
                player.GetComponent<PlayerInfo>().text = "TWIGS x1 (+2 XP)";
                player.GetComponent<PlayerInfo>().show = true;
            }

            harvested = true;
            sapling.transform.GetChild(0).gameObject.SetActive(false);
            timerSapling = 0;
        }
    }

    public void Digging()
    {
        // Digging pays 2 twigs for an unharvested sapling and 1 for a harvested one.
        if (harvested == true)
        {
            Destroy(sapling);
            player.GetComponent<PlayerInventory>().twigs += 1;
        }
        else if (harvested == false)
        {
            Destroy(sapling);
            player.GetComponent<PlayerInventory>().twigs += 2;
        }
    }
    
    /// <summary>
    /// Reset to 0 on each harvest and again when regrowth completes.
    /// </summary>
    [HideInInspector]
    public float timerSapling = 0;
}
