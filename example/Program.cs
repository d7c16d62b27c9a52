// The start: does what the Unity engine would do for the scripts in src/. Scene loads the scene
// (an object for each field of GameMenu, the scripts added, the fields set) and runs frames;
// Program reads one command a line, presses a GameMenu button or feeds touches, and prints what
// changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Scene creates its objects in a fixed order. GameMenu comes first, then one object per public
/// Transform, Canvas or Camera field, and BoardManager last. Objects that Place adds later are
/// appended after these.
/// </summary>
public class Scene
{
    /// <summary>
    /// Holds every object in creation order, including each piece Place adds. Frame runs scripts in
    /// this order, and Run's on/off report lists names in it.
    /// </summary>
    public readonly List<GameObject> objects = new List<GameObject>();
    public readonly GameMenu menu;
    public readonly BoardManager board;

    public Scene()
    {
        menu = Add<GameMenu>("GameMenu");
        // Each public GameMenu field of one of the three types gets its own object, named after
        // the field. This is how Run's on/off lines and the tests find an object by field name.
        // Fields of any other type are left unset.
        foreach (FieldInfo field in typeof(GameMenu).GetFields())
        {
            if (field.FieldType == typeof(Transform))
                field.SetValue(menu, Add<Transform>(field.Name));
            else if (field.FieldType == typeof(Canvas))
                field.SetValue(menu, Add<Canvas>(field.Name));
            else if (field.FieldType == typeof(Camera))
                field.SetValue(menu, Add<Camera>(field.Name));
        }
        // The pinch-zoom script sits on the side camera.
        menu.cameraSide.gameObject.AddComponent<ModelPinchZoom>();
        // Adding the board runs its Awake, which points the static BoardManager.Instance at this
        // scene's board. A later Scene therefore takes Instance over.
        board = Add<BoardManager>("BoardManager");
        // Opens the starting screen before the first command, passing the same false that Run
        // passes to a bool button given no argument.
        menu.MainMenu(false);
    }

    // A new object named name, with a T on it (the Transform every object has, for T Transform).
    public T Add<T>(string name) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        objects.Add(gameObject);
        // Every GameObject already carries a Transform from its constructor, so for T Transform
        // the lookup finds it. For any other T on a fresh object the lookup finds nothing and
        // AddComponent runs, which also runs Awake.
        return gameObject.transform.GetComponent<T>() ?? gameObject.AddComponent<T>();
    }

    // One frame with these fingers down: Update runs on every enabled script of every active object.
    public void Frame(params Touch[] touches)
    {
        // Input.touches is static and is not cleared after the frame. Input.touchCount keeps
        // reporting these fingers until the next Frame.
        Input.touches = touches;
        // The active objects are copied before any Update runs. An object switched on or off by a
        // script during this frame is still judged by its state at the frame's start.
        foreach (GameObject gameObject in objects.Where(o => o.activeSelf).ToList())
            foreach (MonoBehaviour script in gameObject.transform.GetComponents<MonoBehaviour>())
                if (script.enabled)
                    script.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?.Invoke(script, null);
    }

    /// <summary>
    /// An unknown piece name throws before any object is made. An x or y outside 0 to 7 throws
    /// IndexOutOfRangeException only at the board write, after the piece object is already added to
    /// objects. A piece placed on an occupied square replaces the board entry, but the old object
    /// stays in objects.
    /// </summary>
    public Chessman Place(string piece, bool white, int x, int y)
    {
        // The piece's Awake runs here, before its colour and square are set below.
        Chessman chessman = piece == "King" ? Add<King>(piece)
            : piece == "Knight" ? Add<Knight>(piece)
            : throw new ArgumentException("no piece " + piece + "; King or Knight");
        chessman.isWhite = white;
        chessman.CurrentX = x;
        chessman.CurrentY = y;
        board.Chessmans[x, y] = chessman;
        return chessman;
    }
}

