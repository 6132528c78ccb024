/*
 * Checks the game's rules by starting from the fresh game that SceneTest's constructor begins.
 * Each test sets PlayerInventory and PlayerStats fields directly, drives the scene with typed
 * commands through Do or button handlers through Click, and then checks counts, button colours and
 * the info message. Three reflection helpers let the data-driven theories name inventory fields as
 * strings. State takes a snapshot of every non-float value field, so a test can show that an
 * action changed nothing.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that play rests on: fixed faults, the recipes, and mistakes that must change nothing.
/// </summary>
public class RuleTests : SceneTest
{
    // Every count, stat and flag (timers aside), to see that nothing changed.
    string State ()
    {
        // Fields come in the order GetFields returns them, which is the same on every call, so two
        // snapshots can be compared as strings. Floats are left out because timers move with each
        // frame. Reference-type fields are skipped as well.
        return string.Join(",", new object[] { inventory, stats }.SelectMany(c => c.GetType().GetFields().Where(f => f.FieldType != typeof(float) && f.FieldType.IsValueType).Select(f => f.GetValue(c))));
    }

    void Set (string field, int value)
    {
        // The name must be a public int field of PlayerInventory; otherwise GetField or SetValue
        // throws, which fails the test.
        typeof(PlayerInventory).GetField(field).SetValue(inventory, value);
    }

    int Get (string field)
    {
        // The unboxing cast works only when the field's type is exactly int.
        return (int)typeof(PlayerInventory).GetField(field).GetValue(inventory);
    }

    [Fact]
    public void Loading_restores_the_structures_in_the_inventory ()
    {
        inventory.sapling = 1;
        inventory.campfire = 2;
        inventory.standingTorch = 3;
        Do("press Menu", "press Save");
        // Loading begins a new game and fetches the player components again, so the assertion
        // reads the restored inventory.
        Start(true);
        Assert.Equal(new[] { 1, 2, 3 }, new[] { inventory.sapling, inventory.campfire, inventory.standingTorch });
    }

    [Fact]
    public void A_burnt_out_torch_leaves_the_player_unlit ()
    {
        inventory.torch = 1;
        equipment.hand = 4;
        Do("wait 0.1");
        Assert.True(player.GetComponent<PlayerManager>().inLight);
        // With durability at zero, the torch must burn out during the wait, and the save must
        // record the player as unlit.
        inventory.torchDurability = 0;
        Do("wait 0.2", "press Menu", "press Save");
        Assert.False(player.GetComponent<PlayerManager>().inLight);
        Assert.Equal(0, PlayerPrefs.GetInt("Slot1.InLight"));
    }

    [Fact]
    public void A_sapling_once_in_sight_does_not_take_over_a_later_target ()
    {
        // The sapling is seen first and the potato last, so Action must gather the potato. Twigs
        // staying at 0 shows the sapling was not harvested.
        Do("look sapling", "look 0 40 10", "look potato", "press Action");
        Assert.Equal(1, inventory.potato);
        Assert.Equal(0, inventory.twigs);
    }

    [Fact]
    public void The_trees_message_shows_what_skill5_gives ()
    {
        stats.skill5 = true;
        inventory.axe = 1;
        equipment.hand = 1;
        Do("look tree", "press Action", "press Action", "press Action", "press Action", "press Action", "wait 0.1");
        Assert.True(inventory.log >= 2);
        // The expected message is built from whatever the five chops yielded, so only the format
        // and the +5 XP are fixed.
        Assert.Equal("LEAVES x" + inventory.leaves + ", LOG x" + inventory.log + ", TWIGS x" + inventory.twigs + " (+5 XP)", Info);
    }

    [Theory]
    [InlineData("grass", "cutGrass", "CUT GRASS")]
    [InlineData("flint", "flint", "FLINT")]
    [InlineData("berry_bush", "berries", "BERRIES")]
    [InlineData("carrot", "carrot", "CARROT")]
    [InlineData("potato", "potato", "POTATO")]
    public void A_plant_or_stone_gives_one_item_and_two_with_skill5 (string name, string field, string label)
    {
        // Each gather removes one object with that name, so the scene should end with two fewer.
        int count = Count(name);
        Do("look " + name, "press Action");
        Assert.Equal(1, Get(field));
        Assert.Equal(label + " x1 (+2 XP)", Info);
        stats.skill5 = true;
        Do("look " + name, "press Action");
        // The first gather gave 1 and the skill5 gather adds 2, making 3. The XP is 2 + 2 = 4.
        Assert.Equal(3, Get(field));
        Assert.Equal(label + " x2 (+2 XP)", Info);
        Assert.Equal(4, stats.exp);
        Assert.Equal(count - 2, Count(name));
    }

    /// <summary>
    /// The button is white with exactly the cost and red with one less of anything; the craft
    /// spends the cost once, and a tool, structure or piece of equipment only while none is held.
    /// </summary>
    [Theory]
    [InlineData("StrawHat", "strawHat", true, "rope 2 cutGrass 6 leaves 12")]
    [InlineData("GrassSuit", "grassSuit", true, "rope 4 cutGrass 16")]
    [InlineData("Rope", "rope", false, "cutGrass 6")]
    [InlineData("Boards", "boards", false, "log 2")]
    [InlineData("Campfire", "campfire", true, "rocks 2 log 3 cutGrass 6")]
    [InlineData("StandingTorch", "standingTorch", true, "torch 1 cutGrass 3 stick 3")]
    [InlineData("Axe", "axe", true, "flint 1 stick 2")]
    [InlineData("Pickaxe", "pickaxe", true, "flint 2 stick 2")]
    [InlineData("Spear", "spear", true, "flint 2 rope 2 stick 3")]
    [InlineData("Torch", "torch", true, "cutGrass 2 stick 2")]
    public void A_recipe_is_white_when_paid_and_crafts_once (string item, string product, bool onlyOne, string cost)
    {
        string[] words = cost.Split(' ');
        string[] fields = words.Where((w, i) => i % 2 == 0).ToArray();
        // For "rope 2 cutGrass 6", even positions give the fields [rope, cutGrass] and odd
        // positions give the amounts [2, 6].
        int[] amounts = words.Where((w, i) => i % 2 == 1).Select(int.Parse).ToArray();
        Do("press Menu", "press Crafting");
        for (int i = 0; i < fields.Length; i++)
        {
            Set(fields[i], amounts[i]);
        }
        // The wait lets a frame pass so the crafting labels can recolour before they are read.
        Do("wait 0.1");
        Assert.Equal(Color.white, Label(item + "Button").color);
        // Lowers one ingredient at a time and then restores it, so each ingredient is shown to be
        // needed in its full amount.
        for (int i = 0; i < fields.Length; i++)
        {
            Set(fields[i], amounts[i] - 1);
            Do("wait 0.1");
            Assert.Equal(Color.red, Label(item + "Button").color);
            Set(fields[i], amounts[i]);
        }
        if (onlyOne)
        {
            // While one product is held, the craft must leave every tracked value unchanged. The
            // product is then reset so the real craft can go ahead.
            Set(product, 1);
            string before = State();
            Click(item + "Craft");
            Assert.Equal(before, State());
            Set(product, 0);
        }
        Click(item + "Craft");
        Assert.Equal(1, Get(product));
        // The product's own field is skipped, so only the spent ingredients must be back at 0.
        Assert.All(fields.Where(f => f != product), f => Assert.Equal(0, Get(f)));
    }

    [Fact]
    public void A_stick_takes_two_twigs_before_a_log ()
    {
        inventory.twigs = 1;
        inventory.log = 1;
        Do("press Menu", "press Crafting");
        Assert.Equal(Color.white, Label("StickButton").color);
        inventory.log = 0;
        Do("wait 0.1");
        Assert.Equal(Color.red, Label("StickButton").color);
        inventory.twigs = 5;
        inventory.log = 3;
        Click("StickCraft");
        // From 5 twigs and 3 logs, the stick costs two twigs and leaves the log alone. With a
        // single twig, the log pays instead.
        Assert.Equal(new[] { 3, 3, 1 }, new[] { inventory.twigs, inventory.log, inventory.stick });
        inventory.twigs = 1;
        Click("StickCraft");
        Assert.Equal(new[] { 1, 2, 2 }, new[] { inventory.twigs, inventory.log, inventory.stick });
    }

    [Fact]
    public void Food_is_capped_at_the_maximums_and_only_monster_meat_hurts ()
    {
        inventory.cookedMeat = 1;
        stats.health = 99;
        stats.hunger = 90;
        Click("CookedMeat_Use");
        // 99 health and 90 hunger both stop at 100.
        Assert.Equal(new[] { 100, 100 }, new[] { stats.health, stats.hunger });
        inventory.cookedMonsterMeat = 1;
        Click("CookedMonsterMeat_Use");
        Assert.Equal(95, stats.health);
    }

    [Fact]
    public void A_campfire_burns_a_point_every_10_timer_units_down_to_0 ()
    {
        Campfire campfire = PlaceCampfire();
        // The first wait leaves HP at its starting 10, and the second brings it to 9.
        campfire.timerCampfire = 9.95f;
        Do("wait 0.1");
        Assert.Equal(10, campfire.campfireHP);
        Do("wait 0.1");
        Assert.Equal(9, campfire.campfireHP);
        campfire.campfireHP = 0;
        campfire.timerCampfire = 10f;
        // At 0 HP with the timer due, the value stays at 0 rather than going negative.
        Do("wait 0.1");
        Assert.Equal(0, campfire.campfireHP);
    }

    [Fact]
    public void Mistakes_with_nothing_to_spend_change_nothing ()
    {
        string before = State();
        Click("Berries_Use");
        Click("RopeCraft");
        Click("ToastedSeedsCraft");
        Click("Campfire_Use");
        Click("Axe_Use");
        Click("Skill2Learn");
        Do("look grass", "look 0 40 10", "press Action");
        Assert.Equal(before, State());
        Assert.False(player.GetComponentInChildren<CameraBuilding>().buildCampfire);

        inventory.log = 1;
        Do("press Menu", "press Inventory", "press InvMaterials", "press Log_Button");
        // Host.Command is called directly because Do would fail on a press that isn't clicked, and
        // here that press is expected to fail.
        Assert.Contains("Log_Use is hidden", Host.Command("press Log_Use"));
        Assert.Equal(1, inventory.log);
    }
}
