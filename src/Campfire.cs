using UnityEngine;

/// <summary>
/// A placed campfire burns down one point of campfireHP every 10 timer units; fuel from the
/// inventory raises it.
/// </summary>
public class Campfire : MonoBehaviour {

    public int campfireHP = 10;

    [HideInInspector]
    public float timerCampfire = 0;

	// Update is called once per frame
	void Update () {
        if (campfireHP > 0)
        {
            // The timer grows by 0.9 per second, so a point burns about every 11 seconds.
            if (timerCampfire >= 10f)
            {
                timerCampfire = 0;
                campfireHP -= 1;
            }
            else
            {
                timerCampfire += (Time.deltaTime * 0.9f);
            }
        }
	}
}
