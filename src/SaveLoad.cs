/*
 * Copies game state into PlayerPrefs under fixed keys starting with Slot1. and reads it back.
 * Saving gathers the player's position, stats, flags, equipment and inventory, the day from
 * GameManager_Game and a transform rotation. Loading reads those same keys back into the same
 * fields, so each key name must match on both sides. GameManager_Game.Start calls Loading when a
 * LoadSlot key exists, and Loading deletes that key when done. Removing deletes one key named
 * after the current slot number.
 */
using UnityEngine;

public class SaveLoad : MonoBehaviour
{
    /// <summary>
    /// Needs PlayerStats, PlayerManager, PlayerEquipment and PlayerInventory components. Every save
    /// and load step fetches one with GetComponent, so a missing component throws
    /// NullReferenceException partway through and leaves the remaining values unsaved or unloaded.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Only used to reach a rotation: its transform's parent's parent, then that transform's child
    /// at index 3. Reordering those children changes which object's rotation is saved and restored.
    /// </summary>
    public GameObject worldStructures;
    /// <summary>
    /// Object carrying the GameManager_Game whose day, canVideo and slot are read or written here.
    /// </summary>
    public GameObject gameManagerGame;

    public GameObject campfire;
    public GameObject sapling;
    public GameObject standingTorch;

