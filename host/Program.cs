// The start program: does the host's part where Unity would load the game. It registers the scene
// builders, loads the main menu, runs frames and passes the player's input on, one command a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Reads console lines and turns each into a scene action: a key press, a reflective call on a
/// component, a pointer event on the stick or fire button, a trigger between two objects, or
/// elapsed game time. Main registers the scene builders before loading the first scene, then runs a
/// tenth of a second so startup code finishes before the first command. The key, tap, stick, fire
/// and touch commands each run one Engine.Frame afterwards so the game reacts to them. A failing
/// line prints its error, and the loop keeps reading.
/// </summary>
public static class Program
{
    const string Help =
@"commands:
  key Escape                  press a key
  tap TYPE.METHOD [ARG] [in OBJECT]
                              tap a button: call a public method of a component in the scene
  stick down|drag|up [X Y]    touch the stick (dokunmatikekran)
  fire down|up                hold or release the fire button (Atesbutonu)
  touch NAME|TAG NAME|TAG     two objects meet: OnTriggerEnter on both
  wait SECONDS                let game time pass
  show                        print the texts that the screen shows (and the rider's x)
  quit";

    public static void Main(string[] args)
    {
        Scenes.Register();
        UnityEngine.SceneManagement.SceneManager.LoadScene(args.Length > 0 ? args[0] : "giris");
        Engine.Run(0.1f);
        Console.WriteLine(Help);
        string line;
        // Ends on end of input as well as on quit, so a script piped into the program stops when
        // it runs out.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // Exceptions thrown inside a method called through MethodInfo.Invoke arrive wrapped in
            // TargetInvocationException, so the inner message is the useful one.
            try { Execute(line.Trim()); }
            catch (Exception e) { Console.WriteLine("! " + (e.InnerException ?? e).Message); }
        }
    }

    public static void Execute(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Empty lines and lines starting with # are skipped, so command scripts can hold comments.
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        switch (w[0])
        {
            case "key":
                Engine.PressKey(Enum.Parse<KeyCode>(w[1]));
                Engine.Frame();
                break;
            case "tap":
                // The leading space lets " in " match even with no argument: "tap A.B x in Panel"
                // gives [" x", "Panel"], while "tap A.B in Panel" gives ["", "Panel"], and the
                // empty first part becomes a null argument.
                string[] on = (" " + string.Join(" ", w.Skip(2))).Split(" in ");
                Tap(w[1], on[0].Trim() == "" ? null : on[0].Trim(), on.Length > 1 ? on[1] : null);
                Engine.Frame();
                break;
            case "stick":
                // Without coordinates the stick event lands at (0, 0).
                Pointer(Find<dokunmatikekran>(), w[1], w.Length > 3 ? new Vector2(F(w[2]), F(w[3])) : Vector2.zero);
                Engine.Frame();
                break;
            case "fire":
                Pointer(Find<Atesbutonu>(), w[1], Vector2.zero);
                Engine.Frame();
                break;
            case "touch":
                Engine.TriggerEnter(Named(w[1]), Named(w[2]));
                Engine.Frame();
                break;
            case "wait":
                Engine.Run(F(w[1]));
                break;
            case "show":
                Console.WriteLine("[" + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "]");
                foreach (string s in ScreenTexts()) Console.WriteLine("  " + s.Replace("\n", " / "));
                // Passing false makes a missing rider skip the line instead of throwing.
                PlayerControl rider = Find<PlayerControl>(false);
                if (rider) Console.WriteLine("  " + rider.name + " x: " + rider.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture));
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Console.WriteLine(Help);
                break;
        }
    }

    /// <summary>The texts of the active objects, as the screen would show them.</summary>
    public static string[] ScreenTexts() => Engine.SceneObjects().Where(g => g.activeInHierarchy && OnCanvas(g.transform))
        .SelectMany(Engine.ComponentsOf).OfType<Text>().Where(t => t.enabled && t.color.a > 0f && !string.IsNullOrEmpty(t.text))
        .Select(t => t.name + ": " + t.text).ToArray();

    /// <summary>
    /// A text counts as visible only if no Canvas on itself or any ancestor is disabled; objects
    /// without a Canvas pass, and the recursion ends true past the root.
    /// </summary>
    static bool OnCanvas(Transform t) => t == null || (t.GetComponent<Canvas>()?.enabled ?? true) && OnCanvas(t.parent);

    /// <summary>
    /// Invariant culture makes "0.5" parse the same on any machine locale.
    /// </summary>
    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static T Find<T>(bool needed = true) where T : Component => Engine.SceneObjects().Where(g => g.activeInHierarchy)
        .Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null) ?? (needed ? throw new Exception("no " + typeof(T).Name + " in the scene") : null);

    /// <summary>
    /// Only objects that Engine.Touchable accepts are searched; the first one in scene order
    /// matching by name or tag wins.
    /// </summary>
    static GameObject Named(string nameOrTag) => Engine.SceneObjects().FirstOrDefault(g => Engine.Touchable(g) && (g.name == nameOrTag || g.tag == nameOrTag))
        ?? throw new Exception("no object that can be touched named or tagged " + nameOrTag);

    /// <summary>A button's object argument: a screen of the scene, shown or not.</summary>
    static GameObject Screen(string name) => Engine.SceneObjects().FirstOrDefault(g => g.name == name)
        ?? throw new Exception("no object named " + name);

    static void Pointer(Component target, string what, Vector2 at)
    {
        PointerEventData data = new PointerEventData { pointerId = 0, position = at };
        // Any word other than down or drag is sent as up; the target must implement that handler
        // interface, or the cast throws.
        if (what == "down") ((IPointerDownHandler)target).OnPointerDown(data);
        else if (what == "drag") ((IDragHandler)target).OnDrag(data);
        else ((IPointerUpHandler)target).OnPointerUp(data);
    }

    /// <summary>Calls TYPE.METHOD on the first active component of that type (on that object), as its button would.</summary>
    public static void Tap(string target, string arg, string objectName = null)
    {
        string[] parts = target.Split('.');
        // Assembly.GetType needs the type's full name, so namespaced scripts must be written with
        // their namespace.
        Type type = typeof(GameMaster).Assembly.GetType(parts[0]) ?? throw new Exception("no script " + parts[0]);
        Component c = Engine.SceneObjects().Where(g => g.activeInHierarchy && (objectName == null || g.name == objectName))
            .Select(g => Engine.ComponentsOf(g).FirstOrDefault(type.IsInstanceOfType)).FirstOrDefault(x => x != null)
            ?? throw new Exception("no active " + parts[0] + (objectName == null ? "" : " on " + objectName));
        // The overload is chosen by parameter count alone: none without an argument, one with it.
        MethodInfo m = type.GetMethods().First(x => x.Name == parts[1] && x.GetParameters().Length == (arg == null ? 0 : 1));
        object[] args = arg == null ? null : new[] { Convert(arg, m.GetParameters()[0].ParameterType) };
        object result = m.Invoke(c, args);
        // An iterator method's body runs only when enumerated, so a returned IEnumerator must be
        // started as a coroutine to do anything.
        if (result is System.Collections.IEnumerator routine) ((MonoBehaviour)c).StartCoroutine(routine);
    }

    static object Convert(string arg, Type t)
    {
        // Object arguments are found by name among all scene objects, inactive ones too, so hidden
        // screens can be passed.
        if (t == typeof(GameObject)) return Screen(arg);
        if (t.IsEnum) return Enum.Parse(t, arg);
        return System.Convert.ChangeType(arg, t, CultureInfo.InvariantCulture);
    }
}
