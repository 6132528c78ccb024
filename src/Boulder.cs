using UnityEngine;

/// <summary>
/// A boulder loses a point of boulderHP per pickaxe hit from CameraActionRaycasts, and is broken
/// into rocks once boulderHP reaches 0.
/// </summary>
public class Boulder : MonoBehaviour {

    public GameObject boulder;

    public int boulderHP = 5;

    private GameObject player;

	// Use this for initialization
	void Start () {
        boulder = this.gameObject;
        player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
        if (boulderHP <= 0)
        {
            BoulderDestroy();
        }
	}

    private void BoulderDestroy ()
    {
        Destroy(boulder);
        // 1 to 3 rocks: the upper bound of the int Random.Range is left out.
        int rocks = Random.Range(1, 4);

        player.GetComponent<PlayerInventory>().rocks += rocks;
        player.GetComponent<PlayerStats>().exp += 5;
        player.GetComponent<PlayerInfo>().text = "ROCKS x" + rocks + " (+5 XP)";
        player.GetComponent<PlayerInfo>().show = true;
    }
}
