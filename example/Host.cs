// Plays the engine's part: builds the two scenes in code as their scene files would, calls the
// scripts' Start and Update, and turns typed commands into a player's clicks and button presses.
using System.Globalization;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;

/// <summary>
/// Clears Application.isPlaying on each run, because a Quit in an earlier run leaves that static
/// flag false and the loop would then read nothing.
/// </summary>
public static class Host
{
    /// <summary>
    /// These are the panel names Show reports, in this order. A panel is listed only while Find
    /// sees it, so one that is inactive, or under an inactive parent, drops out of the line.
    /// </summary>
    static readonly string[] Panels = { "Intro", "Health", "Life", "Home", "Car" };

    public static void Main() => Run(Console.In);

    public static void Run(TextReader input)
    {
        // This must be set before LoadScene, which calls buildScene for every load, including any
        // load that a script starts later.
        SceneManager.buildScene = Build;
        Application.isPlaying = true;
        SceneManager.LoadScene(0);
        string line;
        // The flag is tested before ReadLine, so no further line is read after a command quits.
        // The run also ends at the end of input.
        while (Application.isPlaying && (line = input.ReadLine()) != null)
        {
            // Splits at the first space only, so the name keeps any inner spaces: "frame 0.5"
            // gives ["frame", "0.5"], and a blank line gives [""], which the first case skips
            // without printing.
            var words = line.Trim().Split(' ', 2);
            var name = words.Length > 1 ? words[1].Trim() : "";
            // Looked up for every command, frame included. Find skips inactive objects, so a
            // hidden target is reported as missing.
            var found = GameObject.Find(name);
            switch (words[0])
            {
                case "": continue;
                // A guard that fails falls to default: "press Play" finds the Play object but no
                // virtual button, and prints "cannot press 'Play'".
                case "click" when found?.GetComponent<Button>() is Button button:
                    button.onClick.Invoke();
                    break;
                case "press" when found?.GetComponent<VirtualButtonBehaviour>() is VirtualButtonBehaviour pressed:
                    pressed.Press();
                    break;
                case "release" when found?.GetComponent<VirtualButtonBehaviour>() is VirtualButtonBehaviour released:
                    released.Release();
                    break;
                // Invariant culture makes "0.5" parse the same on every machine. Text that does
                // not parse falls to default.
                case "frame" when float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                    Time.deltaTime = seconds;
                    foreach (var gameObject in GameObject.All.Where(g => g.activeInHierarchy))
                        gameObject.SendMessage("Update");
                    break;
                default:
                    Console.WriteLine(found == null ? $"no object named '{name}'" : $"cannot {words[0]} '{name}'");
                    continue;
            }
            Console.WriteLine(Application.isPlaying ? Show() : "the player quit");
        }
    }

    // One line of what the player sees.
    static string Show()
    {
        var canvases = GameObject.All.Select(g => g.GetComponent<Canvas>()).Where(c => c != null).ToList();
        var model = GameObject.Find("Model");
        // Fields are joined by " | ", which the tests split on. The model field is added only
        // while an active Model exists, so scene 0 has none.
        return $"scene {SceneManager.GetActiveScene().buildIndex}"
            + $" | panels: {List(Panels.Where(p => GameObject.Find(p) != null))}"
            + $" | canvases: {List(canvases.Where(c => c.enabled).Select(c => c.name))}"
            + $" | narration: {List(canvases.Where(c => c.GetComponent<AudioSource>()?.isPlaying == true).Select(c => c.name))}"
            + (model == null ? "" : $" | model turned {Turn(model.transform.rotation):0.#} degrees about up");
    }

    static string List(IEnumerable<string> names) => names.Any() ? string.Join(", ", names) : "none";

    /// <summary>
    /// Assumes a turn about the up axis only, where q = (0, sin θ/2, 0, cos θ/2), so 2·atan2(Y, W)
    /// gives θ. Adding 360 and taking %360 maps the result to [0, 360): a turn of −90° gives 270.
    /// </summary>
    static float Turn(System.Numerics.Quaternion q) => (2 * MathF.Atan2(q.Y, q.W) * 180 / MathF.PI + 360) % 360;

    static void Build(int sceneBuildIndex)
    {
        if (sceneBuildIndex == 0)
        {
            var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
            Wire("Play", menu.PlayGame);
            Wire("Quit", menu.QuitGame);
            return;
        }
        new GameObject("Model").AddComponent<Rotate>();

        // The panels and both virtual buttons are children of the target, so
        // GetComponentsInChildren on it finds Forward and Other.
        var target = new GameObject("ImageTarget");
        var info = target.AddComponent<VBScript>();
        info.Introgo = new GameObject("Intro", target);
        info.Healthgo = new GameObject("Health", target);
        info.Lifego = new GameObject("Life", target);
        info.Homego = new GameObject("Home", target);
        info.Cargo = new GameObject("Car", target);
        new GameObject("Forward", target).AddComponent<VirtualButtonBehaviour>();
        new GameObject("Other", target).AddComponent<VirtualButtonBehaviour>();

        foreach (var name in new[] { "Canvas", "canvasHome", "canvasCar", "canvasAccident", "canvasLife" })
        {
            var canvas = new GameObject(name);
            // Only the main Canvas starts enabled and narrating; the four topic canvases start
            // hidden and silent.
            canvas.AddComponent<Canvas>().enabled = name == "Canvas";
            var narration = canvas.AddComponent<AudioSource>();
            if (name == "Canvas")
                narration.Play(0); // play on awake
        }
        var pages = new GameObject("Pages").AddComponent<loadCanvasOnClicks>();
        // Each button takes its method's name, so "click loadHome" reaches pages.loadHome, and
        // commands must match casing such as loadbackFromAccident.
        foreach (var call in new UnityAction[] { pages.loadHome, pages.loadCar, pages.loadAccident, pages.loadLife,
            pages.loadBackFromHome, pages.loadBackFromCar, pages.loadbackFromAccident, pages.loadBackFromLife })
            Wire(call.Method.Name, call);

        var swap = new GameObject("Swap").AddComponent<anime>();
        swap.first = new GameObject("first").AddComponent<Canvas>();
        swap.second = new GameObject("second").AddComponent<Canvas>();
        // Second starts disabled so only first shows. Button1 and button2 get no listeners here,
        // so a click on them does only what Start adds.
        swap.second.enabled = false;
        swap.button1 = new GameObject("button1").AddComponent<Button>();
        swap.button2 = new GameObject("button2").AddComponent<Button>();
    }

    // A button whose OnClick calls the given method, as a scene file wires it.
    static void Wire(string name, UnityAction call) => new GameObject(name).AddComponent<Button>().onClick.AddListener(call);
}
