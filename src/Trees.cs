/*
 * A choppable tree whose hit points are lowered from outside. Once they reach zero, it removes
 * itself and gives the player random resources and 5 experience.
 */
using UnityEngine;

public class Trees : MonoBehaviour {


    public GameObject tree;

    /// <summary>
    /// Default HP is 5; Update reacts to any value at or below 0.
    /// </summary>
    public int treeHP = 5;

    private GameObject player;

	// Use this for initialization
	void Start () {
        tree = this.gameObject;
        tree.GetComponent<Rigidbody>().isKinematic = true;
        player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
        // Checked every frame. Destroy takes effect at the end of the frame, so the rest of
        // TreeDestroy still runs after the Destroy call.
        if (treeHP <= 0)
        {
            tree.GetComponent<Rigidbody>().isKinematic = false;
            TreeDestroy();
        }
	}

    private void TreeDestroy ()
    {
        Destroy(tree);
        // Random.Range with ints excludes the maximum, so leaves are 1–3, logs 1–2 and twigs 1–2.
        // Saplings roll from -5 to 1, so one is given only on a roll of 1, one chance in seven.
        int leaves = Random.Range(1, 4);
        int log = Random.Range(1, 3);
        int sapling = Random.Range(-5, 2);
        int twigs = Random.Range(1, 3);

        // skill5 adds one each to leaves, logs and twigs but not to saplings; the message shows
        // what is given, bonus included.
        if (player.GetComponent<PlayerStats>().skill5)
        {
            leaves += 1;
            log += 1;
            twigs += 1;
            player.GetComponent<PlayerInventory>().leaves += leaves;
            player.GetComponent<PlayerInventory>().log += log;
            player.GetComponent<PlayerInventory>().twigs += twigs;
            // Negative sapling rolls are skipped rather than subtracted from the inventory.
            if (sapling > 0)
            {
                player.GetComponent<PlayerInventory>().sapling += sapling;
            }
        }
        else
        {
            player.GetComponent<PlayerInventory>().leaves += leaves;
            player.GetComponent<PlayerInventory>().log += log;
            player.GetComponent<PlayerInventory>().twigs += twigs;
            if (sapling > 0)
            {
                player.GetComponent<PlayerInventory>().sapling += sapling;
            }
        }

        player.GetComponent<PlayerStats>().exp += 5;
        player.GetComponent<PlayerInfo>().text = "LEAVES x" + leaves + ", LOG x" + log + ", TWIGS x" + twigs + " (+5 XP)";
        player.GetComponent<PlayerInfo>().show = true;
    }
}
