/*
 * Drives a crafting menu built as one panel whose children are addressed by fixed index. Every
 * frame, Update colours each recipe row's label white when the player's PlayerInventory counts
 * (and, for cooked food, PlayerManager.canCook) cover that recipe and red otherwise. The Show
 * methods swap which index groups are visible, and itemCraft opens the detail entry under child 0
 * that matches the clicked button, reading the colour Update set. Each itemCraft_ method checks
 * the cost again, moves counts from ingredients to product and returns to the category view, so
 * reordering panel children breaks every index used here.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Methods read gameObject and transform, so the same component can sit on several buttons and
/// entries; each instance needs its own player and craftingPanel references assigned.
/// </summary>
public class HUD_Crafting : MonoBehaviour {

	/// <summary>
	/// Must carry both PlayerInventory and PlayerManager, which every method fetches afresh with
	/// GetComponent rather than caching.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Child 0 holds detail entries looked up by name, child 1 is switched on whenever the category
	/// entries 2, 10, 13, 17 and 20 are hidden, and recipe rows sit at 3–9, 11–12, 14–16, 18–19 and
	/// 21–24.
	/// </summary>
	public GameObject craftingPanel;

	/// <summary>
	/// Within each pair of tests the else-if is the exact complement of the if, so every listed row
	/// gets exactly one colour per frame. The bool operators &amp; and | evaluate both sides, which
	/// only costs extra GetComponent calls here.
	/// </summary>
	void Update(){
		// A cooked-food row needs both one raw unit and canCook; for example seeds 3 with canCook
		// false falls to the else-if and turns red.
		if (player.GetComponent<PlayerInventory>().seeds >= 1 & player.GetComponent<PlayerManager>().canCook) {
			craftingPanel.transform.GetChild (3).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().seeds <= 0 | player.GetComponent<PlayerManager>().canCook==false) {
			craftingPanel.transform.GetChild (3).GetComponentInChildren<Text>().color = Color.red;
		}

		// Rows 4 to 9 repeat the row 3 pattern, each paired with the raw field that the matching
		// itemCraft_ cooking method spends one of.
		if (player.GetComponent<PlayerInventory>().berries >= 1 & player.GetComponent<PlayerManager>().canCook) {
			craftingPanel.transform.GetChild (4).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().berries <= 0 | player.GetComponent<PlayerManager>().canCook==false) {
			craftingPanel.transform.GetChild (4).GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory>().carrot >= 1 & player.GetComponent<PlayerManager>().canCook) {
			craftingPanel.transform.GetChild (5).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().carrot <= 0 | player.GetComponent<PlayerManager>().canCook==false) {
			craftingPanel.transform.GetChild (5).GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory>().potato >= 1 & player.GetComponent<PlayerManager>().canCook) {
			craftingPanel.transform.GetChild (6).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().potato <= 0 | player.GetComponent<PlayerManager>().canCook==false) {
			craftingPanel.transform.GetChild (6).GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory>().fish >= 1 & player.GetComponent<PlayerManager>().canCook) {
			craftingPanel.transform.GetChild (7).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().fish <= 0 | player.GetComponent<PlayerManager>().canCook==false) {
			craftingPanel.transform.GetChild (7).GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory>().meat >= 1 & player.GetComponent<PlayerManager>().canCook) {
			craftingPanel.transform.GetChild (8).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().meat<= 0 | player.GetComponent<PlayerManager>().canCook==false) {
			craftingPanel.transform.GetChild (8).GetComponentInChildren<Text>().color = Color.red;
		}

		if (player.GetComponent<PlayerInventory>().monsterMeat >= 1 & player.GetComponent<PlayerManager>().canCook) {
			craftingPanel.transform.GetChild (9).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().monsterMeat <= 0 | player.GetComponent<PlayerManager>().canCook==false) {
			craftingPanel.transform.GetChild (9).GetComponentInChildren<Text>().color = Color.red;
		}

		// Same thresholds as itemCraft_StrawHat; rope 2, cutGrass 6, leaves 11 fails the leaves
		// test, so the else-if's leaves <= 11 catches it and the row goes red.
		if (player.GetComponent<PlayerInventory>().rope >=2 & player.GetComponent<PlayerInventory>().cutGrass >= 6 & player.GetComponent<PlayerInventory>().leaves >= 12){
			craftingPanel.transform.GetChild (11).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().rope <= 1 | player.GetComponent<PlayerInventory>().cutGrass <= 5 | player.GetComponent<PlayerInventory>().leaves <= 11){
			craftingPanel.transform.GetChild (11).GetComponentInChildren<Text>().color = Color.red;
		} 

		// Mirrors itemCraft_GrassSuit: 4 rope and 16 cutGrass; 3 rope with 20 cutGrass is red.
		if (player.GetComponent<PlayerInventory>().rope >= 4 & player.GetComponent<PlayerInventory>().cutGrass >= 16){
			craftingPanel.transform.GetChild (12).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().rope <= 3 | player.GetComponent<PlayerInventory>().cutGrass <= 15){
			craftingPanel.transform.GetChild (12).GetComponentInChildren<Text>().color = Color.red;
		}

		// Row 14 uses OR because itemCraft_Stick has two routes, 2 twigs or 1 log; twigs 1 with
		// log 1 is white and the log route will be taken.
		if (player.GetComponent<PlayerInventory>().twigs >= 2 | player.GetComponent<PlayerInventory>().log >= 1){
			craftingPanel.transform.GetChild (14).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().twigs <= 1 & player.GetComponent<PlayerInventory>().log <= 0){
			craftingPanel.transform.GetChild (14).GetComponentInChildren<Text>().color = Color.red;
		} 

		// Row 15 follows the 6 cutGrass cost of itemCraft_Rope.
		if(player.GetComponent<PlayerInventory>().cutGrass >= 6){
			craftingPanel.transform.GetChild (15).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().cutGrass <= 5){
			craftingPanel.transform.GetChild (15).GetComponentInChildren<Text>().color = Color.red;
		} 

		// Row 16 follows the 2 log cost of itemCraft_Boards; a single log leaves it red.
		if(player.GetComponent<PlayerInventory>().log >= 2){
			craftingPanel.transform.GetChild (16).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().log <= 1){
			craftingPanel.transform.GetChild (16).GetComponentInChildren<Text>().color = Color.red;
		} 

		// All three campfire costs must hold; rocks 2, log 3, cutGrass 5 is red through the
		// cutGrass <= 5 test.
		if (player.GetComponent<PlayerInventory>().rocks >= 2 & player.GetComponent<PlayerInventory>().log >= 3 & player.GetComponent<PlayerInventory>().cutGrass >= 6){
			craftingPanel.transform.GetChild (18).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().rocks <= 1 | player.GetComponent<PlayerInventory>().log <= 2 | player.GetComponent<PlayerInventory>().cutGrass <= 5){
			craftingPanel.transform.GetChild (18).GetComponentInChildren<Text>().color = Color.red;
		} 

		// Row 19 requires an already crafted torch as one ingredient, so it stays red until
		// itemCraft_Torch has succeeded.
		if (player.GetComponent<PlayerInventory>().torch >= 1 & player.GetComponent<PlayerInventory>().cutGrass >= 3 & player.GetComponent<PlayerInventory>().stick >= 3){
			craftingPanel.transform.GetChild (19).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().torch <= 0 | player.GetComponent<PlayerInventory>().cutGrass <= 2 | player.GetComponent<PlayerInventory>().stick <= 2){
			craftingPanel.transform.GetChild (19).GetComponentInChildren<Text>().color = Color.red;
		} 

		// Rows 21 and 22 differ only in flint, 1 against 2; with flint 1 and stick 2 row 21 is
		// white and row 22 red.
		if (player.GetComponent<PlayerInventory>().flint >= 1 & player.GetComponent<PlayerInventory>().stick >= 2){
			craftingPanel.transform.GetChild (21).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().flint <= 0 | player.GetComponent<PlayerInventory>().stick <= 1){
			craftingPanel.transform.GetChild (21).GetComponentInChildren<Text>().color = Color.red;
		} 

		if (player.GetComponent<PlayerInventory>().flint >= 2 & player.GetComponent<PlayerInventory>().stick >= 2){
			craftingPanel.transform.GetChild (22).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().flint <= 1 | player.GetComponent<PlayerInventory>().stick <= 1){
			craftingPanel.transform.GetChild (22).GetComponentInChildren<Text>().color = Color.red;
		} 

		// Row 23 adds rope to the flint and stick test, matching itemCraft_Spear's three costs.
		if (player.GetComponent<PlayerInventory>().flint >= 2 & player.GetComponent<PlayerInventory>().rope >= 2 & player.GetComponent<PlayerInventory>().stick >= 3){
			craftingPanel.transform.GetChild (23).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().flint <= 1 | player.GetComponent<PlayerInventory>().rope <= 1 | player.GetComponent<PlayerInventory>().stick <= 2){
			craftingPanel.transform.GetChild (23).GetComponentInChildren<Text>().color = Color.red;
		} 

		// Row 24 matches itemCraft_Torch: 2 cutGrass and 2 sticks.
		if (player.GetComponent<PlayerInventory>().cutGrass >= 2 & player.GetComponent<PlayerInventory>().stick >= 2){
			craftingPanel.transform.GetChild (24).GetComponentInChildren<Text>().color = Color.white;
		} else if (player.GetComponent<PlayerInventory>().cutGrass <= 1 | player.GetComponent<PlayerInventory>().stick <= 1){
			craftingPanel.transform.GetChild (24).GetComponentInChildren<Text>().color = Color.red;
		} 
	}

	/// <summary>
	/// Called from a button; toggles the detail entry whose name is the button's name with "Button"
	/// replaced by "Text", and shows or hides that entry's first child by the button label's
	/// colour.
	/// </summary>
	public void itemCraft(){
		// Replace swaps every occurrence, so a button named "RopeButton" looks for "RopeText"
		// under child 0. If no such direct child exists, FindChild returns null and the next
		// access throws.
		string targetText = gameObject.name.Replace("Button", "Text");

		// A second click on the same button finds its entry already active and closes both the
		// entry and the child 0 container.
		if (craftingPanel.transform.GetChild (0).FindChild (targetText).gameObject.activeSelf) {
			craftingPanel.transform.GetChild (0).gameObject.SetActive (false);
			craftingPanel.transform.GetChild (0).FindChild (targetText).gameObject.SetActive (false);
		} else if (!craftingPanel.transform.GetChild (0).FindChild (targetText).gameObject.activeSelf) {
			// Every entry under child 0 is switched off first so only the newly chosen one remains
			// visible when the container opens.
			for (int i = 0; i < craftingPanel.transform.GetChild (0).childCount; i++) {
				craftingPanel.transform.GetChild (0).GetChild (i).gameObject.SetActive (false);
			}
			craftingPanel.transform.GetChild (0).gameObject.SetActive (true);
			craftingPanel.transform.GetChild (0).FindChild (targetText).gameObject.SetActive (true);
				// The label colour written by Update each frame stands in for whether the recipe
				// is affordable: red hides the entry's first child, white shows it. A colour other
				// than these two leaves that child as it was.
				if (gameObject.GetComponentInChildren<Text> ().color == Color.red) {
					craftingPanel.transform.GetChild (0).FindChild (targetText).GetChild (0).gameObject.SetActive (false);
				} else if (gameObject.GetComponentInChildren<Text> ().color == Color.white) {
					craftingPanel.transform.GetChild (0).FindChild (targetText).GetChild (0).gameObject.SetActive (true);
				}
		}
	}

	/// <summary>
	/// Re-tests canCook and the seed count because the call can arrive whatever the row colour
	/// shows. On success it trades one seed for one toastedSeeds, switches off this object's parent
	/// and grandparent, then ShowCrafting restores the category view.
	/// </summary>
	public void itemCraft_ToastedSeeds(){
		if (player.GetComponent<PlayerManager>().canCook & player.GetComponent<PlayerInventory>().seeds>=1){
			player.GetComponent<PlayerInventory>().seeds --;
			player.GetComponent<PlayerInventory>().toastedSeeds ++;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	/// <summary>
	/// Same pattern as itemCraft_ToastedSeeds with berries into roastedBerries; the five methods
	/// below repeat it for carrot, potato, fish, meat and monsterMeat.
	/// </summary>
	public void itemCraft_RoastedBerries(){
		if (player.GetComponent<PlayerManager>().canCook & player.GetComponent<PlayerInventory>().berries>=1){
			player.GetComponent<PlayerInventory>().berries --;
			player.GetComponent<PlayerInventory>().roastedBerries ++;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_RoastedCarrot(){
		if (player.GetComponent<PlayerManager>().canCook & player.GetComponent<PlayerInventory>().carrot>=1){
			player.GetComponent<PlayerInventory>().carrot --;
			player.GetComponent<PlayerInventory>().roastedCarrot ++;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_CookedPotato(){
		if (player.GetComponent<PlayerManager>().canCook & player.GetComponent<PlayerInventory>().potato>=1){
			player.GetComponent<PlayerInventory>().potato --;
			player.GetComponent<PlayerInventory>().cookedPotato ++;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_CookedFish(){
		if (player.GetComponent<PlayerManager>().canCook & player.GetComponent<PlayerInventory>().fish>=1){
			player.GetComponent<PlayerInventory>().fish --;
			player.GetComponent<PlayerInventory>().cookedFish ++;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_CookedMeat(){
		if (player.GetComponent<PlayerManager>().canCook & player.GetComponent<PlayerInventory>().meat>=1){
			player.GetComponent<PlayerInventory>().meat --;
			player.GetComponent<PlayerInventory>().cookedMeat ++;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_CookedMonsterMeat(){
		if (player.GetComponent<PlayerManager>().canCook & player.GetComponent<PlayerInventory>().monsterMeat>=1){
			player.GetComponent<PlayerInventory>().monsterMeat --;
			player.GetComponent<PlayerInventory>().cookedMonsterMeat ++;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	/// <summary>
	/// Twigs are preferred: with twigs 3 and log 5 the first branch spends 2 twigs. Only when twigs
	/// is 1 or 0 and at least one log exists does the second branch spend a log instead; both give
	/// one stick.
	/// </summary>
	public void itemCraft_Stick(){
		if (player.GetComponent<PlayerInventory>().twigs >= 2){
			player.GetComponent<PlayerInventory>().twigs -= 2;
			player.GetComponent<PlayerInventory>().stick += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		} else if (player.GetComponent<PlayerInventory>().log >= 1 & player.GetComponent<PlayerInventory>().twigs <=1){
			player.GetComponent<PlayerInventory>().log --;
			player.GetComponent<PlayerInventory>().stick += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	/// <summary>
	/// Six cutGrass become one rope; at cutGrass 11 one call leaves 5 and a second call does
	/// nothing.
	/// </summary>
	public void itemCraft_Rope(){ 
		if (player.GetComponent<PlayerInventory>().cutGrass>=6){
			player.GetComponent<PlayerInventory>().cutGrass-= 6;
			player.GetComponent<PlayerInventory>().rope += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	/// <summary>
	/// Two logs become one boards with no ownership limit, so repeated calls keep converting while
	/// log is 2 or more.
	/// </summary>
	public void itemCraft_Boards(){
		if (player.GetComponent<PlayerInventory>().log >= 2){
			player.GetComponent<PlayerInventory>().log -= 2;
			player.GetComponent<PlayerInventory>().boards += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	/// <summary>
	/// Besides the costs Update checks, this requires strawHat to be 0, so the method never raises
	/// it above 1; a white row can still refuse the craft once one is owned.
	/// </summary>
	public void itemCraft_StrawHat(){
		if (player.GetComponent<PlayerInventory>().rope >= 2 & player.GetComponent<PlayerInventory>().cutGrass >= 6 & player.GetComponent<PlayerInventory>().leaves >= 12 & player.GetComponent<PlayerInventory>().strawHat==0) {
			player.GetComponent<PlayerInventory>().rope -= 2;
			player.GetComponent<PlayerInventory>().cutGrass -= 6;
			player.GetComponent<PlayerInventory>().leaves -= 12;
			player.GetComponent<PlayerInventory>().strawHat += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_GrassSuit(){
		// Spends 4 rope and 16 cutGrass, and like the straw hat only when grassSuit is 0.
		if (player.GetComponent<PlayerInventory>().rope >= 4 & player.GetComponent<PlayerInventory>().cutGrass >= 16 & player.GetComponent<PlayerInventory>().grassSuit == 0) {
			player.GetComponent<PlayerInventory>().rope -= 4;
			player.GetComponent<PlayerInventory>().cutGrass -= 16;
			player.GetComponent<PlayerInventory>().grassSuit += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_Campfire(){
		// Spends 2 rocks, 3 logs and 6 cutGrass for a campfire, only while campfire is 0.
		if (player.GetComponent<PlayerInventory>().rocks >= 2 & player.GetComponent<PlayerInventory>().log >= 3 & player.GetComponent<PlayerInventory>().cutGrass >= 6 & player.GetComponent<PlayerInventory>().campfire == 0) {
			player.GetComponent<PlayerInventory>().rocks -= 2;
			player.GetComponent<PlayerInventory>().log -= 3;
			player.GetComponent<PlayerInventory>().cutGrass -= 6;
			player.GetComponent<PlayerInventory>().campfire += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_StandingTorch(){
		// Consumes the torch itself along with 3 cutGrass and 3 sticks; that returns torch to 0,
		// which lets itemCraft_Torch run again.
		if (player.GetComponent<PlayerInventory>().torch >= 1 & player.GetComponent<PlayerInventory>().cutGrass >= 3 & player.GetComponent<PlayerInventory>().stick>=3 & player.GetComponent<PlayerInventory>().standingTorch == 0) {
			player.GetComponent<PlayerInventory>().torch -= 1;
			player.GetComponent<PlayerInventory>().cutGrass -= 3;
			player.GetComponent<PlayerInventory>().stick -= 3;
			player.GetComponent<PlayerInventory>().standingTorch += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_Axe(){
		// One flint and two sticks give an axe, only while axe is 0.
		if (player.GetComponent<PlayerInventory>().flint >= 1 & player.GetComponent<PlayerInventory>().stick>=2 & player.GetComponent<PlayerInventory>().axe == 0) {
			player.GetComponent<PlayerInventory>().flint -= 1;
			player.GetComponent<PlayerInventory>().stick -= 2;
			player.GetComponent<PlayerInventory>().axe += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_Pickaxe(){
		// Same stick cost as the axe but two flint, again limited to one pickaxe.
		if (player.GetComponent<PlayerInventory>().flint >= 2 & player.GetComponent<PlayerInventory>().stick>=2 & player.GetComponent<PlayerInventory>().pickaxe == 0) {
			player.GetComponent<PlayerInventory>().flint -= 2;
			player.GetComponent<PlayerInventory>().stick -= 2;
			player.GetComponent<PlayerInventory>().pickaxe += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_Spear(){
		// Two flint, two rope and three sticks give one spear, only while spear is 0.
		if (player.GetComponent<PlayerInventory>().flint >= 2 & player.GetComponent<PlayerInventory>().rope>=2 & player.GetComponent<PlayerInventory>().stick>=3 & player.GetComponent<PlayerInventory>().spear == 0) {
			player.GetComponent<PlayerInventory>().flint -= 2;
			player.GetComponent<PlayerInventory>().rope -= 2;
			player.GetComponent<PlayerInventory>().stick -= 3;
			player.GetComponent<PlayerInventory>().spear += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
			ShowCrafting();
		}
	}

	public void itemCraft_Torch(){
		// Two cutGrass and two sticks give one torch; the torch == 0 test limits it to one held at
		// a time.
		if (player.GetComponent<PlayerInventory>().cutGrass >= 2 & player.GetComponent<PlayerInventory>().stick>=2 & player.GetComponent<PlayerInventory>().torch == 0) {
			player.GetComponent<PlayerInventory>().cutGrass-= 2;
			player.GetComponent<PlayerInventory>().stick -= 2;
			player.GetComponent<PlayerInventory>().torch += 1;
			transform.parent.gameObject.SetActive(false);
			transform.parent.parent.gameObject.SetActive (false);
		}
	}

	//SUB-MENUS
	public void ShowConsumables(){
		// Switches from category view to the consumables rows: child 1 on, the five category
		// entries off, rows 3–9 on. Rows from other groups are not touched, so this expects
		// ShowCrafting to have hidden them beforehand.
		craftingPanel.transform.GetChild(1).gameObject.SetActive (true);

		craftingPanel.transform.GetChild(2).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(10).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(13).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(17).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(20).gameObject.SetActive(false);

		craftingPanel.transform.GetChild(3).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(4).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(5).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(6).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(7).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(8).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(9).gameObject.SetActive(true);
	}

	/// <summary>
	/// Same switch as ShowConsumables but reveals equipment rows 11 and 12.
	/// </summary>
	public void ShowEquipment(){
		craftingPanel.transform.GetChild(1).gameObject.SetActive (true);

		craftingPanel.transform.GetChild(2).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(10).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(13).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(17).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(20).gameObject.SetActive(false);

		craftingPanel.transform.GetChild(11).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(12).gameObject.SetActive(true);
	}

	/// <summary>
	/// Reveals material rows 14 to 16, which Update colours for stick, rope and boards.
	/// </summary>
	public void ShowMaterials(){
		craftingPanel.transform.GetChild(1).gameObject.SetActive (true);

		craftingPanel.transform.GetChild(2).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(10).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(13).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(17).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(20).gameObject.SetActive(false);

		craftingPanel.transform.GetChild(14).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(15).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(16).gameObject.SetActive(true);
	}

	/// <summary>
	/// Reveals structure rows 18 and 19, coloured for campfire and standing torch.
	/// </summary>
	public void ShowStructures(){
		craftingPanel.transform.GetChild(1).gameObject.SetActive (true);

		craftingPanel.transform.GetChild(2).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(10).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(13).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(17).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(20).gameObject.SetActive(false);

		craftingPanel.transform.GetChild(18).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(19).gameObject.SetActive(true);
	}

	/// <summary>
	/// Reveals weapon rows 21 to 24, coloured for axe, pickaxe, spear and torch.
	/// </summary>
	public void ShowWeapons(){
		craftingPanel.transform.GetChild(1).gameObject.SetActive (true);

		craftingPanel.transform.GetChild(2).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(10).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(13).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(17).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(20).gameObject.SetActive(false);

		craftingPanel.transform.GetChild(21).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(22).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(23).gameObject.SetActive(true);
		craftingPanel.transform.GetChild(24).gameObject.SetActive(true);
	}

	/// <summary>
	/// Returns to the category view: child 1 off, category entries 2, 10, 13, 17 and 20 on, and
	/// every recipe row off, so any sub-menu left open is closed.
	/// </summary>
	public void ShowCrafting(){
		craftingPanel.transform.GetChild(1).gameObject.SetActive (false);
		craftingPanel.transform.GetChild(2).gameObject.SetActive(true);

		craftingPanel.transform.GetChild(3).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(4).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(5).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(6).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(7).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(8).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(9).gameObject.SetActive(false);

		craftingPanel.transform.GetChild(10).gameObject.SetActive(true);

		craftingPanel.transform.GetChild(11).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(12).gameObject.SetActive(false);

		craftingPanel.transform.GetChild(13).gameObject.SetActive(true);

		craftingPanel.transform.GetChild(14).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(15).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(16).gameObject.SetActive(false);

		craftingPanel.transform.GetChild(17).gameObject.SetActive(true);
		
		craftingPanel.transform.GetChild(18).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(19).gameObject.SetActive(false);
		
		craftingPanel.transform.GetChild(20).gameObject.SetActive(true);

		craftingPanel.transform.GetChild(21).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(22).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(23).gameObject.SetActive(false);
		craftingPanel.transform.GetChild(24).gameObject.SetActive(false);

		// The detail container and each entry inside it are closed too, so a later itemCraft
		// always starts from a closed state.
		craftingPanel.transform.GetChild(0).gameObject.SetActive(false);
		for (int i = 0; i < craftingPanel.transform.GetChild (0).childCount; i++) {
			craftingPanel.transform.GetChild (0).GetChild (i).gameObject.SetActive (false);
		}
	}
		/// <summary>
		/// Hides the category entries and shows child 1 like the start of each Show method, but
		/// reveals no recipe rows and leaves child 0 and its entries as they were.
		/// </summary>
		public void HideCrafting() {
			craftingPanel.transform.GetChild (1).gameObject.SetActive (true);
			
			craftingPanel.transform.GetChild (2).gameObject.SetActive (false);
			craftingPanel.transform.GetChild (10).gameObject.SetActive (false);
			craftingPanel.transform.GetChild (13).gameObject.SetActive (false);
			craftingPanel.transform.GetChild (17).gameObject.SetActive (false);
			craftingPanel.transform.GetChild (20).gameObject.SetActive (false);
		}
	}
