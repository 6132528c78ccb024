/*
 * Routes on-screen button presses to gameplay and menu changes for a player object and a game
 * manager object, which are both set in the Inspector and reached through their components on
 * every call. Start fills the skills panel and the stats text before the menu is first opened.
 * Action turns one tap into building, gathering, tool use or fishing, based on the building and
 * raycast flags and the equipped hand. The menu methods switch HUD groups, tab buttons and panels
 * by child index, so they depend on the order of children in the scene hierarchy. The skill
 * methods and the rewarded-ad callback change PlayerStats and GameManager_Game.canVideo, and the
 * menu methods read those values back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Each public method is meant to be wired to a UI event. The skill info and learn methods act on
/// the GameObject this component is attached to, through gameObject, its Button and its parents.
/// Those methods therefore need a copy of the component on each skill button and learn button, not
/// only on a shared HUD object.
/// </summary>
public class HUD_Buttons : MonoBehaviour
{
    /// <summary>
    /// Must carry AudioSource, PlayerStats, PlayerEquipment, PlayerInventory and PlayerInfo, and
    /// have CameraBuilding and CameraActionRaycasts on itself or a child, because every method
    /// looks these up with GetComponent instead of caching them.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Must carry GameManager_Game, which supplies the menu, HUD, panels, sounds and canVideo, and
    /// must also carry SaveLoad for the save and death buttons.
    /// </summary>
    public GameObject gameManagerGame;

    /// <summary>
    /// Cached once in Start and used only by Action, which swaps the clip before each Play. A call
    /// to Action before Start has run would find this still null.
    /// </summary>
    private AudioSource p_AudioSource;

    /// <summary>
    /// Sets up the same skills-panel state that Menu_Skills sets, plus the stats text that Menu and
    /// Menu_Menu write, so the panels are correct even if they are shown without going through
    /// those methods.
    /// </summary>
    void Start()
    {
        p_AudioSource = player.GetComponent<AudioSource>();

        // The else-if tests the opposite condition, so exactly one branch runs. Either the ad
        // button under skills panel child 3 is enabled with white text, or it is disabled with red
        // text.
        if (gameManagerGame.GetComponent<GameManager_Game>().canVideo)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(3).gameObject.GetComponent<Button>().interactable = true;
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(3).gameObject.GetComponentInChildren<Text>().color = Color.white;
        }
        else if (!gameManagerGame.GetComponent<GameManager_Game>().canVideo)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(3).gameObject.GetComponent<Button>().interactable = false;
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(3).gameObject.GetComponentInChildren<Text>().color = Color.red;
        }

        // Only learned skills are touched here, and their buttons (children 1 to 5 of skills panel
        // child 2) are disabled. Buttons for unlearned skills keep whatever interactable state the
        // scene gave them.
        if (player.GetComponent<PlayerStats>().skill1)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(1).gameObject.GetComponent<Button>().interactable = false;
        }

        if (player.GetComponent<PlayerStats>().skill2)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(2).gameObject.GetComponent<Button>().interactable = false;
        }

        if (player.GetComponent<PlayerStats>().skill3)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(3).gameObject.GetComponent<Button>().interactable = false;
        }

        if (player.GetComponent<PlayerStats>().skill4)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(4).gameObject.GetComponent<Button>().interactable = false;
        }

        if (player.GetComponent<PlayerStats>().skill5)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(5).gameObject.GetComponent<Button>().interactable = false;
        }

		// Stats panel children 0, 1, 3 and 4 receive rich-text lines such as "Health: 80/100" with
		// the label in bold. Child 2 is never written by this class.
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "<b>Health:</b> " + player.GetComponent<PlayerStats>().health + "/" + player.GetComponent<PlayerStats>().healthMax;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "<b>Hunger:</b> " + player.GetComponent<PlayerStats>().hunger + "/" + player.GetComponent<PlayerStats>().hungerMax;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(3).gameObject.GetComponent<Text>().text = "<b>Skill Points:</b> " + player.GetComponent<PlayerStats>().skillPoints;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(4).gameObject.GetComponent<Text>().text = "<b>XP:</b> " + player.GetComponent<PlayerStats>().exp + " / " + player.GetComponent<PlayerStats>().expReq;
	}

// Actions when you touch the action button, depending on what you have in your hand and what's in your sights
    public void Action()
    {
        // The three building flags are tested in priority order, so at most one createObject call
        // runs per tap. The argument is simply paired with the flag that was set. This chain is
        // not an else of the blocks below it, so the same tap can build and then also gather or
        // use a tool.
        if (player.GetComponentInChildren<CameraBuilding>().buildCampfire)
        {
            player.GetComponentInChildren<CameraBuilding>().createObject(1);
        }
        else if (player.GetComponentInChildren<CameraBuilding>().buildSapling)
        {
            player.GetComponentInChildren<CameraBuilding>().createObject(2);
        }
        else if (player.GetComponentInChildren<CameraBuilding>().buildStandingTorch)
        {
            player.GetComponentInChildren<CameraBuilding>().createObject(3);
        }

        // Gathering works with any hand. Action clears every flag, so the axe, pickaxe and spear
        // blocks, which test the same targets again, find none of them and take no durability.
        if (player.GetComponentInChildren<CameraActionRaycasts>().grass || player.GetComponentInChildren<CameraActionRaycasts>().sapling || player.GetComponentInChildren<CameraActionRaycasts>().berryBush || player.GetComponentInChildren<CameraActionRaycasts>().flint || player.GetComponentInChildren<CameraActionRaycasts>().potato || player.GetComponentInChildren<CameraActionRaycasts>().carrot)
        {
            player.GetComponentInChildren<CameraActionRaycasts>().Action();
        }

		// Hand is a single int, so at most one of the hand 1, 2 and 3 blocks runs per tap. Any
		// other value runs none of them, and only the hand-independent gathering block above can
		// act.
		if (player.GetComponent<PlayerEquipment>().hand == 1)
        {
			if (player.GetComponentInChildren<CameraActionRaycasts>().tree || player.GetComponentInChildren<CameraActionRaycasts>().grass || player.GetComponentInChildren<CameraActionRaycasts>().sapling || player.GetComponentInChildren<CameraActionRaycasts>().berryBush || player.GetComponentInChildren<CameraActionRaycasts>().flint  || player.GetComponentInChildren<CameraActionRaycasts>().potato || player.GetComponentInChildren<CameraActionRaycasts>().carrot)
            {
                player.GetComponentInChildren<CameraActionRaycasts>().Action();
                // One point of durability is removed for each qualifying tap. No lower bound is
                // applied here.
                player.GetComponent<PlayerInventory>().axeDurability--;
                // The clip is reassigned before each Play because the same AudioSource also plays
                // the pickaxe sound.
                p_AudioSource.clip = gameManagerGame.GetComponent<GameManager_Game>().axeSound;
                p_AudioSource.Play();
            }
        }

        if (player.GetComponent<PlayerEquipment>().hand == 2)
        {
            if (player.GetComponentInChildren<CameraActionRaycasts>().boulder || player.GetComponentInChildren<CameraActionRaycasts>().grass || player.GetComponentInChildren<CameraActionRaycasts>().sapling || player.GetComponentInChildren<CameraActionRaycasts>().berryBush || player.GetComponentInChildren<CameraActionRaycasts>().flint || player.GetComponentInChildren<CameraActionRaycasts>().potato || player.GetComponentInChildren<CameraActionRaycasts>().carrot)
            {
                player.GetComponentInChildren<CameraActionRaycasts>().Action();
                player.GetComponent<PlayerInventory>().pickaxeDurability--;
                p_AudioSource.clip = gameManagerGame.GetComponent<GameManager_Game>().pickaxeSound;
                p_AudioSource.Play();
            }
        }

        // With the spear, gathering and fishing are tested independently. A tap that hits grass
        // while below the height threshold gathers it and fishes, for one spear durability.
        if (player.GetComponent<PlayerEquipment>().hand == 3)
        {
            if (player.GetComponentInChildren<CameraActionRaycasts>().grass || player.GetComponentInChildren<CameraActionRaycasts>().sapling || player.GetComponentInChildren<CameraActionRaycasts>().berryBush || player.GetComponentInChildren<CameraActionRaycasts>().flint || player.GetComponentInChildren<CameraActionRaycasts>().potato || player.GetComponentInChildren<CameraActionRaycasts>().carrot)
            {
                player.GetComponentInChildren<CameraActionRaycasts>().Action();
                player.GetComponent<PlayerInventory>().spearDurability -= 1;
            }

            // This height test does not depend on the raycast flags, so any spear tap below y = 19
            // fishes, even when nothing is targeted.
            if (player.transform.position.y < 19)
            {
                int catchFish;
                // UnityEngine.Random.Range with int arguments excludes the upper bound. With
                // skill5 the result is one of -3 to 2, so 2 of the 6 values catch 1 or 2 fish.
                // Without skill5 the result is one of -4 to 1, so only the value 1 catches, which
                // is 1 in 6, and it always yields one fish.
                if (player.GetComponent<PlayerStats>().skill5)
                {
                    catchFish = Random.Range(-3, 3);
                }
                else
                {
                    catchFish = Random.Range(-4, 2);
                }

                // The rolled number is used directly as the fish count, so any value of zero or
                // below gives nothing and shows the retry message instead.
                if (catchFish > 0)
                {
                    player.GetComponent<PlayerInventory>().fish += catchFish;
                    player.GetComponent<PlayerInfo>().text = "FISH x" + catchFish;
                    player.GetComponent<PlayerInfo>().show = true;
                }
                else
                {
                    player.GetComponent<PlayerInfo>().text = "Try again. :)";
                    player.GetComponent<PlayerInfo>().show = true;
                }

                // Each fishing attempt costs one durability, whether it succeeds or fails. This
                // comes on top of the point already taken above if the same tap also gathered
                // something.
                player.GetComponent<PlayerInventory>().spearDurability -= 1;
            }
        }
    }

// Open Menu Buttons

    public void Menu()
    {
        // Opens the menu and hides all five HUD children, then shows the first tab. It uses the
        // same tab pattern as Menu_Menu, so the stats text is fresh each time the menu opens.
        gameManagerGame.GetComponent<GameManager_Game>().menu.SetActive(true);
		gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(0).gameObject.SetActive(false);
		gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(1).gameObject.SetActive(false);
		gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(2).gameObject.SetActive(false);
		gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(3).gameObject.SetActive(false);
		gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(4).gameObject.SetActive(false);

		// Tab pattern: menu button i goes with panel i. The current tab's button is made
		// non-interactable and its panel is shown. Every other button is re-enabled and its panel
		// is hidden.
		gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(0).gameObject.GetComponent<Button>().interactable = false;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).gameObject.SetActive(true);
		gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(1).gameObject.GetComponent<Button>().interactable = true;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(1).gameObject.SetActive(false);
		gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(2).gameObject.GetComponent<Button>().interactable = true;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(2).gameObject.SetActive(false);
		gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(3).gameObject.GetComponent<Button>().interactable = true;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).gameObject.SetActive(false);

		// The values are read at call time, so changes made since Start, such as a higher
		// healthMax from a learned skill, show up here.
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "<b>Health:</b> " + player.GetComponent<PlayerStats>().health + "/" + player.GetComponent<PlayerStats>().healthMax;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "<b>Hunger:</b> " + player.GetComponent<PlayerStats>().hunger + "/" + player.GetComponent<PlayerStats>().hungerMax;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(3).gameObject.GetComponent<Text>().text = "<b>Skill Points:</b> " + player.GetComponent<PlayerStats>().skillPoints;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(4).gameObject.GetComponent<Text>().text = "<b>XP:</b> " + player.GetComponent<PlayerStats>().exp + " / " + player.GetComponent<PlayerStats>().expReq;
	}

// Close Menu Buttons

    public void Menu_Saving()
    {
        // Saving runs before the scene change so that it captures the current scene's state. The
        // game then loads build index 0.
        gameManagerGame.GetComponent<SaveLoad>().Saving();
        SceneManager.LoadScene(0);
    }

    public void Menu_Back()
    {
        // Closes the menu and turns HUD children 0, 2, 3 and 4 back on. HUD child 1, which Menu
        // hid, is not reactivated here, unlike in HandleShowResult.
        gameManagerGame.GetComponent<GameManager_Game>().menu.SetActive(false);
        gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(0).gameObject.SetActive(true);
        gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(2).gameObject.SetActive(true);
        gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(3).gameObject.SetActive(true);
		gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(4).gameObject.SetActive(true);
	}

// Death Menu Buttons

    public void Menu_Death()
    {
        // SaveLoad.Removing is called first, and then the game loads build index 1.
        gameManagerGame.GetComponent<SaveLoad>().Removing();
        SceneManager.LoadScene(1);
    }

// Menu Screen Buttons

    public void Menu_Menu()
    {
        // Selects tab 0 and refreshes its stats text. Only menu buttons and panels change here;
        // the HUD is left as it is.
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(0).gameObject.GetComponent<Button>().interactable = false;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).gameObject.SetActive(true);
		gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(1).gameObject.GetComponent<Button>().interactable = true;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(1).gameObject.SetActive(false);
		gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(2).gameObject.GetComponent<Button>().interactable = true;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(2).gameObject.SetActive(false);
		gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(3).gameObject.GetComponent<Button>().interactable = true;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).gameObject.SetActive(false);

		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text>().text = "<b>Health:</b> " + player.GetComponent<PlayerStats>().health + "/" + player.GetComponent<PlayerStats>().healthMax;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "<b>Hunger:</b> " + player.GetComponent<PlayerStats>().hunger + "/" + player.GetComponent<PlayerStats>().hungerMax;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(3).gameObject.GetComponent<Text>().text = "<b>Skill Points:</b> " + player.GetComponent<PlayerStats>().skillPoints;
		gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).GetChild(4).gameObject.GetComponent<Text>().text = "<b>XP:</b> " + player.GetComponent<PlayerStats>().exp + " / " + player.GetComponent<PlayerStats>().expReq;
	}

// Inventory Screen Button

    public void Menu_Inventory()
    {
        // Selects tab 1 using the same pattern. Unlike the stats tab, nothing is refreshed.
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(0).gameObject.GetComponent<Button>().interactable = true;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).gameObject.SetActive(false);
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(1).gameObject.GetComponent<Button>().interactable = false;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(1).gameObject.SetActive(true);
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(2).gameObject.GetComponent<Button>().interactable = true;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(2).gameObject.SetActive(false);
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(3).gameObject.GetComponent<Button>().interactable = true;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).gameObject.SetActive(false);
    }

// Crafting Screen Buttons

    public void Menu_Crafting()
    {
        // Selects tab 2 using the same pattern, with no content refresh.
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(0).gameObject.GetComponent<Button>().interactable = true;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).gameObject.SetActive(false);
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(1).gameObject.GetComponent<Button>().interactable = true;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(1).gameObject.SetActive(false);
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(2).gameObject.GetComponent<Button>().interactable = false;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(2).gameObject.SetActive(true);
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(3).gameObject.GetComponent<Button>().interactable = true;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).gameObject.SetActive(false);
    }

// Skills Screen Buttons

    public void Menu_Skills()
    {
        // Selects tab 3, then repeats the Start setup of the ad button and learned-skill buttons.
        // This lets a learned skill or a used ad show up the next time the tab opens.
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(0).gameObject.GetComponent<Button>().interactable = true;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(0).gameObject.SetActive(false);
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(1).gameObject.GetComponent<Button>().interactable = true;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(1).gameObject.SetActive(false);
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(2).gameObject.GetComponent<Button>().interactable = true;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(2).gameObject.SetActive(false);
        gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(3).gameObject.GetComponent<Button>().interactable = false;
        gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).gameObject.SetActive(true);

        // This is checked again on every open because HandleShowResult clears canVideo after a
        // finished ad. From then on the button turns red and stays disabled.
        if (gameManagerGame.GetComponent<GameManager_Game>().canVideo)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(3).gameObject.GetComponent<Button>().interactable = true;
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(3).gameObject.GetComponentInChildren<Text>().color = Color.white;
        }
        else if (!gameManagerGame.GetComponent<GameManager_Game>().canVideo)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(3).gameObject.GetComponent<Button>().interactable = false;
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(3).gameObject.GetComponentInChildren<Text>().color = Color.red;
        }

        // A skill learned while the tab was open gets its button locked here on the next visit,
        // because the learn methods do not touch this button.
        if (player.GetComponent<PlayerStats>().skill1)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(1).gameObject.GetComponent<Button>().interactable = false;
        }

        if (player.GetComponent<PlayerStats>().skill2)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(2).gameObject.GetComponent<Button>().interactable = false;
        }

        if (player.GetComponent<PlayerStats>().skill3)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(3).gameObject.GetComponent<Button>().interactable = false;
        }

        if (player.GetComponent<PlayerStats>().skill4)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(4).gameObject.GetComponent<Button>().interactable = false;
        }

        if (player.GetComponent<PlayerStats>().skill5)
        {
            gameManagerGame.GetComponent<GameManager_Game>().panels.transform.GetChild(3).GetChild(2).GetChild(5).gameObject.GetComponent<Button>().interactable = false;
        }
    }

// Skills:

//Skill 1 Info
    public void skill1()
    {
        // If the skill is already learned, the press only disables this button. Otherwise it
        // toggles the skill's description inside the container at child 0 of the button's parent.
        if (player.GetComponent<PlayerStats>().skill1)
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
        else if (!player.GetComponent<PlayerStats>().skill1)
        {
            // The description object is found by name. For example, a button named "Skill1Button"
            // looks for "Skill1Text". If no child has that name, the lookup returns null and the
            // next line throws.
            string info = gameObject.name.Replace("Button", "Text");

            gameObject.GetComponent<Button>().interactable = true;

            // If the description is already visible, both it and its container are hidden. The
            // next press then goes to the else branch and shows them again.
            if (gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(false);
            }
            else if (!gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(true);
                // All five description slots (children 0 to 4) are hidden first, so opening one
                // skill's info closes any other that was open before.
                gameObject.transform.parent.GetChild(0).GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(1).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(3).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(true);
            }
        }
    }

// Skill 1 - Learning Intelligence
    public void skill1_learn()
    {
        // Costs 2 points and raises healthMax by 10. For example, with 3 points the player has 1
        // left and issuedSkillPoints rises by 2. With fewer than 2 points nothing happens.
        if (player.GetComponent<PlayerStats>().skillPoints >= 2)
        {
            player.GetComponent<PlayerStats>().skill1 = true;
            player.GetComponent<PlayerStats>().skillPoints -= 2;
            player.GetComponent<PlayerStats>().issuedSkillPoints += 2;
            player.GetComponent<PlayerStats>().healthMax += 10;
            // The learn button sits inside the description, so deactivating the parent and
            // grandparent closes both the description and its container.
            gameObject.transform.parent.gameObject.SetActive(false);
            gameObject.transform.parent.parent.gameObject.SetActive(false);
        }
    }

//Skill 2 Info
    public void skill2()
    {
        // Same toggle as skill1, keyed on skill2.
        if (player.GetComponent<PlayerStats>().skill2)
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
        else if (!player.GetComponent<PlayerStats>().skill2)
        {
            string info = gameObject.name.Replace("Button", "Text");

            gameObject.GetComponent<Button>().interactable = true;

            if (gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(false);
            }
            else if (!gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(true);
                gameObject.transform.parent.GetChild(0).GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(1).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(3).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(true);
            }
        }
    }

    // Skill 2 - Learning Fortitude
    public void skill2_learn()
    {
        // Costs 3 points and raises healthMax by 20. With fewer than 3 points nothing happens.
        if (player.GetComponent<PlayerStats>().skillPoints >= 3)
        {
            player.GetComponent<PlayerStats>().skill2 = true;
            player.GetComponent<PlayerStats>().skillPoints -= 3;
            player.GetComponent<PlayerStats>().issuedSkillPoints += 3;
            player.GetComponent<PlayerStats>().healthMax += 20;
            gameObject.transform.parent.gameObject.SetActive(false);
            gameObject.transform.parent.parent.gameObject.SetActive(false);
        }
    }

    //Skill 3 Info
    public void skill3()
    {
        // Same toggle as skill1, keyed on skill3.
        if (player.GetComponent<PlayerStats>().skill3)
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
        else if (!player.GetComponent<PlayerStats>().skill3)
        {
            string info = gameObject.name.Replace("Button", "Text");

            gameObject.GetComponent<Button>().interactable = true;

            if (gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(false);
            }
            else if (!gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(true);
                gameObject.transform.parent.GetChild(0).GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(1).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(3).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(true);
            }
        }
    }

    // Skill 3 - Learning Satiety
    public void skill3_learn()
    {
        // Costs 2 points and raises hungerMax by 10.
        if (player.GetComponent<PlayerStats>().skillPoints >= 2)
        {
            player.GetComponent<PlayerStats>().skill3 = true;
            player.GetComponent<PlayerStats>().skillPoints -= 2;
            player.GetComponent<PlayerStats>().issuedSkillPoints += 2;
            player.GetComponent<PlayerStats>().hungerMax += 10;
            gameObject.transform.parent.gameObject.SetActive(false);
            gameObject.transform.parent.parent.gameObject.SetActive(false);
        }
    }

    //Skill 4 Info
    public void skill4()
    {
        // Same toggle as skill1, keyed on skill4.
        if (player.GetComponent<PlayerStats>().skill4)
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
        else if (!player.GetComponent<PlayerStats>().skill4)
        {
            string info = gameObject.name.Replace("Button", "Text");

            gameObject.GetComponent<Button>().interactable = true;

            if (gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(false);
            }
            else if (!gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(true);
                gameObject.transform.parent.GetChild(0).GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(1).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(3).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(true);
            }
        }
    }

    // Skill 4 - Learning Resistance
    public void skill4_learn()
    {
        // Costs 3 points and raises hungerMax by 20.
        if (player.GetComponent<PlayerStats>().skillPoints >= 3)
        {
            player.GetComponent<PlayerStats>().skill4 = true;
            player.GetComponent<PlayerStats>().skillPoints -= 3;
            player.GetComponent<PlayerStats>().issuedSkillPoints += 3;
            player.GetComponent<PlayerStats>().hungerMax += 20;
            gameObject.transform.parent.gameObject.SetActive(false);
            gameObject.transform.parent.parent.gameObject.SetActive(false);
        }
    }

    //Skill 5 Info
    public void skill5()
    {
        // Same toggle as skill1, keyed on skill5.
        if (player.GetComponent<PlayerStats>().skill5)
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
        else if (!player.GetComponent<PlayerStats>().skill5)
        {
            string info = gameObject.name.Replace("Button", "Text");

            gameObject.GetComponent<Button>().interactable = true;

            if (gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(false);
            }
            else if (!gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.activeSelf)
            {
                gameObject.transform.parent.GetChild(0).gameObject.SetActive(true);
                gameObject.transform.parent.GetChild(0).GetChild(0).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(1).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(3).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                gameObject.transform.parent.GetChild(0).FindChild(info).gameObject.SetActive(true);
            }
        }
    }

    // Skill 5 - Learning Timidity
    public void skill5_learn()
    {
        // Costs 2 points and changes no stat. Its only effect in this class is the better fishing
        // roll in Action, from 1 in 6 to 2 in 6.
        if (player.GetComponent<PlayerStats>().skillPoints >= 2)
        {
            player.GetComponent<PlayerStats>().skill5 = true;
            player.GetComponent<PlayerStats>().skillPoints -= 2;
            player.GetComponent<PlayerStats>().issuedSkillPoints += 2;
            gameObject.transform.parent.gameObject.SetActive(false);
            gameObject.transform.parent.parent.gameObject.SetActive(false);
        }
    }

// Unity Ads

    public void ShowRewardedAd()
    {
        // Nothing happens unless the ad is still allowed and the "rewardedVideo" placement reports
        // ready. The result arrives later through HandleShowResult.
        if (gameManagerGame.GetComponent<GameManager_Game>().canVideo && Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Called by the Advertisement library with the outcome of the ad shown by ShowRewardedAd.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                player.GetComponent<PlayerInfo>().text = "You have been rewarded 50 XP! :D";
                player.GetComponent<PlayerInfo>().show = true;
                // The reward is added to exp only. Any level-up against expReq is not handled in
                // this class.
                player.GetComponent<PlayerStats>().exp += 50;
                // Clearing canVideo makes the reward one-time: the ad button is disabled by
                // Menu_Skills and Start, and ShowRewardedAd refuses while this stays false.
                gameManagerGame.GetComponent<GameManager_Game>().canVideo = false;
                gameManagerGame.GetComponent<GameManager_Game>().menu.SetActive(false);
                // This menu child is hidden in both the finished and the failed outcome.
                gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(4).GetChild(3).gameObject.SetActive(false);
                // All five HUD children are restored, including child 1, which Menu_Back leaves
                // off.
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(0).gameObject.SetActive(true);
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(1).gameObject.SetActive(true);
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(2).gameObject.SetActive(true);
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(3).gameObject.SetActive(true);
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(4).gameObject.SetActive(true);
                break;
            // A skipped ad grants nothing and leaves the menu open and canVideo unchanged, so the
            // player can try again.
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                // On failure canVideo stays true, so the ad can be retried later. The menu is
                // still closed and the HUD restored, the same as after a finished ad.
                player.GetComponent<PlayerInfo>().text = "No videos to view currently. Try again later. :(";
                player.GetComponent<PlayerInfo>().show = true;
                gameManagerGame.GetComponent<GameManager_Game>().menu.SetActive(false);
                gameManagerGame.GetComponent<GameManager_Game>().menu.transform.GetChild(4).GetChild(3).gameObject.SetActive(false);
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(0).gameObject.SetActive(true);
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(1).gameObject.SetActive(true);
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(2).gameObject.SetActive(true);
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(3).gameObject.SetActive(true);
                gameManagerGame.GetComponent<GameManager_Game>().HUD.transform.GetChild(4).gameObject.SetActive(true);
                break;
        }
    }
}