    /// <summary>
    /// Writes the current state into the Slot1 keys, replacing whatever a previous call stored
    /// there. The key names do not depend on GameManager_Game.slot, so every save lands in the same
    /// set of keys.
    /// </summary>
    public void Saving()
    {
        // Day, month and year come from separate reads of DateTime.Now and are joined with
        // slashes, day first, without zero padding.
        PlayerPrefs.SetString("Slot1.Date", System.DateTime.Now.Day + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year);
        // Minutes are not padded either, so a time of 9 hours 5 minutes is stored as the string
        // 9:5.
        PlayerPrefs.SetString("Slot1.Time", System.DateTime.Now.Hour + ":" + System.DateTime.Now.Minute);

        //PlayerStats script
        PlayerPrefs.SetFloat("Slot1.PlayerPosX", player.transform.position.x);
        // PlayerPrefs holds only ints, floats and strings, so the position is split into three
        // float keys that Loading recombines into a Vector3.
        PlayerPrefs.SetFloat("Slot1.PlayerPosY", player.transform.position.y);
        PlayerPrefs.SetFloat("Slot1.PlayerPosZ", player.transform.position.z);
        // Stats are stored as they stand, with no clamping, so Loading restores exactly these
        // numbers, for example health 40 with healthMax 100.
        PlayerPrefs.SetInt("Slot1.Health", player.GetComponent<PlayerStats>().health);
        PlayerPrefs.SetInt("Slot1.MaxHealth", player.GetComponent<PlayerStats>().healthMax);
        PlayerPrefs.SetInt("Slot1.Hunger", player.GetComponent<PlayerStats>().hunger);
        PlayerPrefs.SetInt("Slot1.MaxHunger", player.GetComponent<PlayerStats>().hungerMax);
        PlayerPrefs.SetInt("Slot1.Exp", player.GetComponent<PlayerStats>().exp);
        PlayerPrefs.SetInt("Slot1.ExpReq", player.GetComponent<PlayerStats>().expReq);
        PlayerPrefs.SetInt("Slot1.SkillPoints", player.GetComponent<PlayerStats>().skillPoints);
        PlayerPrefs.SetInt("Slot1.IssuedSkillPoints", player.GetComponent<PlayerStats>().issuedSkillPoints);
        // PlayerPrefs has no bool type, so each skill is stored as 1 for true and 0 for false.
        // Loading only checks for 1.
        PlayerPrefs.SetInt("Slot1.Skill1", player.GetComponent<PlayerStats>().skill1 ? 1 : 0);
        PlayerPrefs.SetInt("Slot1.Skill2", player.GetComponent<PlayerStats>().skill2 ? 1 : 0);
        PlayerPrefs.SetInt("Slot1.Skill3", player.GetComponent<PlayerStats>().skill3 ? 1 : 0);
        PlayerPrefs.SetInt("Slot1.Skill4", player.GetComponent<PlayerStats>().skill4 ? 1 : 0);
        PlayerPrefs.SetInt("Slot1.Skill5", player.GetComponent<PlayerStats>().skill5 ? 1 : 0);

        //PlayerManager Script
        PlayerPrefs.SetInt("Slot1.InLight", player.GetComponent<PlayerManager>().inLight ? 1 : 0);
        PlayerPrefs.SetInt("Slot1.CanCook", player.GetComponent<PlayerManager>().canCook ? 1 : 0);

        //PlayerEquipment script
        PlayerPrefs.SetInt("Slot1.EqChest", player.GetComponent<PlayerEquipment>().chest);
        // Equipment slots are plain ints stored without interpretation, so whatever values
        // PlayerEquipment uses come back unchanged.
        PlayerPrefs.SetInt("Slot1.EqHand", player.GetComponent<PlayerEquipment>().hand);
        PlayerPrefs.SetInt("Slot1.EqHead", player.GetComponent<PlayerEquipment>().head);

        //PlayerInventory script
        PlayerPrefs.SetInt("Slot1.PISeeds", player.GetComponent<PlayerInventory>().seeds);
        // Each inventory count gets its own key. If a key is spelled differently here and in
        // Loading, GetInt returns 0 on load and that item comes back empty.
        PlayerPrefs.SetInt("Slot1.PIToastedSeeds", player.GetComponent<PlayerInventory>().toastedSeeds);
        PlayerPrefs.SetInt("Slot1.PIBerries", player.GetComponent<PlayerInventory>().berries);
        PlayerPrefs.SetInt("Slot1.PIRoastedBerries", player.GetComponent<PlayerInventory>().roastedBerries);
        PlayerPrefs.SetInt("Slot1.PICarrot", player.GetComponent<PlayerInventory>().carrot);
        PlayerPrefs.SetInt("Slot1.PIRoastedCarrot", player.GetComponent<PlayerInventory>().roastedCarrot);
        PlayerPrefs.SetInt("Slot1.PIPotato", player.GetComponent<PlayerInventory>().potato);
        PlayerPrefs.SetInt("Slot1.PICookedPotato", player.GetComponent<PlayerInventory>().cookedPotato);
        PlayerPrefs.SetInt("Slot1.PIFish", player.GetComponent<PlayerInventory>().fish);
        PlayerPrefs.SetInt("Slot1.PICookedFish", player.GetComponent<PlayerInventory>().cookedFish);
        PlayerPrefs.SetInt("Slot1.PIMeat", player.GetComponent<PlayerInventory>().meat);
        PlayerPrefs.SetInt("Slot1.PICookedMeat", player.GetComponent<PlayerInventory>().cookedMeat);
        PlayerPrefs.SetInt("Slot1.PIMonsterMeat", player.GetComponent<PlayerInventory>().monsterMeat);
        PlayerPrefs.SetInt("Slot1.PICookedMonsterMeat", player.GetComponent<PlayerInventory>().cookedMonsterMeat);
        PlayerPrefs.SetInt("Slot1.PIStrawHat", player.GetComponent<PlayerInventory>().strawHat);
        // Worn items and tools carry a separate durability key beside their count, and the two are
        // saved and restored independently.
        PlayerPrefs.SetInt("Slot1.PIStrawHatDurability", player.GetComponent<PlayerInventory>().strawHatDurability);
        PlayerPrefs.SetInt("Slot1.PIGrassSuit", player.GetComponent<PlayerInventory>().grassSuit);
        PlayerPrefs.SetInt("Slot1.PIGrassSuitDurability", player.GetComponent<PlayerInventory>().grassSuitDurability);
        PlayerPrefs.SetInt("Slot1.PILeaves", player.GetComponent<PlayerInventory>().leaves);
        PlayerPrefs.SetInt("Slot1.PICutGrass", player.GetComponent<PlayerInventory>().cutGrass);
        PlayerPrefs.SetInt("Slot1.PITwigs", player.GetComponent<PlayerInventory>().twigs);
        PlayerPrefs.SetInt("Slot1.PIFlint", player.GetComponent<PlayerInventory>().flint);
        PlayerPrefs.SetInt("Slot1.PIRocks", player.GetComponent<PlayerInventory>().rocks);
        PlayerPrefs.SetInt("Slot1.PILog", player.GetComponent<PlayerInventory>().log);
        PlayerPrefs.SetInt("Slot1.PIStick", player.GetComponent<PlayerInventory>().stick);
        PlayerPrefs.SetInt("Slot1.PIRope", player.GetComponent<PlayerInventory>().rope);
        PlayerPrefs.SetInt("Slot1.PIBoards", player.GetComponent<PlayerInventory>().boards);
        PlayerPrefs.SetInt("Slot1.PISapling", player.GetComponent<PlayerInventory>().sapling);
        PlayerPrefs.SetInt("Slot1.PICampfire", player.GetComponent<PlayerInventory>().campfire);
        PlayerPrefs.SetInt("Slot1.PIStandingTorch", player.GetComponent<PlayerInventory>().standingTorch);
        PlayerPrefs.SetInt("Slot1.PIAxe", player.GetComponent<PlayerInventory>().axe);
        PlayerPrefs.SetInt("Slot1.PIAxeDurability", player.GetComponent<PlayerInventory>().axeDurability);
        PlayerPrefs.SetInt("Slot1.PIPickaxe", player.GetComponent<PlayerInventory>().pickaxe);
        PlayerPrefs.SetInt("Slot1.PIPickaxeDurability", player.GetComponent<PlayerInventory>().pickaxeDurability);
        PlayerPrefs.SetInt("Slot1.PISpear", player.GetComponent<PlayerInventory>().spear);
        PlayerPrefs.SetInt("Slot1.PISpearDurability", player.GetComponent<PlayerInventory>().spearDurability);
        PlayerPrefs.SetInt("Slot1.PITorch", player.GetComponent<PlayerInventory>().torch);
        PlayerPrefs.SetInt("Slot1.PITorchDurability", player.GetComponent<PlayerInventory>().torchDurability);

        //GameManager_Game script
        PlayerPrefs.SetInt("Slot1.Day", gameManagerGame.GetComponent<GameManager_Game>().day);

        //Sun script
        PlayerPrefs.SetFloat("Slot1.SunRotX", worldStructures.transform.parent.parent.GetChild(3).eulerAngles.x);
        // Together with the X line above and the Z line below, this saves the Euler angles, in
        // degrees, of the child at index 3 of worldStructures' grandparent. Unity reports each
        // angle in the range 0 to 360, and restoring the three values rebuilds the same rotation.
        PlayerPrefs.SetFloat("Slot1.SunRotY", worldStructures.transform.parent.parent.GetChild(3).eulerAngles.y);
        PlayerPrefs.SetFloat("Slot1.SunRotZ", worldStructures.transform.parent.parent.GetChild(3).eulerAngles.z);
    }

