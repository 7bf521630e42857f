using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the host's part of the engine: lays out each scene, runs frames through the scripts and
/// turns typed commands into input on a 1080x1920 screen at 60 frames a second.
/// </summary>
public class Host
{
    /// <summary>
    /// The scenes in build order.
    /// </summary>
    public static readonly string[] Scenes = new[] { "Main", "Level_Screen", "Endless" }.Concat(Enumerable.Range(1, 20).Select(n => "level-" + n)).ToArray();

    /// <summary>
    /// What happened during the last command besides sounds and pages: objects switched on, scenes
    /// loaded, errors a script threw.
    /// </summary>
    public readonly List<string> happened = new List<string>();

    private readonly HashSet<Component> started = new HashSet<Component>();

    private GameObject pressed;

    private Vector2 finger;

    public Host(string scene, string prefsPath)
    {
        Screen.width = 1080;

        Screen.height = 1920;

        Time.deltaTime = 1f / 60;

        PlayerPrefs.path = prefsPath;

        Application.levels = Host.Scenes;

        this.Load(scene);
    }

    /// <summary>
    /// Runs one command (coordinates in screen pixels from the top left) and returns the report.
    /// </summary>
    public string Run(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);

        int n = 1, x = 0, y = 0;

        var ok = w.Length > 0 && (w[0] switch
        {
            "wait" => w.Length == 1 || (w.Length == 2 && int.TryParse(w[1], out n) && n >= 0),
            "click" or "drag" or "touch" or "move" => w.Length == 3 && int.TryParse(w[1], out x) && int.TryParse(w[2], out y),
            "lift" or "esc" => w.Length == 1,
            _ => false,
        });

        if (!ok)
        {
            return "error: can't read \"" + line + "\" (wait N, click X Y, drag X Y, touch X Y, move X Y, lift, esc)";
        }

        this.happened.Clear();

        AudioSource.played.Clear();

        Application.opened.Clear();

        var at = new Vector3(x, Screen.height - y, 0);

        var touch = w[0] == "touch" || w[0] == "move" || w[0] == "lift";

        this.finger = w[0] == "touch" || w[0] == "move" ? at : this.finger;

        for (var i = 0; i < n; i++)
        {
            Input.mousePosition = w[0] == "click" || w[0] == "drag" ? at : Input.mousePosition;

            Input.mouseDown = w[0] == "click";

            Input.keyDown = w[0] == "esc" ? KeyCode.Escape : KeyCode.None;

            Input.touches = touch ? new[] { new Touch { position = this.finger, phase = w[0] == "touch" ? TouchPhase.Began : w[0] == "move" ? TouchPhase.Moved : TouchPhase.Ended } } : new Touch[0];

            this.Frame(w[0] == "drag");
        }

