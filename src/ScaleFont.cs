/*
 * Sets the Text font size once, at start, to the screen height divided by scale with integer
 * division, e.g. 1080 / 26 = 41.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaleFont : MonoBehaviour {

    public int scale = 26;

	// Use this for initialization
	void Start () {
        this.GetComponent<Text>().fontSize = Screen.height / scale;
	}
}