public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene();
        // Any raise of Application.quitting, whether from a button or from the end of input,
        // prints one line and ends the process with exit code 0.
        Application.quitting += () =>
        {
            Console.WriteLine("  Application.quitting: the program ends");
            Environment.Exit(0);
        };
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Runs of spaces count as one separator, and a blank line is skipped without being
            // echoed.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            Console.WriteLine(line);
            try
            {
                // Only the three caught exception types print an error and carry on. Any other
                // exception ends the loop. An exception thrown inside a button handler arrives
                // wrapped, because handlers are invoked by reflection.
                Run(scene, words);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("  error: " + e.Message);
            }
        }
        // Reached when input ends. It raises quitting, whose handler exits, so Main never returns
        // normally.
        Application.Quit();
    }

    static void Run(Scene scene, string[] words)
    {
        Camera side = scene.menu.cameraSide;
        switch (words[0])
        {
            case "touch":
                // Five words give one finger and nine give two, because each finger takes four
                // numbers after the command word.
                if (words.Length != 5 && words.Length != 9)
                    throw new ArgumentException("touch takes x y dx dy for one or two fingers");
                // Integer division gives the finger count: 5 / 4 = 1 and 9 / 4 = 2.
                Touch[] touches = new Touch[words.Length / 4];
                for (int i = 0; i < touches.Length; i++)
                {
                    // Finger i reads words 4i+1 to 4i+4. For example, the second finger reads
                    // position from words 5 and 6 and delta from words 7 and 8.
                    touches[i].position = new Vector2(Number(words[4 * i + 1]), Number(words[4 * i + 2]));
                    touches[i].deltaPosition = new Vector2(Number(words[4 * i + 3]), Number(words[4 * i + 4]));
                }
                scene.Frame(touches);
                // Prints both lens values, since the frame may change either one.
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                    "  cameraSide orthographicSize {0:F2} fieldOfView {1:F2}", side.orthographicSize, side.fieldOfView));
                return;
            case "place":
                if (words.Length != 5 || (words[2] != "white" && words[2] != "black"))
                    throw new ArgumentException("place takes King|Knight white|black x y");
                // Place checks the piece name itself. The x and y are parsed here, so a non-number
                // fails before any object is made.
                scene.Place(words[1], words[2] == "white", int.Parse(words[3]), int.Parse(words[4]));
                Console.WriteLine($"  {words[1]} {words[2]} on ({words[3]}, {words[4]})");
                return;
            case "moves":
                if (words.Length != 3)
                    throw new ArgumentException("moves takes x y");
                int x = int.Parse(words[1]), y = int.Parse(words[2]);
                // An x or y outside 0 to 7 throws IndexOutOfRangeException, which Main reports as
                // an error.
                Chessman chessman = scene.board.Chessmans[x, y];
                if (chessman == null)
                {
                    Console.WriteLine($"  ({x}, {y}) is empty");
                    return;
                }
                bool[,] moves = chessman.PossibleMove();
                List<string> squares = new List<string>();
                // i runs over x and j over y, so squares are listed by column and then by row, for
                // example (3, 4) before (4, 2).
                for (int i = 0; i < 8; i++)
                    for (int j = 0; j < 8; j++)
                        if (moves[i, j])
                            squares.Add($"({i}, {j})");
                Console.WriteLine($"  {chessman.gameObject.name} on ({x}, {y}) may go to: {string.Join(" ", squares)}");
                return;
        }

        // Any other command presses the GameMenu button of that name, with the argument a Button passes:
        // the one given, or false or "" where the button was given none.
        MethodInfo handler = typeof(GameMenu).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            ?? throw new ArgumentException("unknown command " + words[0]);
        // The lookup above matches only public instance methods that GameMenu itself declares,
        // with the case given. Inherited members cannot be called as commands, and a command must
        // match its method name exactly, as with cam_2d.
        ParameterInfo[] parameters = handler.GetParameters();
        // Extra words are rejected, but fewer are allowed. Missing arguments get the defaults
        // below.
        if (words.Length - 1 > parameters.Length)
            throw new ArgumentException(words[0] + " takes " + parameters.Length + " argument(s)");
        string given = words.Length > 1 ? words[1] : null;
        // Every parameter receives the same single given word. A bool parameter parses it with
        // bool.Parse or gets false, and any other parameter gets the word itself or "". For
        // example, "changemodel mori" passes { "mori" }, and "ResumeMenu" with no argument passes
        // { false }.
        object[] arguments = parameters.Select(p => p.ParameterType == typeof(bool)
            ? (given == null ? false : bool.Parse(given)) : (object)(given ?? "")).ToArray();
        // The active state of every object is recorded before the press, so the lines below list
        // only what the button switched.
        Dictionary<GameObject, bool> before = scene.objects.ToDictionary(o => o, o => o.activeSelf);
        handler.Invoke(scene.menu, arguments);
        Console.WriteLine("  on: " + Names(scene.objects.Where(o => o.activeSelf && !before[o])));
        Console.WriteLine("  off: " + Names(scene.objects.Where(o => !o.activeSelf && before[o])));
        // The two view buttons also move the side camera and change its scripts, so their pose and
        // each script's enabled state are printed too.
        if (words[0] == "cam_2d" || words[0] == "cam_3d")
            Console.WriteLine("  cameraSide at " + side.transform.position + " angles " + side.transform.rotation.eulerAngles + "; "
                + string.Join(", ", side.GetComponents<MonoBehaviour>().Select(s => s.GetType().Name + (s.enabled ? " enabled" : " disabled"))));
    }

    static float Number(string word)
    {
        // Invariant culture keeps "0.5" meaning one half whatever the machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static string Names(IEnumerable<GameObject> objects)
    {
        string names = string.Join(", ", objects.Select(o => o.name));
        // A dash stands in for an empty list, so the on and off lines are never blank.
        return names == "" ? "-" : names;
    }
}
