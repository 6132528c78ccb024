using UnityEngine;
/// <summary>
/// Equipment slots are ints where 0 means empty. For hand, 1 to 4 select axe, pickaxe, spear and
/// torch, shown by children 0 to 3 of handObj.
/// </summary>
public class PlayerEquipment : MonoBehaviour {

	public int chest;
	public int hand;
	public int head;

	[Header("OBJECTS")]
	public GameObject handObj;

	[HideInInspector] public float timerStrawHat;
	[HideInInspector] public float timerGrassSuit;
	[HideInInspector] public float timerTorch;

	/// <summary>
	/// Every frame, each hand model is switched on or off, so only the child that matches hand
	/// stays visible.
	/// </summary>
	void Update() { //START OF UPDATE()

		//CHEST{
		if (chest == 1) { //IF PLAYER IS EQUIPED WITH GRASSSUIT

			//REDUCE DURABILITY OVER TIME
			if (timerGrassSuit >= 6f) { //WAIT SOME SECONDS

				timerGrassSuit = 0f; //RESET TIMER

				GetComponent<PlayerInventory>().grassSuitDurability -= 1; //REDUCE GRASSSUIT DURABILITY

			} else { //START TIMER

				timerGrassSuit += Time.deltaTime * 0.9f;
			}

			// When worn out, the suit leaves the chest slot and inventory, and its durability is
			// refilled so a new suit starts full.
			if (GetComponent<PlayerInventory>().grassSuitDurability == 0) { //IF DURABILITY IS 0

				//RESET CHEST & INVENTORY
				chest = 0;
				GetComponent<PlayerInventory>().grassSuit = 0;
				GetComponent<PlayerInventory>().grassSuitDurability = 180;
			}
		}
		//}

		//HAND{
		//AXE{
		if (hand == 1) { //IF PLAYER IS EQUIPED WITH AXE

			//CHECK DURABILITY
			if (GetComponent<PlayerInventory>().axeDurability <= 0) { //IF AXE DURABILITY IS 0 OR LESS

				//RESET INVENTORY
				hand = 0;
				GetComponent<PlayerInventory>().axe = 0;
				GetComponent<PlayerInventory>().axeDurability = 80;
			}

			// This runs after the reset, so a worn axe still shows its model for this frame. The
			// else branch hides it on the next frame.
			handObj.transform.GetChild(0).gameObject.SetActive(true); //ACTIVATE 3D MODEL

		} else {

			//CHECK DURABILITY
			if (GetComponent<PlayerInventory>().axeDurability <= 0) { //IF AXE DURABILITY IS 0 OR LESS

				//RESET INVENTORY
				hand = 0;
				GetComponent<PlayerInventory>().axe = 0;
				GetComponent<PlayerInventory>().axeDurability = 80;
			}

			handObj.transform.GetChild(0).gameObject.SetActive(false); //DEACTIVATE 3D MODEL
		}
		//}

		//PICKAXE{
		if (hand == 2) { //IF PLAYER IS EQUIPED WITH PICKAXE

			//CHECK DURABILITY
			if (GetComponent<PlayerInventory>().pickaxeDurability <= 0) { //IF PICKAXE DURABILITY IS 0 OR LESS

				//RESET INVENTORY
				hand = 0;
				GetComponent<PlayerInventory>().pickaxe = 0;
				GetComponent<PlayerInventory>().pickaxeDurability = 20;
			}

			handObj.transform.GetChild(1).gameObject.SetActive(true); //ACTIVATE 3D MODEL

		} else {

			//CHECK DURABILITY
			if (GetComponent<PlayerInventory>().pickaxeDurability <= 0) { //IF PICKAXE DURABILITY IS 0 OR LESS

				//RESET INVENTORY
				hand = 0;
				GetComponent<PlayerInventory>().pickaxe = 0;
				GetComponent<PlayerInventory>().pickaxeDurability = 20;
			}

			handObj.transform.GetChild(1).gameObject.SetActive(false); //DEACTIVATE 3D MODEL
		}
		//}

		//SPEAR{
		if (hand == 3) { //IF PLAYER IS EQUIPED WITH SPEAR

			//CHECK DURABILITY
			if (GetComponent<PlayerInventory>().spearDurability <= 0) { //IF SPEAR DURABILITY IS 0 OR LESS

				//RESET INVENTORY
				hand = 0;
				GetComponent<PlayerInventory>().spear = 0;
				GetComponent<PlayerInventory>().spearDurability = 10;
			}

			handObj.transform.GetChild(2).gameObject.SetActive(true); //ACTIVATE 3D MODEL

		} else {

			//CHECK DURABILITY
			if (GetComponent<PlayerInventory>().spearDurability <= 0) { //IF SPEAR DURABILITY IS 0 OR LESS

				//RESET INVENTORY
				hand = 0;
				GetComponent<PlayerInventory>().spear = 0;
				GetComponent<PlayerInventory>().spearDurability = 10;
			}

			handObj.transform.GetChild(2).gameObject.SetActive(false); //DEACTIVATE 3D MODEL
		}
		//}

		//TORCH{
		if (hand == 4) { //IF PLAYER IS EQUIPED WITH TORCH

			//REDUCE DURABILITY OVER TIME
			if (timerTorch >= 1f) { //WAIT SOME SECONDS

				timerTorch = 0f; //RESET TIMER

				GetComponent<PlayerInventory>().torchDurability -= 1; //REDUCE TORCH DURABILITY

			} else { //START TIMER

				timerTorch += Time.deltaTime * 0.9f;
			}

			// While the torch is held, this keeps the player lit every frame, until it burns out.
			GetComponent<PlayerManager>().inLight = true; //ENSURE ONGOING LIGHT

			if (GetComponent<PlayerInventory>().torchDurability <= 0) { //IF TORCH DURABILITY IS 0 OR LESS

				//RESET INVENTORY
				hand = 0;
				GetComponent<PlayerInventory>().torch = 0;
				GetComponent<PlayerInventory>().torchDurability = 90;
			GetComponent<PlayerManager>().inLight = false; //STOP ONGOING LIGHT
			}
			handObj.transform.GetChild(3).gameObject.SetActive(true); //ACTIVATE 3D MODEL

		} else {

			// A worn torch is removed and the light cleared even when it is not held.
			if (GetComponent<PlayerInventory>().torchDurability <= 0) { //IF TORCH DURABILITY IS 0 OR LESS

				//RESET INVENTORY
				hand = 0;
				GetComponent<PlayerInventory>().torch = 0;
				GetComponent<PlayerInventory>().torchDurability = 90;
			GetComponent<PlayerManager>().inLight = false; //STOP ONGOING LIGHT
			}

			handObj.transform.GetChild(3).gameObject.SetActive(false); //DEACTIVATE 3D MODEL
		}
		//}
		//}

		//HEAD{
		if (head == 1) { //IF PLAYER IS EQUIPED WITH STRAWHAT

			//REDUCE DURABILITY OVER TIME
			if (timerStrawHat >= 1440f) { //WAIT SOME SECONDS

				timerStrawHat = 0f; //RESET TIMER

				GetComponent<PlayerInventory>().strawHatDurability -= 1; //REDUCE STRAWHAT DURABILITY

			} else { //START TIMER

				timerStrawHat += Time.deltaTime * 0.9f;
			}

			if (GetComponent<PlayerInventory>().strawHatDurability == 0) { //IF DURABILITY IS 0

				//RESET HEAD & INVENTORY
				head = 0;
				GetComponent<PlayerInventory>().strawHat = 0;
				GetComponent<PlayerInventory>().strawHatDurability = 3;
			}
		}
		//}

	} //END OF UPDATE()

} //END OF PLAYEREQUIPMENT
