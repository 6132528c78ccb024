/*
 * Plays the game through the SceneTest base, one Fact per player action. Each test sets fields on
 * the shared inventory, stats, equipment and game components directly, then hands Do a sequence of
 * typed commands ("look", "press", "goto", "wait") and checks the resulting fields, label texts
 * and colours, the audio clip and which objects are active. Timers are set just short of their
 * limits so that a short wait crosses them. The save, death and debug-info tests also read
 * PlayerPrefs and rebuild the scene with Start, and two of them compare the text Host.Command
 * returns for a press that asks for another scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test for each thing a player can do, played through the scene as a player types it.
/// </summary>
public class JobTests : SceneTest
{
    [Fact]
    public void Gathering_grass_and_a_sapling_that_regrows ()
    {
        // The grass count is taken first because the assertion below only checks that cutting
        // removes exactly one.
        int grass = Count("grass");
        Do("look grass", "press Action");
        Assert.Equal(1, inventory.cutGrass);
        Assert.Equal(2, stats.exp);
        Assert.Equal("CUT GRASS x1 (+2 XP)", Info);
        Assert.Equal(grass - 1, Count("grass"));

        Do("look sapling", "press Action");
        Sapling sapling = Named("sapling").GetComponent<Sapling>();
        Assert.Equal(1, inventory.twigs);
        // The sapling's first child goes inactive once the twigs are taken; setting timerSapling
        // to 1800 lets a single 0.1 wait bring that child back.
        Assert.False(sapling.transform.GetChild(0).gameObject.activeSelf);
        sapling.timerSapling = 1800f;
        Do("wait 0.1");
        Assert.True(sapling.transform.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void Chopping_a_tree_with_the_axe ()
    {
        // Hand codes used across these tests are 1 axe, 2 pickaxe, 3 spear and 4 torch; each test
        // also sets the matching inventory count, as here.
        inventory.axe = 1;
        equipment.hand = 1;
        Do("look tree", "press Action", "press Action", "press Action", "press Action", "press Action");
        Assert.Equal(1, Count("tree"));
        Assert.True(inventory.log > 0 && inventory.leaves > 0 && inventory.twigs > 0);
        Assert.Equal(5, stats.exp);
        Assert.Equal(75, inventory.axeDurability);
        Assert.Equal("axe", Audio.clip.name);
        Assert.True(Audio.isPlaying);
    }

    [Fact]
    public void Mining_a_boulder_with_the_pickaxe ()
    {
        inventory.pickaxe = 1;
        equipment.hand = 2;
        Do("look boulder", "press Action", "press Action", "press Action", "press Action");
        // After four hits the label gains a leading asterisk while the boulder still stands; the
        // fifth press and a short wait remove it.
        Assert.Equal("*Boulder", Label("ObjectLabel").text);
        Do("press Action", "wait 0.1");
        Assert.Equal(1, Count("boulder"));
        // The rock count is random, so it is only bounded (1 to 3, both ends included) and the
        // expected message is built from the actual count.
        Assert.InRange(inventory.rocks, 1, 3);
        Assert.Equal("ROCKS x" + inventory.rocks + " (+5 XP)", Info);
        Assert.Equal(5, stats.exp);
        Assert.Equal("pickaxe", Audio.clip.name);
    }

    [Fact]
    public void Fishing_with_the_spear_from_the_shore ()
    {
        inventory.spear = 1;
        equipment.hand = 3;
        // (0, 18, 60) is a shore spot; the terrain test below reads sand there.
        Do("goto 0 18 60", "press Action");
        // Fishing can fail, so the expected message depends on whether any fish was caught; spear
        // durability reads 9 in both cases.
        Assert.Equal(inventory.fish > 0 ? "FISH x" + inventory.fish : "Try again. :)", Info);
        Assert.Equal(9, inventory.spearDurability);
    }

    [Fact]
    public void Crafting_rope_from_cut_grass ()
    {
        inventory.cutGrass = 5;
        Do("press Menu", "press Crafting", "press CraftMaterials");
        // Five cut grass is one short of the six the rope text names, so the rope button is red;
        // with six it turns white after the next press.
        Assert.Equal(Color.red, Label("RopeButton").color);
        inventory.cutGrass = 6;
        Do("press RopeButton");
        Assert.Equal(Color.white, Label("RopeButton").color);
        Assert.Equal("Rope: 6 cut grass", Named("RopeText").GetComponent<Text>().text);
        Do("press RopeButton", "press RopeButton", "press RopeCraft");
        // Crafting one rope uses all six cut grass, leaving 0.
        Assert.Equal(1, inventory.rope);
        Assert.Equal(0, inventory.cutGrass);
    }

    [Fact]
    public void Cooking_needs_a_burning_campfire_in_sight ()
    {
        inventory.seeds = 3;
        Do("press Menu", "press Crafting", "press CraftConsumables");
        // Without a campfire in sight the craft changes nothing.
        Click("ToastedSeedsCraft");
        Assert.Equal(3, inventory.seeds);

        Campfire campfire = PlaceCampfire();
        // With a burning campfire in sight one toasted-seeds craft turns one seed into one toasted
        // seed, so seeds go from 3 to 2.
        Do("look Campfire(Clone)", "wait 0.1", "press ToastedSeedsButton", "press ToastedSeedsCraft");
        Assert.Equal(2, inventory.seeds);
        Assert.Equal(1, inventory.toastedSeeds);

        // Dropping campfireHP to 0 puts the fire out, and after a wait the same craft is refused
        // again, leaving 2 seeds.
        campfire.campfireHP = 0;
        Do("wait 0.2");
        Click("ToastedSeedsCraft");
        Assert.Equal(2, inventory.seeds);
    }

    [Fact]
    public void The_inventory_screen_shows_counts_and_durability ()
    {
        inventory.seeds = 2;
        inventory.axe = 1;
        inventory.axeDurability = 60;
        Do("press Menu", "press Inventory", "press InvConsumables");
        // Owned items show "Name (count)" in white; an item never held shows "???" in red.
        Assert.Equal("Seeds (2)", Label("Seeds_Button").text);
        Assert.Equal(Color.white, Label("Seeds_Button").color);
        Assert.Equal("???", Label("ToastedSeeds_Button").text);
        Assert.Equal(Color.red, Label("ToastedSeeds_Button").color);
        Do("press InvBack", "press InvWeapons");
        // Axe durability 60 shows as 75%, which fits a full durability of 80 (60 / 80 = 0.75).
        Assert.Equal("Axe (1 | 75%)", Label("Axe_Button").text);
    }

    [Fact]
    public void Eating_berries_and_monster_meat ()
    {
        inventory.berries = 1;
        inventory.monsterMeat = 1;
        Do("press Menu", "press Inventory", "press InvConsumables", "press Berries_Button", "press Berries_Use");
        Assert.Equal(58, stats.hunger);
        Assert.Equal("eat", Audio.clip.name);
        Assert.Equal(0, inventory.berries);
        stats.hunger = 95;
        // Monster meat is reached through InvNext and InvNext2, pages past the first consumables
        // tab.
        Do("press InvConsumables", "press InvNext", "press InvNext2", "press MonsterMeat_Button", "press MonsterMeat_Use");
        // Monster meat costs health: it reads 30, 20 below the 50 a fresh scene starts with, while
        // hunger stops at 100 from 95.
        Assert.Equal(30, stats.health);
        Assert.Equal(100, stats.hunger);
    }

    [Fact]
    public void Fuelling_a_campfire_with_a_log ()
    {
        Campfire campfire = PlaceCampfire();
        inventory.log = 1;
        Do("look Campfire(Clone)");
        // A new campfire reads 10; one log adds 5, giving 15, and the label follows.
        Assert.Equal("Campfire (10)", Label("ObjectLabel").text);
        Do("press Menu", "press Inventory", "press InvMaterials", "press Log_Button", "press Log_Use", "press Back");
        Assert.Equal(15, campfire.campfireHP);
        Assert.Equal(0, inventory.log);
        Assert.Equal("Campfire (15)", Label("ObjectLabel").text);
    }

    [Fact]
    public void Equipping_the_axe_torch_hat_and_suit ()
    {
        inventory.axe = 1;
        inventory.torch = 1;
        inventory.strawHat = 1;
        inventory.grassSuit = 1;
        Do("press Menu", "press Inventory", "press InvWeapons", "press Axe_Button", "press Axe_Use");
        Assert.Equal(1, equipment.hand);
        Assert.True(Named("AxeModel").activeSelf);
        // Using the equipped axe again unequips it: hand goes back to 0 and the model hides.
        Do("press InvWeapons", "press Axe_Button", "press Axe_Use");
        Assert.Equal(0, equipment.hand);
        Assert.False(Named("AxeModel").activeSelf);
        Do("press InvWeapons", "press Torch_Button", "press Torch_Use");
        Assert.Equal(4, equipment.hand);
        Assert.True(player.GetComponent<PlayerManager>().inLight);
        Assert.True(Named("TorchModel").activeSelf);
        Do("press InvEquipment", "press StrawHat_Button", "press StrawHat_Use", "press InvEquipment", "press GrassSuit_Button", "press GrassSuit_Use");
        Assert.Equal(1, equipment.head);
        Assert.Equal(1, equipment.chest);
    }

    [Fact]
    public void The_grass_suit_and_the_torch_wear_out ()
    {
        inventory.grassSuit = 1;
        equipment.chest = 1;
        inventory.grassSuitDurability = 1;
        // Each item has durability 1 and its timer set so that one 0.1 wait uses that last point:
        // the item is unequipped, its count drops to 0 and its durability goes back to 180 for the
        // suit and 90 for the torch.
        equipment.timerGrassSuit = 6f;
        inventory.torch = 1;
        equipment.hand = 4;
        inventory.torchDurability = 1;
        equipment.timerTorch = 1f;
        Do("wait 0.1");
        Assert.Equal(new[] { 0, 0, 180 }, new[] { equipment.chest, inventory.grassSuit, inventory.grassSuitDurability });
        Assert.Equal(new[] { 0, 0, 90 }, new[] { equipment.hand, inventory.torch, inventory.torchDurability });
    }

    [Fact]
    public void Building_a_campfire_from_the_inventory ()
    {
        inventory.campfire = 2;
        Do("press Menu", "press Inventory", "press InvStructures", "press Campfire_Button", "press Campfire_Use");
        // Using a campfire from the inventory enters build mode: the menu closes and HUD children
        // 0 and 2 show.
        Assert.True(player.GetComponentInChildren<CameraBuilding>().buildCampfire);
        Assert.False(game.menu.activeSelf);
        Assert.True(game.HUD.transform.GetChild(0).gameObject.activeSelf && game.HUD.transform.GetChild(2).gameObject.activeSelf);
        Renderer ghost = Named("CampfireGhostPart0").GetComponent<Renderer>();

        // Looking at (1, 20, 1) gives a green ghost, and Action places a Campfire(Clone) under
        // Campfires, using one of the two campfires and giving 3 XP.
        Do("look 1 20 1");
        Assert.Equal(Color.green, ghost.material.color);
        Do("press Action");
        Transform campfires = Named("Campfires").transform;
        Assert.Equal("Campfire(Clone)", campfires.GetChild(0).gameObject.name);
        Assert.Equal(1, inventory.campfire);
        Assert.Equal(3, stats.exp);
        Assert.Equal("build", Audio.clip.name);

        // Build mode is set on again directly; aimed at the shore the ghost is red, and Action
        // builds nothing and keeps the campfire count at 1.
        player.GetComponentInChildren<CameraBuilding>().buildCampfire = true;
        Do("goto 0 18 60", "look 0 17 62");
        Assert.Equal(Color.red, ghost.material.color);
        Do("press Action");
        Assert.Equal(1, campfires.childCount);
        Assert.Equal(1, inventory.campfire);
    }

    [Fact]
    public void Nature_finds_one_plant_item_every_30_units_or_20_with_skill5 ()
    {
        // Starting 0.05 short of 30, the first 0.1 wait brings no item and the second brings
        // exactly one of cut grass, seeds, carrot or potato; with skill5 the same holds 0.05 short
        // of 20.
        inventory.timerNature = 29.95f;
        Do("wait 0.1");
        Assert.Equal(0, inventory.cutGrass + inventory.seeds + inventory.carrot + inventory.potato);
        Do("wait 0.1");
        Assert.Equal(1, inventory.cutGrass + inventory.seeds + inventory.carrot + inventory.potato);
        stats.skill5 = true;
        inventory.timerNature = 19.95f;
        Do("wait 0.1");
        Assert.Equal(1, inventory.cutGrass + inventory.seeds + inventory.carrot + inventory.potato);
        Do("wait 0.1");
        Assert.Equal(2, inventory.cutGrass + inventory.seeds + inventory.carrot + inventory.potato);
    }

    [Fact]
    public void The_menu_shows_stats_switches_tabs_and_goes_back ()
    {
        Do("press Menu");
        // A fresh scene starts at 50 of 100 health and 0 of 100 XP.
        Assert.Equal("<b>Health:</b> 50/100", Named("Health").GetComponent<Text>().text);
        Assert.Equal("<b>XP:</b> 0 / 100", Named("XP").GetComponent<Text>().text);
        Do("press Inventory");
        // Only panel 1 is active, and the Inventory tab button is disabled while its panel shows.
        Assert.Equal(new[] { false, true, false, false }, Enumerable.Range(0, 4).Select(i => game.panels.transform.GetChild(i).gameObject.activeSelf));
        Assert.False(Named("Inventory").GetComponent<Button>().interactable);
        Click("Back");
        Assert.False(game.menu.activeSelf);
        // Back closes the menu and shows HUD children 0, 2, 3 and 4; child 1 is not checked.
        Assert.True(new[] { 0, 2, 3, 4 }.All(i => game.HUD.transform.GetChild(i).gameObject.activeSelf));
    }

    [Fact]
    public void Skills_show_their_info_cost_points_and_come_from_xp ()
    {
        // Pressing a skill's button twice opens and then closes its info.
        Do("press Menu", "press Skills", "press Skill1Button");
        Assert.True(Named("Skill1Text").activeInHierarchy);
        Do("press Skill1Button");
        Assert.False(Named("SkillInfo").activeSelf);

        stats.skillPoints = 1;
        // One point is not enough for skill 1, which costs 2, so nothing changes; with 2 points it
        // is learned, both points move to issuedSkillPoints and healthMax rises from 100 to 110.
        Click("Skill1Learn");
        Assert.Equal(new[] { 1, 0, 100 }, new[] { stats.skillPoints, stats.issuedSkillPoints, stats.healthMax });
        stats.skillPoints = 2;
        Do("press Skill1Button", "press Skill1Learn");
        Assert.True(stats.skill1);
        Assert.Equal(new[] { 0, 2, 110 }, new[] { stats.skillPoints, stats.issuedSkillPoints, stats.healthMax });

        // 130 XP turns into one skill point with 30 XP left, matching the 100-XP step shown in the
        // menu test.
        stats.exp = 130;
        Do("wait 0.1");
        Assert.Equal(1, stats.skillPoints);
        Assert.Equal(30, stats.exp);
    }

    [Fact]
    public void A_rewarded_video_gives_50_xp_once ()
    {
        // The stub's ad answers at once, Finished by default, so pressing Video pays out straight
        // away; afterwards the Video button is disabled and red.
        Do("press Menu", "press Skills", "press Video");
        Assert.Equal(50, stats.exp);
        Assert.False(game.canVideo);
        Assert.Equal("You have been rewarded 50 XP! :D", Info);
        Do("press Menu", "press Skills");
        Assert.False(Named("Video").GetComponent<Button>().interactable);
        Assert.Equal(Color.red, Label("Video").color);
    }

    [Fact]
    public void A_failed_video_says_so_and_can_be_tried_again ()
    {
        // Advertisement.result is static stub state; a Failed result leaves canVideo true and XP
        // at 0.
        Advertisement.result = ShowResult.Failed;
        Do("press Menu", "press Skills", "press Video");
        Assert.Equal("No videos to view currently. Try again later. :(", Info);
        Assert.True(game.canVideo);
        Assert.Equal(0, stats.exp);
    }

    [Fact]
    public void Saving_and_continuing_in_a_new_scene ()
    {
        stats.health = 42;
        stats.skill2 = true;
        inventory.rope = 3;
        inventory.axe = 1;
        equipment.hand = 1;
        game.day = 4;
        Do("goto 5 21 5", "press Menu");
        // Saving asks for the main menu, which the host reports instead of loading; the rope count
        // is stored under "Slot1.PIRope".
        Assert.Equal("The main menu was asked for; the game ends here.\n", Host.Command("press Save"));
        Assert.Equal(3, PlayerPrefs.GetInt("Slot1.PIRope"));

        // Start(true) rebuilds the scene and loads the slot: health, skills, items, equipped hand,
        // day and position come back, the sun's y angle is 330 for day 4, LoadSlot is removed and
        // the learned skill 2 button is disabled.
        Start(true);
        Assert.Equal(42, stats.health);
        Assert.True(stats.skill2);
        Assert.Equal(3, inventory.rope);
        Assert.Equal(1, equipment.hand);
        Assert.Equal(4, game.day);
        Assert.Equal(5, player.transform.position.x);
        Assert.Equal(330, Named("Sun").transform.eulerAngles.y);
        Assert.False(PlayerPrefs.HasKey("LoadSlot"));
        Assert.False(Named("Skill2Button").GetComponent<Button>().interactable);
    }

    [Fact]
    public void Death_shows_the_death_menu_whose_button_starts_again ()
    {
        // Slot1 is set so the restart can be seen deleting it; health 0 shows the death menu after
        // one wait, and the restart reloads scene 1 with a new player at 50 health and debug info
        // off.
        PlayerPrefs.SetInt("Slot1", 1);
        stats.health = 0;
        Do("wait 0.1");
        Assert.True(Named("DeathMenu").activeSelf);
        Assert.Equal("Scene 1 starts afresh.\n", Host.Command("press Restart"));
        Assert.False(Named("DebugInfo").activeSelf);
        Assert.False(PlayerPrefs.HasKey("Slot1"));
        Assert.Equal(50, GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStats>().health);
    }

    [Fact]
    public void The_day_counter_has_two_digits ()
    {
        // Day numbers below 10 get a leading zero: 7 shows as "Day 07", 12 as "Day 12".
        game.day = 7;
        Do("wait 0.1");
        Assert.Equal("Day 07", Named("Day").GetComponent<Text>().text);
        game.day = 12;
        Do("wait 0.1");
        Assert.Equal("Day 12", Named("Day").GetComponent<Text>().text);
    }

    [Fact]
    public void An_info_message_hides_itself_after_about_3_seconds ()
    {
        player.GetComponent<PlayerInfo>().text = "HELLO";
        player.GetComponent<PlayerInfo>().show = true;
        // The message is still shown after 3.2 seconds and gone by 3.7 seconds, when Info is null.
        Do("wait 3.2");
        Assert.Equal("HELLO", Info);
        Do("wait 0.5");
        Assert.Null(Info);
    }

    [Fact]
    public void Fonts_scale_with_the_screen_height ()
    {
        // With the stub's fixed screen height of 1080, the day and info texts get size 41 and the
        // death title 60.
        Assert.Equal(41, Named("Day").GetComponent<Text>().fontSize);
        stats.health = 0;
        player.GetComponent<PlayerInfo>().show = true;
        Do("wait 0.2");
        Assert.Equal(60, Named("Died").GetComponent<Text>().fontSize);
        Assert.Equal(41, Named("InfoMessage").GetComponent<Text>().fontSize);
    }

    [Fact]
    public void The_terrain_layer_under_a_position ()
    {
        Assert.Equal("grass", TerrainValue.TextureName(new Vector3(0, 21, 0)));
        Assert.Equal("sand", TerrainValue.TextureName(new Vector3(0, 18, 60)));
        // These edits set the two layer weights of cell x 8, y 5, which the test reads at world
        // (3, 21, 3); an even 0.5 / 0.5 split still reads grass, while 0.4 / 0.6 gives sand.
        Terrain.activeTerrain.terrainData.SetAlphamaps(8, 5, new float[,,] { { { 0.5f, 0.5f } } });
        Assert.Equal("grass", TerrainValue.TextureName(new Vector3(3, 21, 3)));
        Terrain.activeTerrain.terrainData.SetAlphamaps(8, 5, new float[,,] { { { 0.4f, 0.6f } } });
        Assert.Equal("sand", TerrainValue.TextureName(new Vector3(3, 21, 3)));
    }

    [Fact]
    public void Debug_info_follows_the_new_games_setting ()
    {
        // Debug info is off in a new game unless Slot1.DebugInfo is 1 when Start(false) runs.
        Assert.False(Named("DebugInfo").activeSelf);
        PlayerPrefs.SetInt("Slot1.DebugInfo", 1);
        Start(false);
        Assert.True(Named("DebugInfo").activeSelf);
    }
}
