using UnityEngine;

/// <summary>
/// Collected whole by CameraActionRaycasts.Action: gives a potato and 2 XP, then is gone.
/// </summary>
public class Potato : MonoBehaviour {

    private GameObject player;

	// Use this for initialization
	void Start () {
        player = GameObject.FindGameObjectWithTag("Player");
	}

    public void Collecting ()
    {
        // With skill5 the yield doubles from 1 to 2; the XP stays at 2 either way.
        if (player.GetComponent<PlayerStats>().skill5)
        {
            player.GetComponent<PlayerInventory>().potato += 2;
            player.GetComponent<PlayerInfo>().text = "POTATO x2 (+2 XP)";
        }
        else
        {
            player.GetComponent<PlayerInventory>().potato += 1;
            player.GetComponent<PlayerInfo>().text = "POTATO x1 (+2 XP)";
        }
        player.GetComponent<PlayerStats>().exp += 2;
        player.GetComponent<PlayerInfo>().show = true;

        Destroy(this.gameObject);
    }
}
