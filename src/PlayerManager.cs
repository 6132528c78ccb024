using UnityEngine;

/// <summary>
/// Whether the player stands in light and can cook, and the sound of eating.
/// </summary>
public class PlayerManager : MonoBehaviour {

    public bool inLight;
    public bool canCook;

    public AudioClip eatSound;

	// Update is called once per frame
	void Update () {
        // Cooking needs a burning campfire in sight, found as HUD_Inventory.item() finds one for
        // fuel.
        canCook = GetComponentInChildren<CameraActionRaycasts>().campfire && GetComponentInChildren<CameraActionRaycasts>().hitCollider && GetComponentInChildren<CameraActionRaycasts>().hitCollider.GetComponentInChildren<Campfire>().campfireHP > 0;
	}
}
