/*
 * Builds scene 1 entirely in code and wires every reference between its scripts. Build creates the
 * game manager, then the player with its camera and hand, then the world (ground, terrain,
 * gatherables, structure prefabs and ghosts), then the UI, and last fills the fields of
 * GameManager_Game, SaveLoad and PlayerStats. The static fields are set during Build and read by
 * Button<T>, which hands them to each new button's script, so each must be assigned before the
 * buttons that need it are made. Panel<T> turns the entry tables into buttons, detail labels and
 * confirm buttons.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the game scene (scene 1) in code, in the shape that shared/scene.md gives, with every
/// field set as the Unity inspector would. The program and the tests both run this scene.
/// </summary>
public static class Scene1
{
    /// <summary>
    /// Assigned near the top of Build, before any Button&lt;T&gt; call gives it to a HUD script;
    /// each Build replaces the previous scene's objects here.
    /// </summary>
    static GameObject player;
    static GameObject gameManager;
    /// <summary>
    /// Set just before Panel&lt;HUD_Inventory&gt; runs, so every inventory button's script receives
    /// this panel rather than one from an earlier Build.
    /// </summary>
    static GameObject inventoryPanel;
    static GameObject craftingPanel;

    // Inventory panel after its back button: "Name=Handler=Verb" is a category or page button (the
    // verb labels the use buttons of the items after it), any other entry an item.
    static readonly string[] inventoryEntries = {
        "InvConsumables=ShowConsumables=Eat", "Seeds", "ToastedSeeds", "Berries", "RoastedBerries", "Carrot", "RoastedCarrot",
        "InvNext=ShowConsumables_NextPage", "Potato", "CookedPotato", "Fish", "CookedFish", "Meat", "CookedMeat",
        "InvNext2=ShowConsumables_NextPage2", "MonsterMeat", "CookedMonsterMeat",
        "InvEquipment=ShowEquipment=Wear", "StrawHat", "GrassSuit",
        "InvMaterials=ShowMaterials=Fuel the fire", "Leaves", "CutGrass", "Twigs", "Flint", "Rocks", "Log",
        "InvMaterialsNext=ShowMaterials_NextPage", "Stick", "Rope", "Boards",
        "InvStructures=ShowStructures=Build", "Sapling", "Campfire", "StandingTorch",
        "InvWeapons=ShowWeapons=Hold", "Axe", "Pickaxe", "Spear", "Torch" };

    // Crafting panel after its back button; an item is "Item|recipe".
    static readonly string[] craftingEntries = {
        "CraftConsumables=ShowConsumables=Craft", "ToastedSeeds|1 seeds, at a burning campfire", "RoastedBerries|1 berries, at a burning campfire",
        "RoastedCarrot|1 carrot, at a burning campfire", "CookedPotato|1 potato, at a burning campfire", "CookedFish|1 fish, at a burning campfire",
        "CookedMeat|1 meat, at a burning campfire", "CookedMonsterMeat|1 monster meat, at a burning campfire",
        "CraftEquipment=ShowEquipment", "StrawHat|2 rope, 6 cut grass, 12 leaves", "GrassSuit|4 rope, 16 cut grass",
        "CraftMaterials=ShowMaterials", "Stick|2 twigs or 1 log", "Rope|6 cut grass", "Boards|2 logs",
        "CraftStructures=ShowStructures", "Campfire|2 rocks, 3 logs, 6 cut grass", "StandingTorch|1 torch, 3 cut grass, 3 sticks",
        "CraftWeapons=ShowWeapons", "Axe|1 flint, 2 sticks", "Pickaxe|2 flint, 2 sticks", "Spear|2 flint, 2 rope, 3 sticks", "Torch|2 cut grass, 2 sticks" };

    /// <summary>
    /// Skill n uses entry n - 1: the whole line becomes its detail label, and the part before the
    /// colon becomes its button label, e.g. "Intelligence".
    /// </summary>
    static readonly string[] skills = {
        "Intelligence: +10 max health. Costs 2 skill points.", "Fortitude: +20 max health. Costs 3 skill points.",
        "Satiety: +10 max hunger. Costs 2 skill points.", "Resistance: +20 max hunger. Costs 3 skill points.",
        "Timidity: more from gathering, fishing and nature. Costs 2 skill points." };

    /// <summary>
    /// Host calls Engine.Clear before each Build, so every run builds a fresh scene.
    /// </summary>
    public static void Build ()
    {
        // The game manager comes first, so that its Start loads a saved game before the other
        // scripts start.
        gameManager = new GameObject("GameManager");
        // Both components get their fields only at the end of Build, once the objects they point
        // to exist.
        GameManager_Game game = gameManager.AddComponent<GameManager_Game>();
        SaveLoad saveLoad = gameManager.AddComponent<SaveLoad>();

        player = new GameObject("Player");
        player.tag = "Player";
        // The island box is centred at y 10 and is 20 tall, so its top is y 20. The player stands
        // at y 21, and the camera, at local y 1, sits at y 22.
        player.transform.position = new Vector3(0, 21, 0);
        PlayerStats stats = player.AddComponent<PlayerStats>();
        stats.health = 50;
        stats.healthMax = 100;
        stats.hunger = 50;
        stats.hungerMax = 100;
        // PlayerStats turns each 100 experience into one skill point.
        stats.expReq = 100;
        player.AddComponent<PlayerManager>().eatSound = Clip("eat");
        player.AddComponent<PlayerInventory>();
        PlayerEquipment equipment = player.AddComponent<PlayerEquipment>();
        PlayerInfo info = player.AddComponent<PlayerInfo>();
        player.AddComponent<AudioSource>();
        GameObject camera = Child("Camera", player);
        camera.transform.localPosition = new Vector3(0, 1, 0);
        CameraActionRaycasts raycasts = camera.AddComponent<CameraActionRaycasts>();
        CameraBuilding building = camera.AddComponent<CameraBuilding>();
        // The hand sits under the camera and holds four tool models, in the order axe, pickaxe,
        // spear, torch.
        equipment.handObj = Child("Hand", camera);
        foreach (string model in new[] { "AxeModel", "PickaxeModel", "SpearModel", "TorchModel" })
        {
            Child(model, equipment.handObj);
        }

        // The world: its child 3 is the sun, two parents above worldStructures.
        GameObject world = new GameObject("World");
        GameObject nature = Child("Nature", world);
        GameObject ground = Child("Ground", world);
        GameObject worldStructures = Child("WorldStructures", Child("Structures", world));
        Child("Saplings", worldStructures);
        Child("Campfires", worldStructures);
        Child("StandingTorches", worldStructures);
        Child("Sun", world).transform.eulerAngles = new Vector3(50, 330, 0);
        Box("island", ground, new Vector3(0, 10, 0), new Vector3(100, 20, 100));
        // The shore spans z 50 to 110 and tops out at y 17, 3 below the island's top. The island
        // spans x and z from -50 to 50.
        Box("shore", ground, new Vector3(0, 8.5f, 80), new Vector3(100, 17, 60));
        GameObject terrain = Child("Terrain", ground);
        // With size 100 by 160 from this corner, the terrain covers x -50 to 50 and z -50 to 110,
        // the island and shore together.
        terrain.transform.position = new Vector3(-50, 0, -50);
        TerrainData terrainData = new TerrainData();
        terrainData.size = new Vector3(100, 20, 160);
        terrainData.splatPrototypes = new[] { Layer("grass"), Layer("sand") };
        terrainData.alphamapResolution = 16;
        // Grass on the island, sand on the shore, whose cells begin at z 50.
        float[,,] weights = new float[16, 16, 2];
        // Each of the 16 rows covers 160 / 16 = 10 units of z, so row 10 starts at -50 + 10 * 10 =
        // 50. Rows 0 to 9 weigh only layer 0, and later rows weigh only layer 1.
        for (int z = 0; z < 16; z++)
            for (int x = 0; x < 16; x++)
                weights[z, x, z < 10 ? 0 : 1] = 1;
        terrainData.SetAlphamaps(0, 0, weights);
        terrain.AddComponent<Terrain>().terrainData = terrainData;

        // Two rings of gatherable objects around the start, all within the camera ray's reach.
        string[] kinds = { "tree", "boulder", "grass", "flint", "berry_bush", "carrot", "potato", "sapling" };
        for (int i = 0; i < 16; i++)
        {
            // For the inner ring (i < 8), the angle is i * 45°. For the outer ring it is shifted
            // half a step: i = 9 gives π * 3 / 8 = 67.5°.
            double angle = Math.PI * (i % 8 * 2 + i / 8) / 8;
            float radius = i < 8 ? 3f : 4.2f;
            // Kinds cycle with i % 8, so each kind appears once per ring. Its base rests on y 20,
            // the island's top.
            Gatherable(kinds[i % 8], nature, new Vector3(radius * (float)Math.Sin(angle), 20, radius * (float)Math.Cos(angle)));
        }
        // A meadow east of the start, with grass enough for a rope.
        for (int i = 0; i < 6; i++)
        {
            // Six points 60° apart on a circle of radius 3 around (12, 20, 0); i = 0 gives (12,
            // 20, 3). Without skill5, each grass gives one cut grass, and a rope takes six.
            Gatherable("grass", nature, new Vector3(12 + 3 * (float)Math.Sin(Math.PI * i / 3), 20, 3 * (float)Math.Cos(Math.PI * i / 3)));
        }

        building.worldStructures = worldStructures;
        // Built with no parent and at the origin, then taken out of the scene roots; Campfire is
        // added afterwards, on the prefab itself.
        building.campfire = Prefab(Box("Campfire", null, new Vector3(), new Vector3(1, 1, 1)));
        building.campfire.AddComponent<Campfire>();
        // Through Gatherable, the sapling prefab also gets its Sapling, Rigidbody and Twigs child.
        building.sapling = Prefab(Gatherable("sapling", null, new Vector3()));
        building.standingTorch = Prefab(Box("StandingTorch", null, new Vector3(), new Vector3(0.5f, 2, 0.5f)));
        // The counts give 2, 1 and 0 Renderer children; the standing torch ghost instead carries
        // its Renderer on itself. Ghosts are not passed to Prefab, so they stay in the scene at y
        // -10.
        building.saplingGhost = Ghost("SaplingGhost", 2);
        building.campfireGhost = Ghost("CampfireGhost", 1);
        building.standingTorchGhost = Ghost("StandingTorchGhost", 0);
        building.standingTorchGhost.gameObject.AddComponent<Renderer>();

        // The UI.
        GameObject ui = new GameObject("UI");
        GameObject hud = Child("HUD", ui);
        Label("Day", hud, "Day 01").gameObject.AddComponent<ScaleFont>();
        raycasts.objectText = Label("ObjectLabel", hud, "").gameObject;
        raycasts.objectText.AddComponent<ScaleFont>();
        GameObject controls = Child("Controls", hud);
        Button<HUD_Buttons>("Action", controls, "Action", "Action");
        Button<HUD_Buttons>("Menu", controls, "Menu", "Menu");
        info.infoObj = Label("InfoMessage", hud, "").gameObject;
        info.infoObj.AddComponent<CrazyFont>();
        info.infoObj.SetActive(false);
        GameObject utilityHUD = Child("UtilityHUD", hud);

        // Show lists children in order, so Panels, made between Skills and Back, prints between
        // them.
        GameObject menu = Child("MenuScreen", Child("MenuCanvas", ui));
        Button<HUD_Buttons>("Stats", menu, "Stats", "Menu_Menu");
        Button<HUD_Buttons>("Inventory", menu, "Inventory", "Menu_Inventory");
        Button<HUD_Buttons>("Crafting", menu, "Crafting", "Menu_Crafting");
        Button<HUD_Buttons>("Skills", menu, "Skills", "Menu_Skills");
        GameObject panels = Child("Panels", menu);
        Button<HUD_Buttons>("Back", menu, "Back", "Menu_Back");
        Button<HUD_Buttons>("Save", menu, "Save", "Menu_Saving");
        // Deactivated after its children exist. Until something activates the menu, Show skips all
        // of it and Press refuses its buttons as hidden.
        menu.SetActive(false);

        GameObject statsPanel = Child("StatsPanel", panels);
        Label("Health", statsPanel, "");
        Label("Hunger", statsPanel, "");
        // The spacer has no Text, so Show prints nothing for it; it only holds child index 2,
        // leaving SkillPoints at 3 and XP at 4.
        Child("Spacer", statsPanel);
        Label("SkillPoints", statsPanel, "");
        Label("XP", statsPanel, "");

        inventoryPanel = Child("InventoryPanel", panels);
        // With separator "_", Seeds yields Seeds_Button, the label Seeds_Text, and the confirm
        // button Seeds_Use, which calls item_Seeds.
        Panel<HUD_Inventory>(inventoryPanel, "InvBack=ShowInventory", inventoryEntries, "_", "item", "_Use");
        // Called once every inventory button exists, on a HUD_Inventory found inside the panel.
        inventoryPanel.GetComponentInChildren<HUD_Inventory>().ShowInventory();
        craftingPanel = Child("CraftingPanel", panels);
        // With an empty separator, Stick yields StickButton, StickText and StickCraft, which calls
        // itemCraft_Stick.
        Panel<HUD_Crafting>(craftingPanel, "CraftBack=ShowCrafting", craftingEntries, "", "itemCraft", "Craft");
        craftingPanel.GetComponentInChildren<HUD_Crafting>().ShowCrafting();

        GameObject skillsPanel = Child("SkillsPanel", panels);
        Label("SkillsTitle", skillsPanel, "<b>Skills</b>");
        Label("SkillsHint", skillsPanel, "Tap a skill to read it; learning it costs skill points.");
        GameObject skillsGroup = Child("SkillsGroup", skillsPanel);
        GameObject skillInfo = Child("SkillInfo", skillsGroup);
        skillInfo.SetActive(false);
        // SkillInfo is child 0 of SkillsGroup, ahead of the five skill buttons. Each detail text
        // starts hidden and holds its Learn button, so that button shows only with its text.
        for (int n = 1; n <= 5; n++)
        {
            GameObject text = Label("Skill" + n + "Text", skillInfo, skills[n - 1]).gameObject;
            text.SetActive(false);
            Button<HUD_Buttons>("Skill" + n + "Learn", text, "Learn", "skill" + n + "_learn");
            Button<HUD_Buttons>("Skill" + n + "Button", skillsGroup, skills[n - 1].Split(':')[0], "skill" + n);
        }
        GameObject video = Button<HUD_Buttons>("Video", skillsPanel, "Watch a video: +50 XP", "ShowRewardedAd");

        GameObject debugInfo = Label("DebugInfo", ui, "Debug info").gameObject;
        GameObject deathMenu = Child("DeathMenu", ui);
        Label("Died", deathMenu, "You died.").gameObject.AddComponent<CrazyFont>().larger = true;
        Button<HUD_Buttons>("Restart", deathMenu, "Restart", "Menu_Death");
        deathMenu.SetActive(false);

        game.axeSound = Clip("axe");
        game.buildSound = Clip("build");
        game.pickaxeSound = Clip("pickaxe");
        // The game starts on day 1, and the ad button can be used.
        game.canVideo = true;
        game.day = 1;
        game.terrain = terrain;
        game.UI = ui;
        game.HUD = hud;
        game.UtilityHUD = utilityHUD;
        game.menu = menu;
        game.panels = panels;
        game.player = player;
        game.debugInfoObj = debugInfo;
        game.adButton = video;
        saveLoad.player = player;
        saveLoad.worldStructures = worldStructures;
        saveLoad.gameManagerGame = gameManager;
        saveLoad.campfire = building.campfire;
        saveLoad.sapling = building.sapling;
        saveLoad.standingTorch = building.standingTorch;
        stats.deathMenu = deathMenu;
    }

    static GameObject Child (string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        // A null parent leaves the object at the root, as prefabs and ghosts need.
        child.transform.parent = parent == null ? null : parent.transform;
        return child;
    }

    static GameObject Box (string name, GameObject parent, Vector3 position, Vector3 size)
    {
        GameObject box = Child(name, parent);
        box.transform.position = position;
        // The position is the box's centre, and the collider size is its full extent.
        box.AddComponent<Collider>().size = size;
        return box;
    }

    static GameObject Gatherable (string kind, GameObject parent, Vector3 onGround)
    {
        float height = kind == "tree" ? 4 : 1;
        // The centre is lifted by half the height, so the base rests on onGround. A tree at y 20
        // spans y 20 to 24; other kinds span y 20 to 21.
        GameObject obj = Box(kind, parent, onGround + new Vector3(0, height / 2, 0), new Vector3(1, height, 1));
        switch (kind)
        {
            // Only trees and saplings get a Rigidbody. An unknown kind gets only its box.
            case "tree": obj.AddComponent<Trees>(); obj.AddComponent<Rigidbody>(); break;
            case "boulder": obj.AddComponent<Boulder>(); break;
            case "grass": obj.AddComponent<Grass>(); break;
            case "flint": obj.AddComponent<Flint>(); break;
            case "berry_bush": obj.AddComponent<BerryBush>(); break;
            case "carrot": obj.AddComponent<Carrot>(); break;
            case "potato": obj.AddComponent<Potato>(); break;
            case "sapling": obj.AddComponent<Sapling>(); obj.AddComponent<Rigidbody>(); Child("Twigs", obj); break;
        }
        return obj;
    }

    // A prefab stays outside the scene until it is instantiated.
    static GameObject Prefab (GameObject obj)
    {
        Engine.roots.Remove(obj);
        return obj;
    }

    static Transform Ghost (string name, int tintedChildren)
    {
        GameObject ghost = Child(name, null);
        ghost.transform.position = new Vector3(0, -10, 0);
        for (int i = 0; i < tintedChildren; i++)
        {
            Child(name + "Part" + i, ghost).AddComponent<Renderer>();
        }
        return ghost.transform;
    }

    static SplatPrototype Layer (string texture)
    {
        SplatPrototype layer = new SplatPrototype();
        layer.texture = new Texture2D();
        layer.texture.name = texture;
        return layer;
    }

    static AudioClip Clip (string name)
    {
        AudioClip clip = new AudioClip();
        clip.name = name;
        return clip;
    }

    static Text Label (string name, GameObject parent, string text)
    {
        Text label = Child(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    // "ToastedSeeds" reads "Toasted Seeds".
    static string Words (string name)
    {
        // \B skips a capital at the start of a word, so "CookedMonsterMeat" becomes "Cooked
        // Monster Meat".
        return Regex.Replace(name, "(\\B[A-Z])", " $1");
    }

    /// <summary>
    /// A button with a Text child and its own instance of the script whose handler its onClick
    /// calls, bound by the handler's name as the inspector binds it.
    /// </summary>
    static GameObject Button<T> (string name, GameObject parent, string label, string handler) where T : MonoBehaviour, new()
    {
        GameObject button = Child(name, parent);
        Label(name + "Label", button, label);
        T script = button.AddComponent<T>();
        // Only the three HUD types get references. Each button has its own script instance, so all
        // of them need the same fields.
        if (script is HUD_Buttons buttons)
        {
            buttons.player = player;
            buttons.gameManagerGame = gameManager;
        }
        else if (script is HUD_Inventory inventory)
        {
            inventory.player = player;
            inventory.inventoryPanel = inventoryPanel;
        }
        else if (script is HUD_Crafting crafting)
        {
            crafting.player = player;
            crafting.craftingPanel = craftingPanel;
        }
        // Binds the public method named by handler on this button's own script. CreateDelegate
        // throws if no matching method exists, so a mistyped handler stops Build.
        button.AddComponent<Button>().onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), script, handler));
        return button;
    }

    /// <summary>
    /// The inventory or crafting panel: child 0 holds an item's details ("Item" + separator +
    /// "Text"), each with its confirm button as child 0; child 1 is the back button; then one
    /// button an entry.
    /// </summary>
    static void Panel<T> (GameObject panel, string back, string[] entries, string separator, string handler, string confirm) where T : MonoBehaviour, new()
    {
        GameObject details = Child("Details", panel);
        string verb = "";
        // The back entry goes first, so the back button becomes child 1, after Details.
        foreach (string entry in new[] { back }.Concat(entries))
        {
            string[] control = entry.Split('=');
            // "Stick|2 twigs or 1 log" splits into the item and its recipe. An entry with no "|"
            // is just the item.
            string[] item = entry.Split('|');
            if (control.Length > 1)
            {
                // Only three-part entries change the verb, and two-part entries keep it. InvNext
                // leaves "Eat" for Potato, every crafting category keeps "Craft", and the back
                // entry leaves it empty.
                verb = control.Length > 2 ? control[2] : verb;
                // InvBack reads "Back", InvNext2 reads "Next page", and ShowMaterials minus its
                // first four letters gives "Materials". The handler is the second part.
                Button<T>(control[0], panel, control[0].EndsWith("Back") ? "Back" : control[0].Contains("Next") ? "Next page" : Words(control[1].Substring(4)), control[1]);
            }
            else
            {
                // All item buttons in a panel call the same handler, "item" or "itemCraft".
                Button<T>(item[0] + separator + "Button", panel, Words(item[0]), handler);
                // A crafting detail reads "Stick: 2 twigs or 1 log"; an inventory detail is just
                // the spaced name.
                GameObject detail = Label(item[0] + separator + "Text", details, Words(item[0]) + (item.Length > 1 ? ": " + item[1] : "")).gameObject;
                // Flint and rocks have no use.
                if (item[0] != "Flint" && item[0] != "Rocks")
                {
                    // The confirm button hangs under its detail label, is labelled with the
                    // current verb, and calls the handler plus the item name.
                    Button<T>(item[0] + confirm, detail, verb, handler + "_" + item[0]);
                }
            }
        }
    }
}
