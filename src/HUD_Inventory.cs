/*
 * Drives an inventory menu on a UI panel whose children are found by fixed index, so the panel's
 * child order is part of the contract. The Show* methods fill a page of item slots from the
 * player's PlayerInventory counts, and ShowInventory resets the panel to its top level. The item_
 * methods spend or toggle an item: they eat food into PlayerStats, add fuel to the campfire the
 * camera ray last hit, equip gear through PlayerEquipment, or set a CameraBuilding flag to start
 * placing a structure. Each successful item_ call ends by calling ShowInventory, so the menu
 * closes back to its start state.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every method reads state through the assigned player and inventoryPanel references, and the
/// class keeps no state of its own. Both fields must be set before any method runs. item() and the
/// item_ methods use the GameObject this component sits on, its name and its parents, so the
/// component must sit on the button objects inside the panel.
/// </summary>
public class HUD_Inventory : MonoBehaviour {

	/// <summary>
	/// Root object whose PlayerInventory, PlayerStats, PlayerEquipment, PlayerManager and
	/// AudioSource components are read with GetComponent. CameraActionRaycasts and CameraBuilding
	/// are found with GetComponentInChildren, so they may sit on a child such as the camera.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Panel addressed only by child index: 0 is a container of description entries named like
	/// "Leaves_Text", 1 and 2 are swapped by the Show* methods and ShowInventory, and 3 through 41
	/// are slots and page controls. Reordering or inserting children in the scene shifts every
	/// index used below.
	/// </summary>
	public GameObject inventoryPanel;

	/// <summary>
	/// Toggles the description entry that matches this button inside child 0 of the panel. A second
	/// press on the same button closes it. A press on a different button first clears any other
	/// entry, so at most one entry is visible at a time.
	/// </summary>
	public void item () {

		// Derives the entry name from this object's name by swapping every "Button" substring for
		// "Text". For example "Twigs_Button" becomes "Twigs_Text". A matching direct child must
		// exist under child 0, or the FindChild lookups that follow have nothing to act on.
		string targetText = gameObject.name.Replace ("Button", "Text");

		// activeSelf reads the entry's own flag and ignores its parents, so an entry left on
		// inside a hidden container still counts as open and is closed here.
		if (inventoryPanel.transform.GetChild(0).FindChild(targetText).gameObject.activeSelf == true) {

			// Hides the container as well as the entry, returning child 0 to the closed state
			// ShowInventory also leaves it in.
			inventoryPanel.transform.GetChild(0).gameObject.SetActive(false);
			inventoryPanel.transform.GetChild(0).FindChild(targetText).gameObject.SetActive (false);

		} else if (inventoryPanel.transform.GetChild(0).FindChild(targetText).gameObject.activeSelf == false) {

			// Turns off every sibling entry before opening this one. Without this step, an entry
			// opened earlier would stay visible next to the new one once the container is turned
			// back on.
			for (int i = 0; i < inventoryPanel.transform.GetChild(0).childCount; i++) {
				inventoryPanel.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
			}

			// The container is switched on after its children were cleared and before the chosen
			// entry is turned on, so only that one entry appears.
			inventoryPanel.transform.GetChild(0).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(0).FindChild(targetText).gameObject.SetActive (true);

			// These seven names match the fuel methods item_Leaves through item_Boards, each of
			// which adds to a campfire's campfireHP.
			if (targetText == "Leaves_Text" || targetText == "CutGrass_Text" || targetText == "Twigs_Text" || targetText == "Log_Text" || targetText == "Stick_Text" || targetText == "Rope_Text" || targetText == "Boards_Text") {

				// hitCollider is tested through Unity's implicit Object-to-bool conversion, which
				// is false for null or destroyed objects. The fuel option only shows when the
				// campfire flag is set and a collider is held.
				if (player.GetComponentInChildren<CameraActionRaycasts>().campfire == true && player.GetComponentInChildren<CameraActionRaycasts>().hitCollider) {
					// Child 0 of a fuel entry is the part the fuel methods depend on: those
					// methods read campfireHP from the held hitCollider. Hiding it otherwise keeps
					// that path out of reach when no campfire is targeted.
					inventoryPanel.transform.GetChild(0).FindChild(targetText).GetChild(0).gameObject.SetActive(true);
				} else {
					inventoryPanel.transform.GetChild(0).FindChild(targetText).GetChild(0).gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Shows the pattern shared by every food method. Guard on a count of at least one, take one
	/// away, raise the stats, cap them, play the eat sound, then close the menu. When the count is
	/// zero or less, nothing changes and the menu stays as it is.
	/// </summary>
	public void item_Seeds () {

		// The count check is the only guard. Because the decrement happens inside it, the count
		// cannot be pushed below zero from here.
		if (player.GetComponent<PlayerInventory> ().seeds >= 1) {

			player.GetComponent<PlayerInventory> ().seeds--;
			// Seeds give hunger +3 and no health. With hunger 98 and hungerMax 100, hunger goes to
			// 101 and the next check lowers it to 100.
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 3;

			// The cap uses >= so a value already equal to hungerMax is rewritten with the same
			// value. Only the upper end is limited here.
			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			// The clip must be assigned before Play, since Play starts whatever clip the
			// AudioSource holds. Each food uses the same eatSound from PlayerManager.
			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			// Deactivates the object holding this button and the one above it. ShowInventory then
			// resets the whole panel, including child 0 and each of its entries.
			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Toasted seeds give health +1 and hunger +6, each capped separately against its own maximum.
	/// </summary>
	public void item_ToastedSeeds () {

		if (player.GetComponent<PlayerInventory> ().toastedSeeds >= 1) {

			player.GetComponent<PlayerInventory> ().toastedSeeds--;
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health + 1;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 6;

			// The health and hunger caps run independently. With health 10 of 10 and hunger 50 of
			// 100, the result is health 10 and hunger 56.
			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Berries give hunger +8 and no health. With hunger 95 of 100, the sum of 103 is capped to
	/// 100.
	/// </summary>
	public void item_Berries () {

		if (player.GetComponent<PlayerInventory> ().berries >= 1) {

			player.GetComponent<PlayerInventory> ().berries--;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 8;

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Roasted berries give health +1 and hunger +12, each capped against healthMax and hungerMax.
	/// </summary>
	public void item_RoastedBerries () {

		if (player.GetComponent<PlayerInventory> ().roastedBerries >= 1) {

			player.GetComponent<PlayerInventory> ().roastedBerries--;
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health + 1;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 12;

			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Carrot gives hunger +12 only, the same gain as potato.
	/// </summary>
	public void item_Carrot () {

		if (player.GetComponent<PlayerInventory> ().carrot >= 1) {

			player.GetComponent<PlayerInventory> ().carrot--;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 12;

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Roasted carrot gives health +2 and hunger +16, matching cooked potato.
	/// </summary>
	public void item_RoastedCarrot () {

		if (player.GetComponent<PlayerInventory> ().roastedCarrot >= 1) {

			player.GetComponent<PlayerInventory> ().roastedCarrot--;
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health + 2;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 16;

			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Potato gives hunger +12 only. Its slot is child 10, filled by ShowConsumables_NextPage.
	/// </summary>
	public void item_Potato () {

		if (player.GetComponent<PlayerInventory> ().potato >= 1) {

			player.GetComponent<PlayerInventory> ().potato--;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 12;

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Cooked potato gives health +2 and hunger +16.
	/// </summary>
	public void item_CookedPotato () {

		if (player.GetComponent<PlayerInventory> ().cookedPotato >= 1) {

			player.GetComponent<PlayerInventory> ().cookedPotato--;
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health + 2;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 16;

			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Fish gives health +1 and hunger +12.
	/// </summary>
	public void item_Fish () {

		if (player.GetComponent<PlayerInventory> ().fish >= 1) {

			player.GetComponent<PlayerInventory> ().fish--;
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health + 1;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 12;

			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Cooked fish gives health +3 and hunger +16.
	/// </summary>
	public void item_CookedFish () {

		if (player.GetComponent<PlayerInventory> ().cookedFish >= 1) {

			player.GetComponent<PlayerInventory> ().cookedFish--;
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health + 3;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 16;

			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Meat gives health +1 and hunger +16.
	/// </summary>
	public void item_Meat () {

		if (player.GetComponent<PlayerInventory> ().meat >= 1) {

			player.GetComponent<PlayerInventory> ().meat--;
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health + 1;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 16;

			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Cooked meat gives health +3 and hunger +22, the largest hunger gain among these methods,
	/// shared with cooked monster meat.
	/// </summary>
	public void item_CookedMeat () {

		if (player.GetComponent<PlayerInventory> ().cookedMeat >= 1) {

			player.GetComponent<PlayerInventory> ().cookedMeat--;
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health + 3;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 22;

			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Monster meat lowers health by 20 while adding 16 hunger. It is shown on the third
	/// consumables page, slot 17.
	/// </summary>
	public void item_MonsterMeat () {

		if (player.GetComponent<PlayerInventory> ().monsterMeat >= 1) {

			player.GetComponent<PlayerInventory> ().monsterMeat--;
			// Health is reduced rather than raised. With health 15, the result is -5.
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health - 20;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 16;

			// This check only caps the upper end, so after a reduction it never changes the value.
			// In the example above, health stays at -5 when this method returns.
			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Cooked monster meat lowers health by 5 and adds 22 hunger, with the same upper-only caps as
	/// raw monster meat.
	/// </summary>
	public void item_CookedMonsterMeat () {

		if (player.GetComponent<PlayerInventory> ().cookedMonsterMeat >= 1) {

			player.GetComponent<PlayerInventory> ().cookedMonsterMeat--;
			player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().health - 5;
			player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hunger + 22;

			if (player.GetComponent<PlayerStats> ().health >= player.GetComponent<PlayerStats> ().healthMax) {
				player.GetComponent<PlayerStats> ().health = player.GetComponent<PlayerStats> ().healthMax;
			}

			if (player.GetComponent<PlayerStats> ().hunger >= player.GetComponent<PlayerStats> ().hungerMax) {
				player.GetComponent<PlayerStats> ().hunger = player.GetComponent<PlayerStats> ().hungerMax;
			}

			player.GetComponent<AudioSource> ().clip = player.GetComponent<PlayerManager> ().eatSound;
			player.GetComponent<AudioSource> ().Play ();

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Shows the pattern shared by the fuel methods. Take one item and add to the campfireHP of the
	/// Campfire found under the collider that CameraActionRaycasts holds. No sound plays. item()
	/// only reveals the entry part leading here when that collider is set and the campfire flag is
	/// true.
	/// </summary>
	public void item_Leaves () {

		if (player.GetComponent<PlayerInventory> ().leaves >= 1) {

			player.GetComponent<PlayerInventory> ().leaves--;
			// The Campfire is searched for in the hit collider's object and its children. Leaves
			// add 1 campfireHP, the smallest gain of the fuel items.
			player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP++;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Cut grass adds 2 campfireHP. The lookup through hitCollider is repeated on both sides of the
	/// assignment, so both reads must find the same Campfire.
	/// </summary>
	public void item_CutGrass () {

		if (player.GetComponent<PlayerInventory> ().cutGrass >= 1) {

			player.GetComponent<PlayerInventory> ().cutGrass--;
			player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP = player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP + 2;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Twigs add 3 campfireHP, the same as a stick.
	/// </summary>
	public void item_Twigs () {

		if (player.GetComponent<PlayerInventory> ().twigs >= 1) {

			player.GetComponent<PlayerInventory> ().twigs--;
			player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP = player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP + 3;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// A log adds 5 campfireHP, the same as rope and boards.
	/// </summary>
	public void item_Log () {

		if (player.GetComponent<PlayerInventory> ().log >= 1) {

			player.GetComponent<PlayerInventory> ().log--;
			player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP = player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP + 5;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// A stick adds 3 campfireHP.
	/// </summary>
	public void item_Stick () {

		if (player.GetComponent<PlayerInventory> ().stick >= 1) {

			player.GetComponent<PlayerInventory> ().stick--;
			player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP = player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP + 3;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Rope adds 5 campfireHP.
	/// </summary>
	public void item_Rope () {

		if (player.GetComponent<PlayerInventory> ().rope >= 1) {

			player.GetComponent<PlayerInventory> ().rope--;
			player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP = player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP + 5;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Boards add 5 campfireHP. The slot for boards is child 32 on the second materials page.
	/// </summary>
	public void item_Boards () {

		if (player.GetComponent<PlayerInventory> ().boards >= 1) {

			player.GetComponent<PlayerInventory> ().boards--;
			player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP = player.GetComponentInChildren<CameraActionRaycasts> ().hitCollider.GetComponentInChildren<Campfire> ().campfireHP + 5;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
		}
	}

	/// <summary>
	/// Toggles the head slot between 0 and 1 while at least one straw hat is held. The hat count
	/// itself is never changed here. ShowEquipment colours the hat label green while head is 1.
	/// </summary>
	public void item_StrawHat () {

		if (player.GetComponent<PlayerInventory> ().strawHat >= 1) {

			// Only head values 0 and 1 are handled. With any other value, neither branch runs and
			// the menu stays open.
			if (player.GetComponent<PlayerEquipment> ().head == 0) {

				player.GetComponent<PlayerEquipment> ().head = 1;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().head == 1) {

				player.GetComponent<PlayerEquipment> ().head = 0;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();
			}
		}
	}

	/// <summary>
	/// Toggles the chest slot between 0 and 1 in the same way, gated on the grass suit count.
	/// ShowEquipment reads chest to colour the suit label.
	/// </summary>
	public void item_GrassSuit () {

		if (player.GetComponent<PlayerInventory> ().grassSuit >= 1) {

			if (player.GetComponent<PlayerEquipment> ().chest == 0) {

				player.GetComponent<PlayerEquipment> ().chest = 1;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().chest == 1) {

				player.GetComponent<PlayerEquipment> ().chest = 0;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();
			}
		}
	}

	/// <summary>
	/// Starts placement of a campfire by raising CameraBuilding's buildCampfire flag. The campfire
	/// count is checked but not spent here.
	/// </summary>
	public void item_Campfire () {

		if (player.GetComponent<PlayerInventory> ().campfire >= 1) {

			// Setting the flag is the only hand-off to CameraBuilding. What happens while it is
			// true is decided by that component.
			player.GetComponentInChildren<CameraBuilding> ().buildCampfire = true;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
			// Walks four parents up from the panel and turns on children 0 and 2 of that
			// ancestor's first child. This ties the method to the exact nesting depth of the panel
			// in the scene.
			inventoryPanel.transform.parent.parent.parent.parent.GetChild(0).GetChild(0).gameObject.SetActive(true);
			inventoryPanel.transform.parent.parent.parent.parent.GetChild(0).GetChild(2).gameObject.SetActive(true);
			// Hides the panel's grandparent and then the panel itself, so the whole menu is closed
			// while placement runs.
			inventoryPanel.transform.parent.parent.gameObject.SetActive (false);
			inventoryPanel.SetActive (false);
		}
	}

	/// <summary>
	/// Same flow as item_Campfire but sets buildSapling, so only that one CameraBuilding flag
	/// differs.
	/// </summary>
	public void item_Sapling () {

		if (player.GetComponent<PlayerInventory> ().sapling >= 1) {

			player.GetComponentInChildren<CameraBuilding> ().buildSapling = true;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
			inventoryPanel.transform.parent.parent.parent.parent.GetChild(0).GetChild(0).gameObject.SetActive(true);
			inventoryPanel.transform.parent.parent.parent.parent.GetChild(0).GetChild(2).gameObject.SetActive(true);
			inventoryPanel.transform.parent.parent.gameObject.SetActive (false);
			inventoryPanel.SetActive (false);
		}
	}

	/// <summary>
	/// Same flow as item_Campfire but sets buildStandingTorch.
	/// </summary>
	public void item_StandingTorch () {

		if (player.GetComponent<PlayerInventory> ().standingTorch >= 1) {

			player.GetComponentInChildren<CameraBuilding> ().buildStandingTorch = true;

			gameObject.transform.parent.gameObject.SetActive (false);
			gameObject.transform.parent.parent.gameObject.SetActive (false);
			ShowInventory ();
			inventoryPanel.transform.parent.parent.parent.parent.GetChild(0).GetChild(0).gameObject.SetActive(true);
			inventoryPanel.transform.parent.parent.parent.parent.GetChild(0).GetChild(2).gameObject.SetActive(true);
			inventoryPanel.transform.parent.parent.gameObject.SetActive (false);
			inventoryPanel.SetActive (false);
		}
	}

	/// <summary>
	/// Equips or unequips the axe. Hand values set by these methods are 1 axe, 2 pickaxe, 3 spear
	/// and 4 torch, with 0 for an empty hand. A hand value outside 0 to 4 matches no branch and
	/// leaves the menu open.
	/// </summary>
	public void item_Axe () {

		if (player.GetComponent<PlayerInventory> ().axe >= 1) {

			// From an empty hand, the axe is equipped without touching inLight.
			if (player.GetComponent<PlayerEquipment> ().hand == 0) {

				player.GetComponent<PlayerEquipment> ().hand = 1;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().hand == 2 || player.GetComponent<PlayerEquipment> ().hand == 3 || player.GetComponent<PlayerEquipment> ().hand == 4) {

				// Swapping from another tool also clears PlayerManager.inLight. For example, hand
				// 4 changes to hand 1 with inLight set to false.
				player.GetComponent<PlayerEquipment> ().hand = 1;
				player.GetComponent<PlayerManager> ().inLight = false;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().hand == 1) {

				// Pressing again while the axe is held empties the hand.
				player.GetComponent<PlayerEquipment> ().hand = 0;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();
			}
		}
	}

	/// <summary>
	/// Same three-way toggle as item_Axe, using hand value 2. Swapping from hand 1, 3 or 4 clears
	/// inLight.
	/// </summary>
	public void item_Pickaxe () {
		
		if (player.GetComponent<PlayerInventory> ().pickaxe >= 1) {

			if (player.GetComponent<PlayerEquipment> ().hand == 0) {

				player.GetComponent<PlayerEquipment> ().hand = 2;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().hand == 1 || player.GetComponent<PlayerEquipment> ().hand == 3 || player.GetComponent<PlayerEquipment> ().hand == 4) {

				player.GetComponent<PlayerEquipment> ().hand = 2;
				player.GetComponent<PlayerManager> ().inLight = false;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().hand == 2) {

				player.GetComponent<PlayerEquipment> ().hand = 0;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();
			}
		}
	}

	/// <summary>
	/// Same three-way toggle, using hand value 3. Swapping from hand 1, 2 or 4 clears inLight.
	/// </summary>
	public void item_Spear () {

		if (player.GetComponent<PlayerInventory> ().spear >= 1) {

			if (player.GetComponent<PlayerEquipment> ().hand == 0) {

				player.GetComponent<PlayerEquipment> ().hand = 3;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().hand == 1 || player.GetComponent<PlayerEquipment> ().hand == 2 || player.GetComponent<PlayerEquipment> ().hand == 4) {

				player.GetComponent<PlayerEquipment> ().hand = 3;
				player.GetComponent<PlayerManager> ().inLight = false;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().hand == 3) {

				player.GetComponent<PlayerEquipment> ().hand = 0;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();
			}
		}
	}

	/// <summary>
	/// Same toggle using hand value 4, but inLight is handled differently: it is cleared when the
	/// torch is put away, not when swapping to it.
	/// </summary>
	public void item_Torch () {

		if (player.GetComponent<PlayerInventory> ().torch >= 1) {

			if (player.GetComponent<PlayerEquipment> ().hand == 0) {

				player.GetComponent<PlayerEquipment> ().hand = 4;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().hand == 1 || player.GetComponent<PlayerEquipment> ().hand == 2 || player.GetComponent<PlayerEquipment> ().hand == 3) {

				// Swapping from hand 1, 2 or 3 to the torch leaves inLight as it was.
				player.GetComponent<PlayerEquipment> ().hand = 4;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();

			} else if (player.GetComponent<PlayerEquipment> ().hand == 4) {

				// Putting the torch away, hand 4 to 0, is the only path in this method that sets
				// inLight to false.
				player.GetComponent<PlayerEquipment> ().hand = 0;
				player.GetComponent<PlayerManager> ().inLight = false;

				gameObject.transform.parent.gameObject.SetActive (false);
				gameObject.transform.parent.parent.gameObject.SetActive (false);
				ShowInventory ();
			}
		}
	}
			
	/// <summary>
	/// Fills the first consumables page, slots 3 to 8. Each slot is always activated: it shows a
	/// white "Name (count)" label when the count is above zero, otherwise a red "???" that cannot
	/// be pressed.
	/// </summary>
	public void ShowConsumables () {

		// Every Show* method starts by turning child 1 on and child 2 off, then hiding children
		// 19, 22, 33 and 37. These are the same five children ShowInventory sets the other way.
		inventoryPanel.transform.GetChild(1).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(19).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(22).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(33).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(37).gameObject.SetActive(false);
		// Child 9 is shown only with this first page. ShowConsumables_NextPage turns it off again.
		inventoryPanel.transform.GetChild(9).gameObject.SetActive(true);

		// The > 0 and <= 0 tests together cover every integer, so each slot always ends in one of
		// the two states.
		if (player.GetComponent<PlayerInventory> ().seeds > 0) {

			inventoryPanel.transform.GetChild(3).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(3).gameObject.GetComponent<Button>().interactable = true;
			// The label includes the live count. With seeds 4 it reads "Seeds (4)".
			inventoryPanel.transform.GetChild(3).GetComponentInChildren<Text>().text = "Seeds (" + player.GetComponent<PlayerInventory>().seeds + ")";
			inventoryPanel.transform.GetChild(3).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().seeds <= 0) {

			// A zero or negative count still shows the slot but disables its Button and marks it
			// red. The matching item_ method would also do nothing, because of its count guard.
			inventoryPanel.transform.GetChild(3).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(3).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(3).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(3).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().toastedSeeds > 0) {

			inventoryPanel.transform.GetChild(4).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(4).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(4).GetComponentInChildren<Text>().text = "Toasted Seeds (" + player.GetComponent<PlayerInventory>().toastedSeeds + ")";
			inventoryPanel.transform.GetChild(4).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().toastedSeeds <= 0) {

			inventoryPanel.transform.GetChild(4).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(4).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(4).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(4).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().berries > 0) {

			inventoryPanel.transform.GetChild(5).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(5).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(5).GetComponentInChildren<Text>().text = "Berries (" + player.GetComponent<PlayerInventory>().berries + ")";
			inventoryPanel.transform.GetChild(5).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().berries <= 0) {

			inventoryPanel.transform.GetChild(5).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(5).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(5).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(5).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().roastedBerries > 0) {

			inventoryPanel.transform.GetChild(6).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(6).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(6).GetComponentInChildren<Text>().text = "Roasted Berries (" + player.GetComponent<PlayerInventory>().roastedBerries + ")";
			inventoryPanel.transform.GetChild(6).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().roastedBerries <= 0) {

			inventoryPanel.transform.GetChild(6).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(6).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(6).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(6).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().carrot > 0) {

			inventoryPanel.transform.GetChild(7).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(7).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(7).GetComponentInChildren<Text>().text = "Carrot (" + player.GetComponent<PlayerInventory>().carrot + ")";
			inventoryPanel.transform.GetChild(7).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().carrot <= 0) {

			inventoryPanel.transform.GetChild(7).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(7).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(7).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(7).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().roastedCarrot > 0) {

			inventoryPanel.transform.GetChild(8).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(8).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(8).GetComponentInChildren<Text>().text = "Roasted Carrot (" + player.GetComponent<PlayerInventory>().roastedCarrot + ")";
			inventoryPanel.transform.GetChild(8).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().roastedCarrot <= 0) {

			inventoryPanel.transform.GetChild(8).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(8).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(8).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(8).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
	}

	/// <summary>
	/// Second consumables page. It hides the page-one slots 3 to 8 and child 9, shows child 16, and
	/// fills slots 10 to 15.
	/// </summary>
	public void ShowConsumables_NextPage () {

		inventoryPanel.transform.GetChild(1).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(19).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(22).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(33).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(37).gameObject.SetActive(false);
		// The page-one slots must be hidden here, because ShowConsumables leaves them active and
		// both pages share the same panel.
		inventoryPanel.transform.GetChild(3).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(4).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(5).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(6).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(7).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(8).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(9).gameObject.SetActive(false);
		// Child 16 is shown only with this page. ShowConsumables_NextPage2 hides it again.
		inventoryPanel.transform.GetChild(16).gameObject.SetActive(true);

		// Potato fills slot 10 with the same white-or-red rule used on the first page.
		if (player.GetComponent<PlayerInventory> ().potato > 0) {

			inventoryPanel.transform.GetChild(10).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(10).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(10).GetComponentInChildren<Text>().text = "Potato (" + player.GetComponent<PlayerInventory>().potato + ")";
			inventoryPanel.transform.GetChild(10).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().potato <= 0) {

			inventoryPanel.transform.GetChild(10).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(10).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(10).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(10).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().cookedPotato > 0) {

			inventoryPanel.transform.GetChild(11).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(11).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(11).GetComponentInChildren<Text>().text = "Cooked Potato (" + player.GetComponent<PlayerInventory>().cookedPotato + ")";
			inventoryPanel.transform.GetChild(11).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().cookedPotato <= 0) {

			inventoryPanel.transform.GetChild(11).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(11).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(11).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(11).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().fish > 0) {

			inventoryPanel.transform.GetChild(12).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(12).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(12).GetComponentInChildren<Text>().text = "Fish (" + player.GetComponent<PlayerInventory>().fish + ")";
			inventoryPanel.transform.GetChild(12).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().fish <= 0) {

			inventoryPanel.transform.GetChild(12).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(12).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(12).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(12).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().cookedFish > 0) {

			inventoryPanel.transform.GetChild(13).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(13).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(13).GetComponentInChildren<Text>().text = "Cooked Fish (" + player.GetComponent<PlayerInventory>().cookedFish + ")";
			inventoryPanel.transform.GetChild(13).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().cookedFish <= 0) {

			inventoryPanel.transform.GetChild(13).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(13).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(13).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(13).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().meat > 0) {

			inventoryPanel.transform.GetChild(14).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(14).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(14).GetComponentInChildren<Text>().text = "Meat (" + player.GetComponent<PlayerInventory>().meat + ")";
			inventoryPanel.transform.GetChild(14).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().meat <= 0) {

			inventoryPanel.transform.GetChild(14).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(14).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(14).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(14).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().cookedMeat > 0) {

			inventoryPanel.transform.GetChild(15).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(15).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(15).GetComponentInChildren<Text>().text = "Cooked Meat (" + player.GetComponent<PlayerInventory>().cookedMeat + ")";
			inventoryPanel.transform.GetChild(15).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().cookedMeat <= 0) {

			inventoryPanel.transform.GetChild(15).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(15).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(15).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(15).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
	}

	/// <summary>
	/// Third consumables page. It hides slots 3 to 16, covering both earlier pages and their extra
	/// children 9 and 16, and fills slots 17 and 18.
	/// </summary>
	public void ShowConsumables_NextPage2 () {

		inventoryPanel.transform.GetChild(1).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(19).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(22).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(33).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(37).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(3).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(4).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(5).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(6).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(7).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(8).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(9).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(10).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(11).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(12).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(13).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(14).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(15).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(16).gameObject.SetActive(false);

		// Monster meat fills slot 17, and cooked monster meat fills slot 18 below.
		if (player.GetComponent<PlayerInventory> ().monsterMeat > 0) {

			inventoryPanel.transform.GetChild(17).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(17).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(17).GetComponentInChildren<Text>().text = "Monster Meat (" + player.GetComponent<PlayerInventory>().monsterMeat + ")";
			inventoryPanel.transform.GetChild(17).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().monsterMeat <= 0) {

			inventoryPanel.transform.GetChild(17).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(17).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(17).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(17).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().cookedMonsterMeat > 0) {

			inventoryPanel.transform.GetChild(18).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(18).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(18).GetComponentInChildren<Text>().text = "Cooked Monster Meat (" + player.GetComponent<PlayerInventory>().cookedMonsterMeat + ")";
			inventoryPanel.transform.GetChild(18).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().cookedMonsterMeat <= 0) {

			inventoryPanel.transform.GetChild(18).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(18).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(18).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(18).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
	}

	/// <summary>
	/// Fills the equipment slots 20 and 21. Each label shows count and durability percent, coloured
	/// green while the item is worn and white when it is not.
	/// </summary>
	public void ShowEquipment () {

		inventoryPanel.transform.GetChild(1).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(19).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(22).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(33).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(37).gameObject.SetActive(false);

		if (player.GetComponent<PlayerInventory> ().strawHat > 0) {

			// Only head values 0 and 1 are drawn. With another value and a hat held, slot 20 keeps
			// whatever state it had before this call.
			if (player.GetComponent<PlayerEquipment> ().head == 0) {

				// Percent is computed in integer maths against a full value of 3. A durability of
				// 2 gives 200 / 3 = 66, shown as "66%".
				int dura = (100 * player.GetComponent<PlayerInventory>().strawHatDurability) / 3;
				inventoryPanel.transform.GetChild(20).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(20).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(20).GetComponentInChildren<Text>().text = "Straw Hat (" + player.GetComponent<PlayerInventory>().strawHat + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(20).gameObject.GetComponentInChildren<Text>().color = Color.white;

			} else if (player.GetComponent<PlayerEquipment> ().head == 1) {

				int dura = (100 * player.GetComponent<PlayerInventory>().strawHatDurability) / 3;
				inventoryPanel.transform.GetChild(20).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(20).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(20).GetComponentInChildren<Text>().text = "Straw Hat (" + player.GetComponent<PlayerInventory>().strawHat + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(20).gameObject.GetComponentInChildren<Text>().color = Color.green;
			}

		} else if (player.GetComponent<PlayerInventory> ().strawHat <= 0) {

			inventoryPanel.transform.GetChild(20).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(20).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(20).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(20).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
			
		if (player.GetComponent<PlayerInventory> ().grassSuit > 0) {

			if (player.GetComponent<PlayerEquipment> ().chest == 0) {

				// Grass suit percent uses 180 as full. A durability of 90 gives 9000 / 180 = 50,
				// and 179 gives 99 because the remainder is dropped.
				int dura = (100 * player.GetComponent<PlayerInventory>().grassSuitDurability) / 180;
				inventoryPanel.transform.GetChild(21).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(21).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(21).GetComponentInChildren<Text>().text = "Grass Suit (" + player.GetComponent<PlayerInventory>().grassSuit + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(21).gameObject.GetComponentInChildren<Text>().color = Color.white;

			} else if (player.GetComponent<PlayerEquipment> ().chest == 1) {

				int dura = (100 * player.GetComponent<PlayerInventory>().grassSuitDurability) / 180;
				inventoryPanel.transform.GetChild(21).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(21).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(21).GetComponentInChildren<Text>().text = "Grass Suit (" + player.GetComponent<PlayerInventory>().grassSuit + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(21).gameObject.GetComponentInChildren<Text>().color = Color.green;
			}

		} else if (player.GetComponent<PlayerInventory> ().grassSuit <= 0) {

			inventoryPanel.transform.GetChild(21).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(21).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(21).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(21).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
	}

	/// <summary>
	/// First materials page. It fills slots 23 to 28 and shows child 29, which
	/// ShowMaterials_NextPage turns off.
	/// </summary>
	public void ShowMaterials () {

		inventoryPanel.transform.GetChild(1).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(19).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(22).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(33).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(37).gameObject.SetActive(false);
		// Child 29 is switched on with this page only.
		inventoryPanel.transform.GetChild(29).gameObject.SetActive(true);

		if (player.GetComponent<PlayerInventory> ().leaves > 0) {

			inventoryPanel.transform.GetChild(23).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(23).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(23).GetComponentInChildren<Text>().text = "Leaves (" + player.GetComponent<PlayerInventory>().leaves + ")";
			inventoryPanel.transform.GetChild(23).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().leaves <= 0) {

			inventoryPanel.transform.GetChild(23).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(23).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(23).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(23).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().cutGrass > 0) {

			inventoryPanel.transform.GetChild(24).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(24).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(24).GetComponentInChildren<Text>().text = "Cut Grass (" + player.GetComponent<PlayerInventory>().cutGrass + ")";
			inventoryPanel.transform.GetChild(24).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().cutGrass <= 0) {

			inventoryPanel.transform.GetChild(24).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(24).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(24).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(24).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().twigs > 0) {

			inventoryPanel.transform.GetChild(25).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(25).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(25).GetComponentInChildren<Text>().text = "Twigs (" + player.GetComponent<PlayerInventory>().twigs + ")";
			inventoryPanel.transform.GetChild(25).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().twigs <= 0) {

			inventoryPanel.transform.GetChild(25).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(25).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(25).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(25).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		// Flint and rocks get slots 26 and 27 with the same count-or-"???" rule as the other
		// materials.
		if (player.GetComponent<PlayerInventory> ().flint > 0) {

			inventoryPanel.transform.GetChild(26).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(26).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(26).GetComponentInChildren<Text>().text = "Flint (" + player.GetComponent<PlayerInventory>().flint + ")";
			inventoryPanel.transform.GetChild(26).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().flint <= 0) {

			inventoryPanel.transform.GetChild(26).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(26).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(26).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(26).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().rocks > 0) {

			inventoryPanel.transform.GetChild(27).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(27).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(27).GetComponentInChildren<Text>().text = "Rocks (" + player.GetComponent<PlayerInventory>().rocks + ")";
			inventoryPanel.transform.GetChild(27).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().rocks <= 0) {

			inventoryPanel.transform.GetChild(27).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(27).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(27).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(27).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().log > 0) {

			inventoryPanel.transform.GetChild(28).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(28).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(28).GetComponentInChildren<Text>().text = "Log (" + player.GetComponent<PlayerInventory>().log + ")";
			inventoryPanel.transform.GetChild(28).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().log <= 0) {

			inventoryPanel.transform.GetChild(28).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(28).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(28).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(28).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
	}

	/// <summary>
	/// Second materials page. It hides slots 23 to 29 from the first page and fills slots 30 to 32.
	/// </summary>
	public void ShowMaterials_NextPage () {

		inventoryPanel.transform.GetChild(1).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(19).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(22).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(33).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(37).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(23).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(24).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(25).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(26).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(27).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(28).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(29).gameObject.SetActive(false);

		// Stick fills slot 30, whose use through item_Stick adds 3 campfireHP.
		if (player.GetComponent<PlayerInventory> ().stick > 0) {

			inventoryPanel.transform.GetChild(30).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(30).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(30).GetComponentInChildren<Text>().text = "Stick (" + player.GetComponent<PlayerInventory>().stick + ")";
			inventoryPanel.transform.GetChild(30).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().stick <= 0) {

			inventoryPanel.transform.GetChild(30).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(30).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(30).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(30).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().rope > 0) {

			inventoryPanel.transform.GetChild(31).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(31).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(31).GetComponentInChildren<Text>().text = "Rope (" + player.GetComponent<PlayerInventory>().rope + ")";
			inventoryPanel.transform.GetChild(31).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().rope <= 0) {

			inventoryPanel.transform.GetChild(31).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(31).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(31).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(31).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().boards > 0) {

			inventoryPanel.transform.GetChild(32).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(32).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(32).GetComponentInChildren<Text>().text = "Boards (" + player.GetComponent<PlayerInventory>().boards + ")";
			inventoryPanel.transform.GetChild(32).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().boards <= 0) {

			inventoryPanel.transform.GetChild(32).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(32).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(32).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(32).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
	}

	/// <summary>
	/// Fills the structure slots 34 to 36 with counts. Pressing one reaches item_Sapling,
	/// item_Campfire or item_StandingTorch, which start placement.
	/// </summary>
	public void ShowStructures () {

		inventoryPanel.transform.GetChild(1).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(19).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(22).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(33).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(37).gameObject.SetActive(false);

		// Sapling shares the white-or-red rule used by all the count-only slots.
		if (player.GetComponent<PlayerInventory> ().sapling > 0) {

			inventoryPanel.transform.GetChild(34).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(34).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(34).GetComponentInChildren<Text>().text = "Sapling (" + player.GetComponent<PlayerInventory>().sapling + ")";
			inventoryPanel.transform.GetChild(34).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().sapling <= 0) {

			inventoryPanel.transform.GetChild(34).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(34).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(34).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(34).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().campfire > 0) {

			inventoryPanel.transform.GetChild(35).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(35).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(35).GetComponentInChildren<Text>().text = "Campfire (" + player.GetComponent<PlayerInventory>().campfire + ")";
			inventoryPanel.transform.GetChild(35).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().campfire <= 0) {

			inventoryPanel.transform.GetChild(35).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(35).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(35).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(35).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().standingTorch > 0) {

			inventoryPanel.transform.GetChild(36).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(36).gameObject.GetComponent<Button>().interactable = true;
			inventoryPanel.transform.GetChild(36).GetComponentInChildren<Text>().text = "Standing Torch (" + player.GetComponent<PlayerInventory>().standingTorch + ")";
			inventoryPanel.transform.GetChild(36).gameObject.GetComponentInChildren<Text>().color = Color.white;
		}
		else if (player.GetComponent<PlayerInventory> ().standingTorch <= 0) {

			inventoryPanel.transform.GetChild(36).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(36).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(36).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(36).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
	}

	/// <summary>
	/// Fills weapon slots 38 to 41. Each label shows count and durability percent, green when that
	/// tool's hand value is current.
	/// </summary>
	public void ShowWeapons () {

		inventoryPanel.transform.GetChild(1).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(19).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(22).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(33).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(37).gameObject.SetActive(false);

		if (player.GetComponent<PlayerInventory> ().axe > 0) {

			// Unlike ShowEquipment, this uses != so every hand value other than 1 draws white, and
			// no state leaves the slot untouched.
			if (player.GetComponent<PlayerEquipment> ().hand != 1) {

				// Axe percent uses 80 as full. A durability of 40 gives 4000 / 80 = 50%.
				int dura = (100 * player.GetComponent<PlayerInventory>().axeDurability) / 80;
				inventoryPanel.transform.GetChild(38).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(38).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(38).GetComponentInChildren<Text>().text = "Axe (" + player.GetComponent<PlayerInventory>().axe + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(38).gameObject.GetComponentInChildren<Text>().color = Color.white;

			} else {

				int dura = (100 * player.GetComponent<PlayerInventory>().axeDurability) / 80;
				inventoryPanel.transform.GetChild(38).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(38).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(38).GetComponentInChildren<Text>().text = "Axe (" + player.GetComponent<PlayerInventory>().axe + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(38).gameObject.GetComponentInChildren<Text>().color = Color.green;
			}

		} else if (player.GetComponent<PlayerInventory> ().axe <= 0) {

			inventoryPanel.transform.GetChild(38).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(38).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(38).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(38).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().pickaxe > 0) {

			if (player.GetComponent<PlayerEquipment> ().hand != 2) {

				// Pickaxe percent uses 20 as full. A durability of 7 gives 700 / 20 = 35%.
				int dura = (100 * player.GetComponent<PlayerInventory>().pickaxeDurability) / 20;
				inventoryPanel.transform.GetChild(39).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(39).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(39).GetComponentInChildren<Text>().text = "Pickaxe (" + player.GetComponent<PlayerInventory>().pickaxe + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(39).gameObject.GetComponentInChildren<Text>().color = Color.white;

			} else {

				int dura = (100 * player.GetComponent<PlayerInventory>().pickaxeDurability) / 20;
				inventoryPanel.transform.GetChild(39).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(39).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(39).GetComponentInChildren<Text>().text = "Pickaxe (" + player.GetComponent<PlayerInventory>().pickaxe + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(39).gameObject.GetComponentInChildren<Text>().color = Color.green;
			}

		} else if (player.GetComponent<PlayerInventory> ().pickaxe <= 0) {

			inventoryPanel.transform.GetChild(39).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(39).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(39).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(39).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
			
		if (player.GetComponent<PlayerInventory> ().spear > 0) {

			if (player.GetComponent<PlayerEquipment> ().hand != 3) {

				// Spear percent uses 10 as full. A durability of 3 gives 30%.
				int dura = (100 * player.GetComponent<PlayerInventory>().spearDurability) / 10;
				inventoryPanel.transform.GetChild(40).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(40).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(40).GetComponentInChildren<Text>().text = "Spear (" + player.GetComponent<PlayerInventory>().spear + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(40).gameObject.GetComponentInChildren<Text>().color = Color.white;

			} else {

				int dura = (100 * player.GetComponent<PlayerInventory>().spearDurability) / 10;
				inventoryPanel.transform.GetChild(40).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(40).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(40).GetComponentInChildren<Text>().text = "Spear (" + player.GetComponent<PlayerInventory>().spear + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(40).gameObject.GetComponentInChildren<Text>().color = Color.green;
			}

		} else if (player.GetComponent<PlayerInventory> ().spear <= 0) {

			inventoryPanel.transform.GetChild(40).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(40).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(40).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(40).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory> ().torch > 0) {

			if (player.GetComponent<PlayerEquipment> ().hand != 4) {

				// Torch percent uses 90 as full. A durability of 45 gives 50%, and 1 gives 100 /
				// 90 = 1%.
				int dura = (100 * player.GetComponent<PlayerInventory>().torchDurability) / 90;
				inventoryPanel.transform.GetChild(41).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(41).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(41).GetComponentInChildren<Text>().text = "Torch (" + player.GetComponent<PlayerInventory>().torch + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(41).gameObject.GetComponentInChildren<Text>().color = Color.white;

			} else {

				int dura = (100 * player.GetComponent<PlayerInventory>().torchDurability) / 90;
				inventoryPanel.transform.GetChild(41).gameObject.SetActive(true);
				inventoryPanel.transform.GetChild(41).gameObject.GetComponent<Button>().interactable = true;
				inventoryPanel.transform.GetChild(41).GetComponentInChildren<Text>().text = "Torch (" + player.GetComponent<PlayerInventory>().torch + " | " + dura + "%)";
				inventoryPanel.transform.GetChild(41).gameObject.GetComponentInChildren<Text>().color = Color.green;
			}

		} else if (player.GetComponent<PlayerInventory> ().torch <= 0) {

			inventoryPanel.transform.GetChild(41).gameObject.SetActive(true);
			inventoryPanel.transform.GetChild(41).gameObject.GetComponent<Button>().interactable = false;
			inventoryPanel.transform.GetChild(41).gameObject.GetComponentInChildren<Text>().text = "???";
			inventoryPanel.transform.GetChild(41).gameObject.GetComponentInChildren<Text>().color = Color.red;
		}
	}



	/// <summary>
	/// Resets the panel to its top level. It hides child 1 and every slot and page child from 3 to
	/// 41 except 19, 22, 33 and 37, shows child 2, and closes the description container. Each item_
	/// method calls it after a successful action.
	/// </summary>
	public void ShowInventory () {

		// Child 1 off and child 2 on is the reverse of what each Show* method sets at its start.
		inventoryPanel.transform.GetChild(1).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(3).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(4).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(5).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(6).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(7).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(8).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(9).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(10).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(11).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(12).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(13).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(14).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(15).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(16).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(17).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(18).gameObject.SetActive(false);
		// Children 19, 22, 33 and 37 are turned on here and hidden by every Show* method, so only
		// one of the two groups is active at a time.
		inventoryPanel.transform.GetChild(19).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(20).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(21).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(22).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(23).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(24).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(25).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(26).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(27).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(28).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(29).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(30).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(31).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(32).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(33).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(34).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(35).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(36).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(37).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(38).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(39).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(40).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(41).gameObject.SetActive(false);
		// The description container is hidden before its entries, matching the closed state item()
		// produces on a second press.
		inventoryPanel.transform.GetChild(0).gameObject.SetActive(false);

		// Clearing each entry as well means the next item() call starts from a blank container,
		// even if an entry was left on.
		for (int i = 0; i < inventoryPanel.transform.GetChild(0).childCount; i++) {
			inventoryPanel.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Shows child 1 and hides child 2 plus children 10, 13, 17 and 20. It leaves every other child
	/// as it is, unlike the full reset in ShowInventory.
	/// </summary>
	public void HideCrafting () {

		inventoryPanel.transform.GetChild(1).gameObject.SetActive(true);
		inventoryPanel.transform.GetChild(2).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(10).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(13).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(17).gameObject.SetActive(false);
		inventoryPanel.transform.GetChild(20).gameObject.SetActive(false);
	}
}
