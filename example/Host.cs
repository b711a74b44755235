// Example host: plays the game's scenes in place of the Unity player. It makes each scene's objects
// as the scene file would, runs the engine stand-in's frames at 30 a second, and turns typed lines
// into a player's taps: open <Scene>, tap <Method>, wait <seconds>. After each command it prints
// what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// One frame is a thirtieth of a second: wait 1 runs Math.Round(1 / (1/30)) = 30 frames, and
    /// wait 0.1 runs 3.
    /// </summary>
    const float FrameLength = 1 / 30f;

    /// <summary>
    /// Category scenes and the checker type each one's GameController object gets. Besides MainMenu
    /// and Store, open accepts only these keys, and Build looks up the checker for every other
    /// scene it builds.
    /// </summary>
    static readonly Dictionary<string, Type> Checkers = new Dictionary<string, Type>
    {
        { "Logos", typeof(CheckAnswers) }, { "Countries", typeof(CheckAnswersCountries) },
        { "History", typeof(CheckAnswersHistory) }, { "GenelKultur", typeof(CheckAnswersGenelKultur) },
        { "Cografya", typeof(CheckAnswerCografya) }, { "Sinema", typeof(CheckAnswerSinema) },
        { "Spor", typeof(CheckAnswerSpor) }, { "Muzik", typeof(CheckAnswerMuzik) }, { "Bilim", typeof(CheckAnswerBilim) }
    };

    /// <summary>
    /// Hidden objects made by Panel for GameObject fields; Show prints one as shown while it is
    /// active. Start makes the set anew.
    /// </summary>
    static HashSet<GameObject> panels;

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    /// <summary>Makes the object that persists, as the first scene holds it, and opens the main menu.</summary>
    public static void Start()
    {
        panels = new HashSet<GameObject>();
        // Must be set before the first LoadScene, because Engine.Frame calls the builder when it
        // loads the pending scene.
        Engine.SceneBuilder = Build;
        // Its scripts wake as they are added. They get their first Start and Update in Step's
        // first frame, before the menu is built at that frame's end.
        GameObject persistent = new GameObject("AdManager");
        persistent.AddComponent<SaveLoadController>();
        persistent.AddComponent<AdManager>();
        persistent.AddComponent<VideoAdController>();
        SceneManager.LoadScene("MainMenu");
        Step();
    }

    public static void Command(string line)
    {
        // The command word and everything after it; a line of one word gets an empty argument,
        // which no command accepts.
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length == 2 ? words[1].Trim() : "";
        if (words[0] == "open" && (argument == "MainMenu" || argument == "Store" || Checkers.ContainsKey(argument)))
        {
            SceneManager.LoadScene(argument);
            Step();
        }
        else if (words[0] == "tap" && Tap(argument))
        {
            Step();
        }
        else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && seconds >= 0)
        {
            for (int frame = 0; frame < Math.Round(seconds / FrameLength); frame++)
            {
                Engine.Frame(FrameLength);
            }
            Show();
        }
        else
        {
            Console.WriteLine("not understood, nothing changed: " + line.Trim() + " (open <Scene>, tap <Method>, wait <seconds>)");
        }
    }

    /// <summary>A button's OnClick: the public method of that name on a script of an active object.</summary>
    static bool Tap(string method)
    {
        // Searches in object creation order. The first script whose own class declares a public
        // parameterless method of that name wins; inherited methods and scripts on hidden objects
        // are not found, and false leads to the not-understood message.
        foreach (Component component in Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList())
        {
            MethodInfo target = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (target != null)
            {
                target.Invoke(component, null);
                return true;
            }
        }
        return false;
    }

    /// <summary>Runs three frames, a tenth of a second, counted again after a scene load, then prints the screen.</summary>
    static void Step()
    {
        // A frame that loads a scene resets the count, so three frames run after the new objects
        // are built: open Logos runs one old-scene frame that loads Logos, then three Logos
        // frames, four in all.
        int frames = 0;
        while (frames < 3)
        {
            frames = Engine.Frame(FrameLength) ? 0 : frames + 1;
        }
        Show();
    }

    /// <summary>
    /// Prints active objects in creation order: texts (faded when alpha is below 1), image sprite
    /// and alpha, an Animator's true bools, and sounds since the last print.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("[" + SceneManager.GetActiveScene().name + "]");
        foreach (GameObject o in Engine.Objects.Where(o => o.activeSelf))
        {
            if (panels.Contains(o))
            {
                Console.WriteLine("shown: " + o.name);
            }
            Text text = o.GetComponent<Text>();
            if (text != null)
            {
                Console.WriteLine("text " + o.name + ": " + text.text + (text.color.a < 1 ? " (faded)" : ""));
            }
            Image image = o.GetComponent<Image>();
            if (image != null)
            {
                Console.WriteLine("image " + o.name + ": " + (image.sprite == null ? "none" : image.sprite.name) + ", alpha " + image.color.a.ToString(CultureInfo.InvariantCulture));
            }
            Animator animator = o.GetComponent<Animator>();
            if (animator != null && animator.parameters.ContainsValue(true))
            {
                Console.WriteLine("animator " + o.name + ": " + string.Join(", ", animator.parameters.Where(p => p.Value).Select(p => p.Key)));
            }
            AudioSource audio = o.GetComponent<AudioSource>();
            if (audio != null)
            {
                audio.played.ForEach(clip => Console.WriteLine("sound: " + clip.name));
                // Cleared so each sound prints once; sounds on hidden objects wait until the
                // object shows.
                audio.played.Clear();
            }
        }
    }

    /// <summary>The scene builder: each scene's objects, in the order their scripts run.</summary>
    static void Build(string scene)
    {
        // Engine.Frame calls this after removing the non-persistent objects. Scripts run in object
        // order, then component order, so GameController's Start, made first, begins the question
        // before other scripts update, and the WrongAnswer objects update before HealthController
        // on Buttons.
        if (scene == "MainMenu")
        {
            Make("LevelController", typeof(LevelController));
            Make("Ranking", typeof(Image), typeof(RankingController));
            Make("Gold", typeof(GoldController));
        }
        else if (scene == "Store")
        {
            Make("Purchaser", typeof(Purchaser));
            // Set before Fill, which fills only null fields, so the Store's success panel keeps
            // the name PurchaseSuccess.
            Make("Buttons", typeof(ButtonController)).GetComponent<ButtonController>().CorrectScreen = Panel("PurchaseSuccess");
            Make("Gold", typeof(GoldController));
        }
        else
        {
            // Sharing one object with GameController, the checker's CorrectScreen resolves to the
            // same panel and its xmlRawFile to the same file's text.
            Make("GameController", typeof(GameController), Checkers[scene]);
            if (scene == "Countries")
            {
                Make("Question", typeof(Image), typeof(QuestionController));
            }
            else if (scene != "Logos")
            {
                Make("QuestionManager", typeof(QuestionManager));
            }
            Make("Answer01", typeof(Image), typeof(Text), typeof(Image01Controller));
            Make("Answer02", typeof(Image), typeof(Text), typeof(Image02Controller));
            Make("Answer03", typeof(Image), typeof(Text), typeof(Image03Controller));
            Make("WrongAnswer01", typeof(Animator), typeof(WrongAnswer01));
            Make("WrongAnswer02", typeof(Animator), typeof(WrongAnswer02));
            Make("WrongAnswer03", typeof(Animator), typeof(WrongAnswer03));
            Make("Bonus", typeof(AudioSource), typeof(BonusController), typeof(BonusButtonController));
            Make("BrokenHearth", typeof(Animator), typeof(AudioSource), typeof(BrokenHearth));
            Make("FrozenAnimation", typeof(Animator), typeof(FrozenAnimation));
            Make("CategoryCompleted", typeof(CategoryCompleted));
            Make("Buttons", typeof(ButtonController), typeof(HealthController), typeof(DemoScript), typeof(GoldController));
            if (scene == "Logos" || scene == "Countries")
            {
                Make("Tutorial", typeof(TutorialScript));
            }
        }
        // Runs after every Make, so a field named like an object made here is joined to that
        // object.
        Fill(scene);
    }

    /// <summary>
    /// Components are added in the order given; each Awake runs at once, before Fill sets fields,
    /// while Start waits for the next frame.
    /// </summary>
    static GameObject Make(string name, params Type[] components)
    {
        GameObject o = new GameObject(name);
        foreach (Type type in components)
        {
            o.AddComponent(type);
        }
        return o;
    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(false);
        panels.Add(panel);
        return panel;
    }

    /// <summary>
    /// Fills each empty public field as the scene file would. A Text or Image is the script's own
    /// when its object has one, else it and a GameObject (a hidden panel) or LivesManager are the
    /// object named after the field, so one name is one object in a scene.
    /// </summary>
    static void Fill(string scene)
    {
        // A snapshot, because filling makes objects that join Engine.Objects and are not filled in
        // turn. Scripts on the persistent and hidden objects are included.
        foreach (MonoBehaviour script in Engine.Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
        {
            // Value fields, static fields and fields already set, as in the Store or on the
            // persistent object after an earlier load, are skipped.
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
            {
                Type type = field.FieldType;
                GameObject named = Engine.Objects.FirstOrDefault(o => o.name == field.Name);
                if (type == typeof(GameObject))
                {
                    // The named object, else a new hidden panel, which the next field of that name
                    // then finds.
                    field.SetValue(script, named ?? Panel(field.Name));
                }
                else if (typeof(Component).IsAssignableFrom(type))
                {
                    // The script's own component comes first, so Answer01's Image and Text fields
                    // get Answer01's. Otherwise the object named after the field is used, made
                    // active if none exists, and given the component if it lacks one.
                    Component component = script.gameObject.GetComponent(type);
                    if (component == null)
                    {
                        named = named ?? new GameObject(field.Name);
                        component = named.GetComponent(type) ?? named.AddComponent(type);
                    }
                    field.SetValue(script, component);
                }
                else if (type == typeof(AudioClip))
                {
                    // Named after the field, so Show prints that name when the clip is played.
                    field.SetValue(script, new AudioClip { name = field.Name });
                }
                else if (type == typeof(TextAsset))
                {
                    // Each TextAsset field rereads Questions/<scene>.xml beside the program;
                    // File.ReadAllText throws when that file is missing.
                    field.SetValue(script, new TextAsset { text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Questions", scene + ".xml")) });
                }
            }
        }
    }
}
