using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part that Unity does: starts the game as the main menu (scene 0) would, runs
/// frames of a fixed length, and turns a player's typed commands into camera moves and button
/// clicks. Each command is followed by one frame.
/// </summary>
public static class Host
{
    public const float frameTime = 0.1f;

    /// <summary>
    /// True once the main menu (scene 0) was asked for: the program ends there.
    /// </summary>
    public static bool ended;

    /// <summary>
    /// Stands in for the main menu's two choices, then builds scene 1 and runs its first frame. A
    /// saved game must exist to be continued.
    /// </summary>
    public static string Begin (bool load)
    {
        if (load && !PlayerPrefs.HasKey("Slot1.Date"))
        {
            ended = true;
            return "There is no saved game to continue.\n";
        }
        if (load)
        {
            PlayerPrefs.SetInt("LoadSlot", 1);
        }
        else
        {
            PlayerPrefs.SetInt("NewGameSlot", 1);
            PlayerPrefs.DeleteKey("LoadSlot");
        }
        ended = false;
        SceneManager.requested = -1;
        Engine.Clear();
        Scene1.Build();
        return Frame();
    }

    /// <summary>
    /// Runs one frame, then loads the scene that a script asked for and runs its first frame.
    /// </summary>
    public static string Frame ()
    {
        Engine.Frame(frameTime);
        int scene = SceneManager.requested;
        SceneManager.requested = -1;
        if (scene == 1)
        {
            Engine.Clear();
            Scene1.Build();
            return "Scene 1 starts afresh.\n" + Frame();
        }
        if (scene == 0)
        {
            ended = true;
            return "The main menu was asked for; the game ends here.\n";
        }
        return "";
    }

    public static string Command (string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string output = "";
        float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
        bool point = numbers.Length == 3 && !numbers.Any(float.IsNaN);
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        Transform camera = player.GetComponentInChildren<CameraActionRaycasts>().transform;
        if (words.Length == 4 && words[0] == "goto" && point)
        {
            player.transform.position = new Vector3(numbers[0], numbers[1], numbers[2]);
        }
        else if (words.Length == 4 && words[0] == "look" && point)
        {
            Look(camera, new Vector3(numbers[0], numbers[1], numbers[2]));
        }
        else if (words.Length == 2 && words[0] == "look")
        {
            GameObject target = Engine.SceneObjects().Where(o => o.activeInHierarchy && o.name == words[1]).OrderBy(o => Distance(camera.position, o.transform.position)).FirstOrDefault();
            if (target == null)
            {
                output = "There is no " + words[1] + " to look at.\n";
            }
            else
            {
                Look(camera, target.transform.position);
            }
        }
        else if (words.Length == 2 && words[0] == "press")
        {
            output = Press(words[1]);
        }
        else if (words.Length == 2 && words[0] == "wait" && numbers[0] >= 0)
        {
            for (int i = 1; i < Math.Round(numbers[0] / frameTime) && !ended; i++)
            {
                output += Frame();
            }
        }
        else if (words.Length == 1 && words[0] == "show")
        {
            StringBuilder screen = new StringBuilder();
            Show(GameObject.Find("UI").transform, screen);
            output = screen.ToString();
        }
        else if (words.Length > 0)
        {
            output = "Unknown command: " + line.Trim() + "\n";
        }
        return ended ? output : output + Frame();
    }

    /// <summary>
    /// Clicks the button as a touch would: only an active, interactable one. As in Unity, an
    /// exception thrown by its handler is printed and the game goes on.
    /// </summary>
    static string Press (string name)
    {
        Button button = Engine.SceneObjects().Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null && b.gameObject.name == name);
        if (button == null)
        {
            return "There is no button " + name + ".\n";
        }
        if (!button.gameObject.activeInHierarchy || !button.interactable)
        {
            return name + " is " + (button.interactable ? "hidden" : "disabled") + "; it was not clicked.\n";
        }
        try
        {
            button.onClick.Invoke();
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e);
        }
        return "";
    }

    static void Look (Transform camera, Vector3 target)
    {
        Vector3 d = target - camera.position;
        double toDegrees = 180 / Math.PI;
        camera.eulerAngles = new Vector3((float)(Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees), (float)(Math.Atan2(d.x, d.z) * toDegrees), 0);
    }

    static float Distance (Vector3 a, Vector3 b)
    {
        Vector3 d = a - b;
        return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }

    /// <summary>
    /// Every active Text, one a line, with its colour where it isn't white; a button's label is
    /// preceded by the button's name, which press takes.
    /// </summary>
    static void Show (Transform node, StringBuilder screen)
    {
        if (!node.gameObject.activeSelf)
        {
            return;
        }
        Text text = node.GetComponent<Text>();
        if (text != null)
        {
            Button button = node.parent.GetComponent<Button>();
            string line = Regex.Replace(text.text, "</?b>", "");
            string notes = (text.color == Color.white ? "" : text.color == Color.red ? ", red" : text.color == Color.green ? ", green" : ", coloured") + (button != null && !button.interactable ? ", disabled" : "");
            screen.AppendLine((button != null ? "[" + button.gameObject.name + "] " : "") + line + (notes == "" ? "" : "  (" + notes.Substring(2) + ")"));
        }
        for (int i = 0; i < node.childCount; i++)
        {
            Show(node.GetChild(i), screen);
        }
    }
}
