using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a timed message. Other code sets text and show, and the message hides itself.
/// </summary>
public class PlayerInfo : MonoBehaviour {

	public bool    show;

	public string  text;

	public GameObject infoObj;

	[HideInInspector] public float time;

	void Update() { //START OF UPDATE()

		//SHOW INFOSCREEN IF SHOW = TRUE
		if (show == true) { //INFOSCREEN SHOULD BE SHOWING

			infoObj.SetActive(true);

			// At 0.9 per second, the message stays for about 3.3 s. Text and timer are cleared so
			// the next message starts fresh.
			if (time >= 3f) { //TIMEOVER

				show = false;
				text = string.Empty;
				time = 0f;

			} else if (time < 3f) { //NO TIMEOVER

				//START TIMER
				time += Time.deltaTime * 0.9f;

				// Text is copied every frame, so changing it while shown updates the screen at
				// once.
				infoObj.GetComponent<Text>().text = text;
			}

		} else if (show == false) {

			infoObj.SetActive(false);
		}

	} //END OF UPDATE()

} //END OF PLAYERINFO
