// The example program: it does Unity's part for the game's scripts with the engine stand-in of stubs/. It registers
// the three scenes (built from code in Scenes.cs, as their scene files would be), loads the splash and runs frames,
// reading one command a line from standard input (see the README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Runs the game's scenes from text commands. The contacts and arriving lists are shared between
/// Do, Contact and Stay, and Start installs Stay as Host.physics, so Stay runs inside every frame
/// that Contact or wait advances.
/// </summary>
public static class Program
{
    /// <summary>
    /// Seconds per simulated frame. Both wait and each contact command advance time in steps of
    /// this size, so wait 1 runs 1 / 0.02 = 50 frames.
    /// </summary>
    const float FrameStep = 0.02f;
    /// <summary>
    /// Trigger pairs now touching, each stored as {x, y} in the order the enter command named them.
    /// The same two objects named in reverse order count as a separate contact, with its own enter,
    /// stays and exit.
    /// </summary>
    static readonly List<GameObject[]> contacts = new List<GameObject[]>();
    /// <summary>
    /// Deliveries queued by Contact, run once by Stay in the next frame's physics step and then
    /// cleared.
    /// </summary>
    static readonly List<Action> arriving = new List<Action>();

    /// <summary>
    /// The first argument, if given, picks the brand; reading ends when standard input does.
    /// </summary>
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "PELDERIX");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Resets the engine, registers the scenes for the brand and loads the splash.
    /// </summary>
    public static void Start(string brand)
    {
        // Start can be called again, so each call clears the two contact lists along with the
        // engine.
        Host.Reset();
        contacts.Clear();
        arriving.Clear();
        // Set before any scene is built, since Scenes.Splash and Scenes.Menu parse it into their
        // scripts' brand fields while building.
        Scenes.brand = brand;
        Host.AddScene(0, "Splash", Scenes.Splash);
        Host.AddScene(1, "MainMenu", Scenes.Menu);
        Host.AddScene(2, "Level1", Scenes.Gameplay);
        Host.physics = Stay;
        // Frame(0) runs one frame with a zero step, so the splash gets its first frame before any
        // command is read.
        SceneManager.LoadScene(0);
        Host.Frame(0);
    }

    public static void Run(string line)
    {
        // Splits on whitespace but keeps a double-quoted run as one token without its quotes: tap
        // "Level 1" gives {tap, Level 1}. An unmatched quote stays part of its token.
        string[] a = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Cast<Match>()
            .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        // A blank line stops here, because Do reads a[0].
        if (a.Length == 0)
        {
            return;
        }
        // Any exception from a command, such as a missing argument, an unknown KeyCode or an
        // unparsable number, is handed to Host.Fail.
        try
        {
            Do(a);
        }
        catch (Exception e)
        {
            Host.Fail(e);
        }
    }

    /// <summary>
    /// Dispatches on the first token. x and y are set by the contact cases and captured by the
    /// lambdas given to Contact, which run inside that call's frame, before Do returns.
    /// </summary>
    static void Do(string[] a)
    {
        GameObject x, y;
        switch (a[0])
        {
            case "tap":
                // A missing object or component has already been reported by Get, so only the
                // not-interactable case prints here.
                Button button = Get<Button>(a[1]);
                if (button != null && button.interactable) button.onClick.Invoke();
                else if (button != null) Console.WriteLine(a[1] + " is not interactable");
                break;
            case "slide":
                Slider slider = Get<Slider>(a[1]);
                if (slider == null) break;
                // Assigning value raises no event, so the listeners are fired explicitly with the
                // new value.
                slider.value = Number(a[2]);
                slider.onValueChanged.Invoke(slider.value);
                break;
            case "key":
                // The name must match a KeyCode member exactly, or Enum.Parse throws and Run
                // reports it.
                Host.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), a[1]));
                break;
            case "touch":
                // Replaces every touch with the x y pairs that follow. An odd trailing number is
                // dropped, and touch with no numbers just clears the list.
                Host.touches.Clear();
                for (int i = 1; i + 1 < a.Length; i += 2) Host.touches.Add(new Vector2(Number(a[i]), Number(a[i + 1])));
                break;
            case "wait":
                // Runs whole frames, at least one. wait 1 gives 1 / 0.02 = 50 frames, while wait
                // 0.01 gives 0.5, which rounds to 0 and is raised to 1.
                for (int n = Math.Max(1, (int)Math.Round(Number(a[1]) / FrameStep)); n > 0; n--) Host.Frame(FrameStep);
                break;
            case "enter":
                // A pair already in contacts is ignored, so it gets at most one OnTriggerEnter
                // until its exit.
                if (!Colliders(a, out x, out y) || contacts.Any(c => c[0] == x && c[1] == y)) break;
                // The pair is listed inside the delivery, after Stay has sent this frame's stays,
                // so its first OnTriggerStay comes one frame after the enter.
                Contact(() =>
                {
                    contacts.Add(new[] { x, y });
                    Trigger("OnTriggerEnter", x, y);
                });
                break;
            case "exit":
                // The pair leaves contacts at once, before its frame runs. A pair that Stay
                // already dropped is not found, so it sends no exit.
                if (!Colliders(a, out x, out y) || contacts.RemoveAll(c => c[0] == x && c[1] == y) == 0) break;
                Contact(() => Trigger("OnTriggerExit", x, y));
                break;
            // Collisions are not tracked in contacts: each hit or unhit sends one message to each
            // side, naming the other, and repeats are not filtered.
            case "hit":
            case "unhit":
                if (!Colliders(a, out x, out y)) break;
                string message = a[0] == "hit" ? "OnCollisionEnter" : "OnCollisionExit";
                Contact(() =>
                {
                    Host.Send(x, message, new Collision(y));
                    Host.Send(y, message, new Collision(x));
                });
                break;
            case "particle":
                // Only x receives OnParticleCollision, with the y object as the argument.
                if ((x = Find(a[1])) != null && (y = Find(a[2])) != null) Contact(() => Host.Send(x, "OnParticleCollision", y));
                break;
            case "call":
                // Tokens after the method name are passed as strings, with no conversion here.
                if ((x = Find(a[1])) != null) Host.Send(x, a[2], a.Skip(3).ToArray<object>());
                break;
            case "move":
                // Sets the world position directly; no contact message follows from the move.
                if ((x = Find(a[1])) != null) x.transform.position = new Vector3(Number(a[2]), Number(a[3]), Number(a[4]));
                break;
            case "show":
                Console.WriteLine("time scale " + Format(Time.timeScale) + ", volume " + Format(AudioListener.volume));
                if (a.Length > 1)
                {
                    // With a name, only that subtree is listed; a name that is not found still
                    // leaves the header line printed.
                    if ((x = Find(a[1])) != null) Show(x.transform, "");
                    break;
                }
                // Without a name, every root in Host.objects is listed depth-first; Show skips
                // inactive roots.
                foreach (GameObject root in Host.objects.Where(o => o.transform.parent == null).ToList()) Show(root.transform, "");
                break;
            case "prefs":
                foreach (KeyValuePair<string, object> pref in Host.Prefs) Console.WriteLine(pref.Key + " = " + pref.Value);
                break;
            default:
                Console.WriteLine("unknown command: " + a[0]);
                break;
        }
    }

    /// <summary>
    /// Invariant culture, so numbers always use a dot whatever the machine's locale.
    /// </summary>
    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static string Format(float number)
    {
        return number.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The first active object with this name, or null after saying so.
    /// </summary>
    public static GameObject Find(string name)
    {
        // Inactive objects are skipped, so a name inside a hidden dialog is reported as missing.
        // Among equal names, the earliest in Host.objects wins.
        GameObject found = Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        if (found == null) Console.WriteLine("no active object " + name);
        return found;
    }

    /// <summary>
    /// Returns null after printing one message, whether the object or the component is missing.
    /// </summary>
    static T Get<T>(string name) where T : Component
    {
        GameObject go = Find(name);
        T component = go == null ? null : go.GetComponent<T>();
        if (go != null && component == null) Console.WriteLine(name + " has no " + typeof(T).Name);
        return component;
    }

    static bool Colliders(string[] a, out GameObject x, out GameObject y)
    {
        // y is looked up only when x has a Collider, so one bad name prints one message. The
        // result is true only when both sides have colliders.
        Collider cx = Get<Collider>(a[1]), cy = cx == null ? null : Get<Collider>(a[2]);
        x = cx == null ? null : cx.gameObject;
        y = cy == null ? null : cy.gameObject;
        return cy != null;
    }

    static void Trigger(string message, GameObject x, GameObject y)
    {
        // Each side receives the message with the other side's Collider as the argument.
        Host.Send(x, message, y.GetComponent<Collider>());
        Host.Send(y, message, x.GetComponent<Collider>());
    }

    // A new contact, delivered in the physics step of one frame, after the Start of every newly active behaviour.
    static void Contact(Action deliver)
    {
        // Queues the delivery and then runs exactly one frame, so each enter, exit, hit or
        // particle costs one FrameStep of game time.
        arriving.Add(deliver);
        Host.Frame(FrameStep);
    }

    // Every frame, before Update: the stays, then the new contacts; a contact ends silently when either side is
    // gone or inactive.
    static void Stay()
    {
        // Dropped here rather than by an exit command, so a later exit for that pair finds nothing
        // and sends nothing.
        contacts.RemoveAll(c => !c[0].activeInHierarchy || !c[1].activeInHierarchy);
        // Loops over a copy and checks both sides again before each send, because an earlier
        // handler in this loop can deactivate an object.
        foreach (GameObject[] c in contacts.ToArray())
        {
            if (c[0].activeInHierarchy && c[1].activeInHierarchy) Trigger("OnTriggerStay", c[0], c[1]);
        }
        // New contacts are delivered after the stays, which is why a fresh pair gets no stay in
        // the frame of its enter.
        foreach (Action deliver in arriving.ToArray()) deliver();
        arriving.Clear();
    }

    static void Show(Transform t, string indent)
    {
        GameObject go = t.gameObject;
        // Returning here also leaves out all of this object's children.
        if (!go.activeInHierarchy) return;
        string line = indent + go.name;
        Text text = go.GetComponent<Text>();
        Image image = go.GetComponent<Image>();
        Slider slider = go.GetComponent<Slider>();
        Button button = go.GetComponent<Button>();
        if (text != null) line += " \"" + text.text + "\"";
        if (image != null) line += " fill=" + Format(image.fillAmount);
        if (slider != null) line += " value=" + Format(slider.value);
        if (button != null && !button.interactable) line += " (not interactable)";
        Console.WriteLine(line + Details(go));
        // Each level of children is indented two more spaces.
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), indent + "  ");
    }

    // What else differs from the default: the pose, the look, the sound, the driving, the physics and each
    // disabled behaviour.
    static string Details(GameObject go)
    {
        // Each vector below is compared by its printed form against this text, so a value is
        // listed whenever it prints differently from zero.
        const string none = "(0, 0, 0)";
        Vector3 e = go.transform.rotation.eulerAngles;
        // Angles go through Degrees, so an angle of 359.999 prints as 0 and the object counts as
        // unturned.
        Vector3 turned = new Vector3(Degrees(e.x), Degrees(e.y), Degrees(e.z));
        Renderer renderer = go.GetComponent<Renderer>();
        Camera camera = go.GetComponent<Camera>();
        AudioSource audio = go.GetComponent<AudioSource>();
        NavMeshAgent agent = go.GetComponent<NavMeshAgent>();
        bl_MiniMap map = go.GetComponent<bl_MiniMap>();
        ColorCorrectionCurves curves = go.GetComponent<ColorCorrectionCurves>();
        Image image = go.GetComponent<Image>();
        Rigidbody body = go.GetComponent<Rigidbody>();
        // Names of every disabled Behaviour on the object, for example a MotionBlur switched off
        // when its scene was built.
        string[] off = go.GetComponents<Behaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name).ToArray();
        string line = "";
        if (go.transform.position.ToString() != none) line += " at " + go.transform.position;
        if (turned.ToString() != none) line += " turned " + turned;
        if (renderer != null && renderer.material != null) line += " material=" + renderer.material.name;
        // Only sizes other than 5 are listed.
        if (camera != null && camera.orthographicSize != 5) line += " size=" + Format(camera.orthographicSize);
        if (audio != null && audio.isPlaying && audio.clip != null) line += " playing=" + audio.clip.name;
        if (audio != null && audio.volume != 1) line += " volume=" + Format(audio.volume);
        if (agent != null && agent.destination.ToString() != none) line += " heading=" + agent.destination;
        if (map != null && map.m_Target != null) line += " target=" + map.m_Target.name;
        if (curves != null && curves.saturation != 1) line += " saturation=" + Format(curves.saturation);
        if (image != null && image.alpha < 1) line += " alpha=" + Format(image.alpha);
        // Combined flags print as a comma list with no spaces.
        if (body != null && body.constraints != RigidbodyConstraints.None) line += " constraints=" + body.constraints.ToString().Replace(", ", ",");
        if (body != null && body.addedForce.ToString() != none) line += " force=" + body.addedForce;
        if (off.Length > 0) line += " off=" + string.Join(",", off);
        return line;
    }

    // Rounded as positions are, from 0 to 360.
    static float Degrees(float angle)
    {
        // Rounds to two places, then wraps: 359.999 rounds to 360.00, and 360 % 360 gives 0.
        return (float)(Math.Round(angle, 2) % 360);
    }
}
