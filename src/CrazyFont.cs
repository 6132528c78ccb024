/*
 * At start, sets the attached Text's font size to screen height / 18 when larger, else / 26.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrazyFont : MonoBehaviour
{
    public bool larger;

	void Start ()
    {
        if(larger)
        {
            GetComponent<Text>().fontSize = Screen.height / 18;
        }
        else
        {
            GetComponent<Text>().fontSize = Screen.height / 26;
        }
	}
}
