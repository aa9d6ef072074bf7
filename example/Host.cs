// The console host: registers the scenes, opens the first, and plays the commands read from
// standard input (README, "Play"): Class.Method [argument], wait SECONDS, screen.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Reads script lines and turns them into engine frames, reflective method calls on scene
/// components, or a printout of the Canvas tree.
/// </summary>
public sealed class Host
{
    /// <summary>
    /// Constructing a Host is what registers every scene builder, so scene names can only be opened
    /// after this runs.
    /// </summary>
    public Host() => Scenes.Register();

    /// <summary>Opens a scene and plays its first frame, as the player shows it.</summary>
    public void Open(string scene)
    {
        Engine.Open(scene);
        // A single step of 1/60 s, the same step that each frame of "wait" uses.
        Engine.Frame(1f / 60);
    }

    public void Execute(string line)
    {
        // Splits into at most two words, the command and the rest of the line: "MenuManager.Buy
        // 3" gives "MenuManager.Buy" and a remainder that may still have leading spaces, which is
        // why the argument is trimmed again before Press.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines whose first word starts with # are skipped.
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // "wait" needs exactly one number in invariant culture; "wait" alone or "wait x" contains
        // no dot and falls through to the unknown-command message.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // Rounds to whole frames: 0.5 s gives 30 frames, 0.01 s gives 0.6 and so 1 frame, and
            // a negative time runs none.
            for (int i = 0; i < Math.Round(seconds * 60); i++)
                Engine.Frame(1f / 60);
        }
        else if (words[0] == "screen")
            Screen();
        else if (words[0].Contains('.'))
            Press(words[0], words.Length == 2 ? words[1].Trim() : null);
        else
            Console.WriteLine($"Unknown command '{line.Trim()}': Class.Method [argument], wait SECONDS or screen");
    }

    /// <summary>The store's grants: only INAPP.ProcessPurchase calls them, after a paid purchase.</summary>
    static readonly string[] StoreGrants = { "PurchaseCarPackFull", "PurchaseCarPack1", "PurchaseCarPack2", "PurchaseCarPack3",
        "FormulaCar", "RedBenz", "YellowMuscleCar", "WhiteFerrari", "BlackMercides", "WhiteChevorlete", "BlackCar",
        "WhiteChevorlete2", "jeep", "Burgervan", "cartoonish", "PickUp", "MiniPajero", "Van", "TwentyThousands" };

    /// <summary>Calls the public method on that class's component, as its button does.</summary>
    static void Press(string target, string argument)
    {
        // The first part is the class and the last part is the method, so "A.B.C" calls method C
        // on class A.
        string[] parts = target.Split('.');
        // These ControllingLvls methods are refused here because only the store grants them.
        if (parts[0] == nameof(ControllingLvls) && Array.IndexOf(StoreGrants, parts[^1]) >= 0)
        {
            Console.WriteLine($"No button calls {target}: the store grants it after a purchase (INAPP.*_Click)");
            return;
        }
        // Looks the class up by its simple name among the Component types of GameManager's
        // assembly and takes the first match.
        Type type = Array.Find(typeof(GameManager).Assembly.GetTypes(), t => t.Name == parts[0] && typeof(Component).IsAssignableFrom(t));
        Component component = type == null ? null : UnityEngine.Object.FindObjectOfType(type) as Component;
        if (component == null)
        {
            Console.WriteLine($"No {parts[0]} in scene {SceneManager.GetActiveScene().name}");
            return;
        }
        // Matches by name and by parameter count, zero with no argument and one with one, so
        // overloads with other counts are never chosen.
        MethodInfo method = Array.Find(type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static),
            m => m.Name == parts[^1] && m.GetParameters().Length == (argument == null ? 0 : 1));
        if (method == null)
        {
            Console.WriteLine($"No public method {target}{(argument == null ? "" : " with an argument")}");
            return;
        }
        try
        {
            // The text argument is converted to the parameter's type in invariant culture, for
            // example "3" to an int or "0.5" to a float; a conversion that fails is caught below
            // like a script error.
            object[] args = argument == null ? null : new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            // Static methods are invoked with no target object.
            method.Invoke(method.IsStatic ? null : component, args);
        }
        catch (Exception e)
        {
            // Reflection wraps what the method throws in TargetInvocationException, so it is
            // unwrapped to report the script's own exception.
            Engine.ScriptException(e is TargetInvocationException ? e.InnerException : e);
        }
    }

    /// <summary>The scene, the time scale, and each active object under the Canvas.</summary>
    static void Screen()
    {
        Console.WriteLine($"[{SceneManager.GetActiveScene().name}] timeScale {Time.timeScale.ToString(CultureInfo.InvariantCulture)}");
        // The Canvas is found by its name.
        GameObject canvas = GameObject.Find("Canvas");
        if (canvas != null)
            Show(canvas.transform, "");
    }

    static void Show(Transform parent, string indent)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject go = parent.GetChild(i).gameObject;
            // Skipping an inactive child also skips its whole subtree, because the recursion below
            // only runs for shown objects.
            if (!go.activeSelf) continue;
            string line = indent + "  " + go.name;
            // Text is quoted, Image fill is shown to two decimals, and the sprite name is added
            // when there is one.
            if (go.GetComponent<Text>() is Text text) line += $" \"{text.text}\"";
            if (go.GetComponent<Image>() is Image image)
                line += $" fill {image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture)}" + (image.sprite == null ? "" : " sprite " + image.sprite.name);
            if (go.GetComponent<Button>() is Button button) line += button.interactable ? " interactable" : " not interactable";
            Console.WriteLine(line);
            // Each level of depth indents by two more spaces.
            Show(go.transform, indent + "  ");
        }
    }

    public static int Main(string[] args)
    {
        var host = new Host();
        // The first command-line argument names the scene to open; without one, Loading opens.
        host.Open(args.Length > 0 ? args[0] : "Loading");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // When input comes from a file or pipe, each non-blank command is echoed so the
            // transcript shows it before its output.
            if (Console.IsInputRedirected && line.Trim().Length > 0)
                Console.WriteLine("> " + line.Trim());
            host.Execute(line);
        }
        // The exit code is 1 if the engine recorded any errors, and 0 otherwise.
        return Engine.Errors > 0 ? 1 : 0;
    }
}
