/*
 * Keeps the player's item counts and the durability of wearable and held gear, and slowly adds
 * gathered items over time. PlayerEquipment reads and resets the durability fields when gear wears
 * out. Each frame Update advances timerNature; once it passes a threshold it resets and adds one
 * random item, sooner when PlayerStats reports skill5.
 */
using UnityEngine;

public class PlayerInventory : MonoBehaviour {

	[Header("CONSUMABLES")]
	public int seeds;
	public int toastedSeeds;
	public int berries;
	public int roastedBerries;
	public int carrot;
	public int roastedCarrot;
	public int potato;
	public int cookedPotato;
	public int fish;
	public int cookedFish;
	public int meat;
	public int cookedMeat;
	public int monsterMeat;
	public int cookedMonsterMeat;

	[Header("EQUIPMENT")]
	public int strawHat;
	public int grassSuit;

	[Header("MATERIALS")]
	public int leaves;
	public int cutGrass;
	public int twigs;
	public int flint;
	public int rocks;
	public int log;
	public int stick;
	public int rope;
	public int boards;

	[Header("STRUCTURES")]
	public int sapling;
	public int campfire;
	public int standingTorch;

	[Header("WEAPONS")]
	public int axe;
	public int pickaxe;
	public int spear;
	public int torch;

	[HideInInspector] public float timerNature;

	/// <summary>
	/// These starting values match the ones PlayerEquipment restores when an item breaks, so a
	/// change here should be mirrored there.
	/// </summary>
	public int strawHatDurability = 3;
	public int grassSuitDurability = 180;
	public int axeDurability = 80;
	public int pickaxeDurability = 20;
	public int spearDurability = 10;
	public int torchDurability = 90;

	void Update() { //START OF UPDATE()

		//IF PLAYE HAS SKILL5 => FASTER GENERATION
		if (GetComponent<PlayerStats>().skill5) { //PLAYER HAS SKILL5

			// The timer grows at 0.9 times frame time, so 20 units take about 22.2 seconds; the 30
			// threshold below takes about 33.3.
			if (timerNature >= 20f) {

				timerNature = 0f;

				// The integer Range excludes its upper bound, so random is 1 to 4 and each of the
				// four items is equally likely.
				int random = Random.Range(1, 5);
				Debug.Log(random);

				if (random == 1) {

					GetComponent<PlayerInventory>().cutGrass += 1;

				} else if (random == 2) {

					GetComponent<PlayerInventory>().seeds += 1;

				} else if (random == 3) {

					GetComponent<PlayerInventory>().carrot += 1;

				} else if (random == 4) {

					GetComponent<PlayerInventory>().potato += 1;
				}

			} else {

				timerNature += Time.deltaTime * 0.9f;
			}

		} else {

			if (timerNature >= 30f) {

				timerNature = 0f;

				int random = Random.Range(1, 5);

				if (random == 1) {

					GetComponent<PlayerInventory>().cutGrass += 1;

				} else if (random == 2) {

					GetComponent<PlayerInventory>().seeds += 1;

				} else if (random == 3) {

					GetComponent<PlayerInventory>().carrot += 1;

				} else if (random == 4) {

					GetComponent<PlayerInventory>().potato += 1;
				}

			} else {

				timerNature += Time.deltaTime * 0.9f;
			}
		}

	} //END OF UPDATE()

} //END OF PLAYERINVENTORY
