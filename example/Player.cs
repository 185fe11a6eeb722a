// The Unity player's part, and no more: builds the scenes in code (the Inspector's wiring), runs
// frames, and turns typed commands into input. Scene files and art are not written.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;

public static class Player
{
    /// <summary>
    /// Start builds and loads the menu before the loop. Each line from standard input then runs as
    /// one command, and its reply (the state line or an error) is printed until input ends.
    /// </summary>
    public static void Main()
    {
        Start();
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Command(line));
    }

    public static void Start()
    {
        // Builds a menu object and gives its i field a separate Overlay image, whose alpha Status
        // later reads.
        SceneManager.builders["Menu"] = () => new GameObject("Menu").AddComponent<Menu>().i = new GameObject("Overlay").AddComponent<Image>();
        SceneManager.builders["Day1"] = BuildDay1;
        SceneManager.LoadScene("Menu");
        // LoadScene only queues the name. The end of this frame runs SceneManager.Load, which
        // clears the objects and calls the Menu builder, so the menu exists before any command
        // arrives.
        Engine.Frame();
    }

    static void BuildDay1()
    {
        var title = new GameObject("Title").AddComponent<Day>();
        title.i = title.gameObject.AddComponent<Image>();
        title.t = title.gameObject.AddComponent<Text>();
        // The title and the house both name Day1 as the next scene. Each new day therefore
        // rebuilds this same scene, and only static counts such as Shit.day carry over.
        title.nextScene = "Day1";

        var house = new GameObject("House").AddComponent<Day1>();
        house.nextScene = "Day1";
        var boy = house.boy = new GameObject("Boy").AddComponent<Boy>();
        boy.gameObject.AddComponent<RigidbodyFirstPersonController>();
        boy.e = new GameObject("Prompt").AddComponent<Text>();
        boy.distance = 1;
        boy.smooth = 5;
        boy.shitController = house;
        // This is the only Camera in the scene, so Camera.main finds it and the look command moves
        // it.
        var camera = new GameObject("Camera").AddComponent<Camera>();
        camera.gameObject.AddComponent<Blur>();
        camera.gameObject.AddComponent<Twirl>();

        // Objects stand five units apart along x with sphere radius .5. A look ray cast from 1.5
        // units in front of one object meets only that object, entering it at distance 1.
        Place<Bathtub>("Bathtub", "Take a bath", house, 5);
        Place<Closet>("Closet", "Get dressed", house, 10);
        Place<Toilet>("Toilet", "Use the toilet", house, 15);
        Place<CerealBox>("CerealBox", "Pour cereal", house, 20);
        var bowl = Place<PetBowl>("PetBowl", "Feed the dog", house, 25);
        bowl.gameObject.AddComponent<MeshFilter>().mesh = new Mesh();
        bowl.chewed = new Mesh();
        Place<PillBottle>("PillBottle", "Take a pill", house, 30);
        Place<Food>("Food", "Eat", house, 35).a = new GameObject("Plate").AddComponent<AudioSource>();
        Place<Door>("Door", "Open the door", house, 40);
        var keys = Place<Keys>("Keys", "Take the keys", house, 45);
        Place<FinalDoor>("FinalDoor", "Go out", house, 50).k = keys;
        Place<Grabbable>("Chair", null, house, 55);
        Place<Thing>("Thing", null, house, 60);
    }

    /// <summary>An object standing alone at x, with a collider; an Interactiable gets its prompt, sound and day controller.</summary>
    static T Place<T>(string name, string prompt, Shit house, float x) where T : MonoBehaviour
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, 1, 0);
        // Physics.Raycast skips any object without a SphereCollider, so this collider is what lets
        // look and the boy's ray find the object.
        o.AddComponent<SphereCollider>();
        var t = o.AddComponent<T>();
        if (t is Interactiable thing)
        {
            thing.shitToSay = prompt;
            thing.mainShit = house;
            o.AddComponent<AudioSource>();
        }
        return t;
    }

    /// <summary>Runs one typed command: input for a frame, or frames with none; then says the state.</summary>
    public static string Command(string line)
    {
        // Splits into at most two parts: the command word, and the rest as its argument. For
        // example, "wait 1.5" gives wait and 1.5.
        var words = line.Trim().Split(' ', 2);
        float seconds = 0;
        switch (words[0])
        {
            case "go": Engine.Find<Menu>()?.Go(); break;
            case "e": Input.key = "e"; break;
            case "click": Input.click = true; break;
            // A wait with no number, or with one that does not parse, fails this guard and falls
            // to the default case as an unknown command. The invariant culture keeps the point as
            // the decimal separator.
            case "wait" when words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds): break;
            case "look":
                var camera = Camera.main?.transform;
                var target = words.Length > 1 ? Engine.objects.Find(o => o.name == words[1]) : null;
                if (words.Length > 1 && target == null) return $"no object is named {words[1]}";
                if (camera == null) return "nothing to look with here";
                // The camera stands 1.5 units before the object on -z, and pitch 0 makes its
                // forward (0, 0, 1), straight at the object. With no name, pitch -90 is stored as
                // 270, whose forward is (0, 1, 0).
                if (target != null) camera.position = target.transform.position - new Vector3(0, 0, 1.5f);
                // Facing the object, or straight up at empty space.
                camera.eulerAngles = new Vector3(target != null ? 0 : -90, 0, 0);
                Input.mouseX = 1;
                break;
            default: return $"unknown command: {line} (go, look [NAME], e, click, wait S)";
        }
        float end = Time.time + seconds;
        // Do-while, so even wait 0 runs one frame. A wait of 1 at .02 seconds a frame runs about
        // fifty frames.
        do Engine.Frame(); while (Time.time < end);
        return Status();
    }

    static string Status()
    {
        var overlay = Engine.Find<Menu>()?.i ?? Engine.Find<Day>()?.i;
        var line = $"scene {SceneManager.current} | alpha {overlay?.color.a:0.00} | day {Shit.day} | starved {Shit.daysStarvePet} | bottle {PillBottle.pills} | total pills {Boy.totalPills}";
        var boy = Engine.Find<Boy>();
        // The menu has no Boy, so its state line stops here. The rest reads Day1's Boy, camera and
        // chair.
        if (boy == null) return line;
        var chair = Engine.Find<Grabbable>();
        var effects = $"{(boy.blur ? " blur" : "")}{(boy.drunk ? " drunk" : "")}{(boy.shake ? " shake" : "")}{(boy.jerk ? " jerk" : "")}";
        return line + $" | current pills {boy.currentPills} | prompt {(boy.e.gameObject.activeSelf ? boy.e.text : "none")}"
            + $" | effects{(effects == "" ? " none" : effects)} | controller {(boy.GetComponent<RigidbodyFirstPersonController>().enabled ? "on" : "off")}"
            + $" | pitch {Camera.main.transform.eulerAngles.x:0.0} | chair {chair.transform.position} gravity {(chair.GetComponent<Rigidbody>().useGravity ? "on" : "off")}";
    }
}