        return this.Report();
    }

    /// <summary>
    /// One frame: Start for new components, the mouse messages, Update, LateUpdate, OnGUI, then a
    /// scene load if one was asked for.
    /// </summary>
    private void Frame(bool drag)
    {
        var off = GameObject.all.Where(o => !o.activeSelf).ToList();

        var scripts = GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        this.Send("Start", scripts.Where(this.started.Add));

        if (Input.mouseDown)
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            this.pressed = Physics2D.Raycast(ray.origin, ray.direction).transform?.gameObject;
        }

        if (this.pressed != null && (Input.mouseDown || drag))
        {
            this.Send(drag ? "OnMouseDrag" : "OnMouseDown", this.pressed.components);
        }

        this.Send("Update", scripts);

        this.Send("LateUpdate", scripts);

        GUI.drawn.Clear();

        this.Send("OnGUI", scripts);

        this.happened.AddRange(off.Where(o => o.activeSelf).Select(o => "switched on: " + o.name));

        if (Application.levelToLoad != null)
        {
            this.happened.Add("loaded: " + Application.levelToLoad);

            this.Load(Application.levelToLoad);
        }
    }

    /// <summary>
    /// Calls a message, public or private, on each component that has it; like the engine, an
    /// exception is reported and the frame goes on.
    /// </summary>
    private void Send(string message, IEnumerable<Component> to)
    {
        foreach (var c in to.ToList())
        {
            var method = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            GUI.color = Color.white;

            GUI.matrix = Matrix4x4.identity;

            try
            {
                method?.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                this.happened.Add("error in " + c.GetType().Name + "." + message + ": " + e.InnerException.Message);
            }
        }
    }

    /// <summary>
    /// Every object of the scene goes and the named scene is laid out; statics stay.
    /// </summary>
    private void Load(string scene)
    {
        Application.loadedLevel = Array.IndexOf(Host.Scenes, scene);

        Application.levelToLoad = null;

        GameObject.all.Clear();

        GUI.drawn.Clear();

        this.started.Clear();

        this.pressed = null;

        var camera = Host.Add<Camera>(new GameObject("Main Camera"));

        camera.orthographicSize = 5;

        camera.transform.position = new Vector3(0, 0, -10);

        var skin = new GUISkin { customStyles = Enumerable.Range(0, 7).Select(i => new GUIStyle()).ToArray() };

        var transparent = new Texture { width = 1, height = 1 };

        var bottom_box = new Texture { width = 800, height = 200 };

        if (scene == "Level_Screen")
        {
            var select = Host.Add<level_gui>(Host.Make("gui", 0, 0, 0, "click"));

            select.gui_skin = skin;

            select.level_texture = new Texture { width = 250, height = 150 };
        }
        else if (scene != "Main")
        {
            Host.Add<main_flow>(new GameObject("mainflow"));

            var ball = Host.Make("ball", 0, -3, 0, "lose");

            var gui = Host.Make("gui", 0, 0, 0, "click");

            Host.Add<drag_obj>(Host.Box("track", 0, -1, 2, 10));

            Host.Box("out_track", 0, 0, 100, 100);

            if (scene == "Endless")
            {
                var controller = Host.Add<BallController>(ball);

                controller.TrackedObject = ball;

                controller.post_score = Host.Off("post_score");

                var hud = Host.Add<game_gui>(gui);

                hud.gui_skin = skin;

                hud.transparent = transparent;

                hud.bottom_box = bottom_box;

                hud.leaderboard = Host.Off("leaderboard");
            }
            else
            {
                Host.Add<balllevel>(ball).ball = ball;

                var hud = Host.Add<game_gui_level>(gui);

                hud.gui_skin = skin;

                hud.transparent = transparent;

                hud.bottom_box = bottom_box;

                Host.Add<Sounds>(new GameObject("Sounds")).clips_ = new[] { new AudioClip { name = "level_clear" } };

                Host.Box("end", 2, -1, 2, 10);
            }
        }
    }

    private static T Add<T>(GameObject o)
        where T : Component
    {
        return (T)o.AddComponent(typeof(T));
    }

    /// <summary>
    /// An object at (x, y, z) with an AudioSource that plays the named clip.
    /// </summary>
    private static GameObject Make(string name, float x, float y, float z, string clip)
    {
        var o = new GameObject(name);

        o.transform.position = new Vector3(x, y, z);

        Host.Add<AudioSource>(o).clip = new AudioClip { name = clip };

        return o;
    }

    /// <summary>
    /// An object centred at (x, 0, z) with a box of the given size.
    /// </summary>
    private static GameObject Box(string name, float x, float z, float width, float height)
    {
        var o = new GameObject(name);

        o.transform.position = new Vector3(x, 0, z);

        Host.Add<BoxCollider2D>(o).size = new Vector2(width, height);

        return o;
    }

    private static GameObject Off(string name)
    {
        var o = new GameObject(name);

        o.SetActive(false);

        return o;
    }

    /// <summary>
    /// The scene and its build index, game_state, the score, the ball's position, the lane's x, what
    /// the last frame drew, and what happened.
    /// </summary>
    public string Report()
    {
        var c = CultureInfo.InvariantCulture;

        var flow = GameObject.Find("mainflow")?.GetComponent(typeof(main_flow)) as main_flow;

        var ball = GameObject.Find("ball");

        var lane = GameObject.Find("track");

        var lines = new List<string>
        {
            string.Format(c, "scene {0} ({1})  game_state {2}  score {3}  ball {4}  lane {5}", Host.Scenes[Application.loadedLevel], Application.loadedLevel, main_flow.game_state, flow?.game_score.ToString() ?? "-", ball == null ? "-" : string.Format(c, "({0:0.00}, {1:0.00})", ball.transform.position.x, ball.transform.position.y), lane == null ? "-" : lane.transform.position.x.ToString("0.00", c)),
        };

        lines.AddRange(GUI.drawn.Select(d => string.Format(c, "  {0} \"{1}\" at ({2:0}, {3:0}, {4:0}, {5:0}) color ({6:0.00}, {7:0.00}, {8:0.00})", d.kind, d.text.Replace("\n", "\\n"), d.rect.x, d.rect.y, d.rect.width, d.rect.height, d.color.r, d.color.g, d.color.b)));

        lines.AddRange(AudioSource.played.Select(s => "played: " + s).Concat(Application.opened.Select(u => "opened: " + u)).Concat(this.happened));

        return string.Join("\n", lines);
    }
}