    /// <summary>
    /// Assigns back what Saving wrote, apart from the date and time strings, which are not read
    /// here. GetInt and GetFloat return 0 for a key that was never set, so loading with no prior
    /// save puts the player at the origin with 0 health, day 0 and an empty inventory.
    /// </summary>
    public void Loading()
    {
        //PlayerStats script
        player.transform.position = new Vector3(PlayerPrefs.GetFloat("Slot1.PlayerPosX"), PlayerPrefs.GetFloat("Slot1.PlayerPosY"), PlayerPrefs.GetFloat("Slot1.PlayerPosZ"));
        player.GetComponent<PlayerStats>().health = PlayerPrefs.GetInt("Slot1.Health");
        player.GetComponent<PlayerStats>().healthMax = PlayerPrefs.GetInt("Slot1.MaxHealth");
        player.GetComponent<PlayerStats>().hunger = PlayerPrefs.GetInt("Slot1.Hunger");
        player.GetComponent<PlayerStats>().hungerMax = PlayerPrefs.GetInt("Slot1.MaxHunger");
        player.GetComponent<PlayerStats>().exp = PlayerPrefs.GetInt("Slot1.Exp");
        player.GetComponent<PlayerStats>().expReq = PlayerPrefs.GetInt("Slot1.ExpReq");
        player.GetComponent<PlayerStats>().skillPoints = PlayerPrefs.GetInt("Slot1.SkillPoints");
        player.GetComponent<PlayerStats>().issuedSkillPoints = PlayerPrefs.GetInt("Slot1.IssuedSkillPoints");
        // Flags are only ever switched on. A stored 0, or no key at all, leaves the field as it
        // already is, so a skill that is true in the scene stays true even if the save holds 0.
        if(PlayerPrefs.GetInt("Slot1.Skill1") == 1) player.GetComponent<PlayerStats>().skill1 = true;
        if (PlayerPrefs.GetInt("Slot1.Skill2") == 1) player.GetComponent<PlayerStats>().skill2 = true;
        if (PlayerPrefs.GetInt("Slot1.Skill3") == 1) player.GetComponent<PlayerStats>().skill3 = true;
        if (PlayerPrefs.GetInt("Slot1.Skill4") == 1) player.GetComponent<PlayerStats>().skill4 = true;
        if (PlayerPrefs.GetInt("Slot1.Skill5") == 1) player.GetComponent<PlayerStats>().skill5 = true;

        //PlayerManager Script
        if (PlayerPrefs.GetInt("Slot1.InLight") == 1) player.GetComponent<PlayerManager>().inLight = true;
        // The same one-way rule applies to canCook and to canVideo below. An absent Slot1.CanVideo
        // reads as 0 and leaves canVideo untouched.
        if (PlayerPrefs.GetInt("Slot1.CanCook") == 1) player.GetComponent<PlayerManager>().canCook = true;

        //GameManager_Game script
        if (PlayerPrefs.GetInt("Slot1.CanVideo") == 1) gameManagerGame.GetComponent<GameManager_Game>().canVideo = true;

        //PlayerEquipment script
        player.GetComponent<PlayerEquipment>().chest = PlayerPrefs.GetInt("Slot1.EqChest");
        player.GetComponent<PlayerEquipment>().hand = PlayerPrefs.GetInt("Slot1.EqHand");
        player.GetComponent<PlayerEquipment>().head = PlayerPrefs.GetInt("Slot1.EqHead");
        
        //PlayerInventory script
        player.GetComponent<PlayerInventory>().seeds = PlayerPrefs.GetInt("Slot1.PISeeds");
        player.GetComponent<PlayerInventory>().toastedSeeds = PlayerPrefs.GetInt("Slot1.PIToastedSeeds");
        player.GetComponent<PlayerInventory>().berries = PlayerPrefs.GetInt("Slot1.PIBerries");
        player.GetComponent<PlayerInventory>().roastedBerries = PlayerPrefs.GetInt("Slot1.PIRoastedBerries");
        player.GetComponent<PlayerInventory>().carrot = PlayerPrefs.GetInt("Slot1.PICarrot");
        player.GetComponent<PlayerInventory>().roastedCarrot = PlayerPrefs.GetInt("Slot1.PIRoastedCarrot");
        player.GetComponent<PlayerInventory>().potato = PlayerPrefs.GetInt("Slot1.PIPotato");
        player.GetComponent<PlayerInventory>().cookedPotato = PlayerPrefs.GetInt("Slot1.PICookedPotato");
        player.GetComponent<PlayerInventory>().fish = PlayerPrefs.GetInt("Slot1.PIFish");
        player.GetComponent<PlayerInventory>().cookedFish = PlayerPrefs.GetInt("Slot1.PICookedFish");
        player.GetComponent<PlayerInventory>().meat = PlayerPrefs.GetInt("Slot1.PIMeat");
        player.GetComponent<PlayerInventory>().cookedMeat = PlayerPrefs.GetInt("Slot1.PICookedMeat");
        player.GetComponent<PlayerInventory>().monsterMeat = PlayerPrefs.GetInt("Slot1.PIMonsterMeat");
        player.GetComponent<PlayerInventory>().cookedMonsterMeat = PlayerPrefs.GetInt("Slot1.PICookedMonsterMeat");
        player.GetComponent<PlayerInventory>().strawHat = PlayerPrefs.GetInt("Slot1.PIStrawHat");
        player.GetComponent<PlayerInventory>().strawHatDurability = PlayerPrefs.GetInt("Slot1.PIStrawHatDurability");
        player.GetComponent<PlayerInventory>().grassSuit = PlayerPrefs.GetInt("Slot1.PIGrassSuit");
        player.GetComponent<PlayerInventory>().grassSuitDurability = PlayerPrefs.GetInt("Slot1.PIGrassSuitDurability");
        player.GetComponent<PlayerInventory>().leaves = PlayerPrefs.GetInt("Slot1.PILeaves");
        player.GetComponent<PlayerInventory>().cutGrass = PlayerPrefs.GetInt("Slot1.PICutGrass");
        player.GetComponent<PlayerInventory>().twigs = PlayerPrefs.GetInt("Slot1.PITwigs");
        player.GetComponent<PlayerInventory>().flint = PlayerPrefs.GetInt("Slot1.PIFlint");
        player.GetComponent<PlayerInventory>().rocks = PlayerPrefs.GetInt("Slot1.PIRocks");
        player.GetComponent<PlayerInventory>().log = PlayerPrefs.GetInt("Slot1.PILog");
        player.GetComponent<PlayerInventory>().stick = PlayerPrefs.GetInt("Slot1.PIStick");
        player.GetComponent<PlayerInventory>().rope = PlayerPrefs.GetInt("Slot1.PIRope");
        player.GetComponent<PlayerInventory>().boards = PlayerPrefs.GetInt("Slot1.PIBoards");
        player.GetComponent<PlayerInventory>().sapling = PlayerPrefs.GetInt("Slot1.PISapling");
        player.GetComponent<PlayerInventory>().campfire = PlayerPrefs.GetInt("Slot1.PICampfire");
        player.GetComponent<PlayerInventory>().standingTorch = PlayerPrefs.GetInt("Slot1.PIStandingTorch");
        player.GetComponent<PlayerInventory>().axe = PlayerPrefs.GetInt("Slot1.PIAxe");
        player.GetComponent<PlayerInventory>().axeDurability = PlayerPrefs.GetInt("Slot1.PIAxeDurability");
        player.GetComponent<PlayerInventory>().pickaxe = PlayerPrefs.GetInt("Slot1.PIPickaxe");
        player.GetComponent<PlayerInventory>().pickaxeDurability = PlayerPrefs.GetInt("Slot1.PIPickaxeDurability");
        player.GetComponent<PlayerInventory>().spear = PlayerPrefs.GetInt("Slot1.PISpear");
        player.GetComponent<PlayerInventory>().spearDurability = PlayerPrefs.GetInt("Slot1.PISpearDurability");
        player.GetComponent<PlayerInventory>().torch = PlayerPrefs.GetInt("Slot1.PITorch");
        player.GetComponent<PlayerInventory>().torchDurability = PlayerPrefs.GetInt("Slot1.PITorchDurability");

        //GameManager_Game script
        gameManagerGame.GetComponent<GameManager_Game>().day = PlayerPrefs.GetInt("Slot1.Day");
        
        //Sun script
        worldStructures.transform.parent.parent.GetChild(3).eulerAngles = new Vector3(PlayerPrefs.GetFloat("Slot1.SunRotX"), PlayerPrefs.GetFloat("Slot1.SunRotY"), PlayerPrefs.GetFloat("Slot1.SunRotZ"));

        // Runs after the day and the rotation of the child at index 3 are restored. Once LoadSlot
        // is removed, HasKey for it is false on the next GameManager_Game.Start, so the new-game
        // branch is taken if NewGameSlot exists.
        PlayerPrefs.DeleteKey("LoadSlot");
    }

    /// <summary>
    /// Builds the key from the slot number on GameManager_Game, for example slot 2 gives Slot2, and
    /// deletes only that exact key.
    /// </summary>
    public void Removing()
    {
        PlayerPrefs.DeleteKey("Slot" + gameManagerGame.GetComponent<GameManager_Game>().slot);
    }
}
