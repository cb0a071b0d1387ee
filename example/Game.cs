// The start's part of the engine: it makes the assets, builds scene 0 (menu and garage) and
// scene 1 (world) out of the project's own components, runs frames and carries out the player's
// commands, one a line, answering with what each changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Made once at start: the constructor makes the assets and loads scene 0, and Engine.Load calls
/// back into Build for every later load. Each input line then goes through Run, which compares a
/// snapshot of the state taken before the command with one taken after it.
/// </summary>
public class Game
{
    /// <summary>
    /// One car asset is made per name, in this order, so cars[i] matches carNames[i]; cars[0] is
    /// the one copied under "parent" whenever a scene is built.
    /// </summary>
    static readonly string[] carNames = { "1-m3", "2-m3", "3-m3", "5-m4", "6-m5", "7-m5", "16-z4" };

    /// <summary>
    /// Each of these types goes on its own object in this order. Engine keeps objects in the order
    /// they were made and calls Start and Update in that order, so this list also orders those
    /// calls, after car_change's.
    /// </summary>
    static readonly Type[] menu =
    {
        typeof(AdManager), typeof(dil), typeof(language), typeof(SkyboxSelector), typeof(level_load),
        typeof(chapter), typeof(car_color_menu), typeof(tire_color), typeof(tire_ins), typeof(smokecolor_save),
        typeof(engine_menu), typeof(c_engine), typeof(c_suspension), typeof(sus_menu), typeof(control_menu),
        typeof(wheel_type), typeof(upgradebuttom), typeof(nitro_turbo), typeof(volume), typeof(volume2),
        typeof(kmh_mph), typeof(control), typeof(difficulty), typeof(traffic), typeof(textfield), typeof(url),
        typeof(camera_speed), typeof(next_pre_exit), typeof(next_pre_exit2), typeof(tire_angle),
        typeof(deactive), typeof(useless), typeof(for_start), typeof(setting),
    };

    static readonly Type[] world =
    {
        typeof(level_load), typeof(SkyboxSelector), typeof(traffic_load), typeof(prefs), typeof(c_launch),
        typeof(difficulty), typeof(dil_racetrack), typeof(kmh_mph), typeof(control), typeof(launch),
        typeof(for_canvas), typeof(exhaush_disable), typeof(restart_level), typeof(smokecolor_save), typeof(volume2),
    };

    /// <summary>
    /// What an object made for a component's field carries, for whatever its users need.
    /// </summary>
    static readonly Type[] controls =
    {
        typeof(Text), typeof(Slider), typeof(Toggle), typeof(Dropdown), typeof(InputField), typeof(fade),
        typeof(AudioSource), typeof(Light),
    };

    /// <summary>
    /// Made while Engine.makingAssets is set, so they stay outside every scene and survive the
    /// clearing that Load does; car_change receives this array in both scenes.
    /// </summary>
    public readonly GameObject[] cars;
    readonly GameObject tireSet;
    /// <summary>
    /// Indexes 0 to 3 go to SkyboxSelector's none, gunduz, gece and col in Build.
    /// </summary>
    readonly Material[] skyboxes;
    readonly Material smoke;
    /// <summary>
    /// Maps a name to an object for the scene being built; Obj, Off, Under and Get all go through
    /// it, so within one build a name always gives the same object.
    /// </summary>
    Dictionary<string, GameObject> made;

    /// <summary>
    /// Makes the assets, then starts scene 0 and runs its first frame.
    /// </summary>
    public Game()
    {
        // Until the reset below, every GameObject made is an asset, including each car's children:
        // it is not in Engine.scene, Find cannot reach it and it gets no callbacks.
        Engine.makingAssets = true;
        smoke = new Material { name = "smoke" };
        skyboxes = new[] { "none", "day", "night", "desert" }.Select(sky => new Material { name = sky + " sky" }).ToArray();
        Material rim = new Material { name = "rim" };
        tireSet = new GameObject("tires");
        tires set = tireSet.AddComponent<tires>();
        // One object for each slot of the tires component's tire array, each with a tire_color
        // that uses the one shared rim material.
        for (int i = 0; i < set.tire.Length; i++)
        {
            set.tire[i] = new GameObject("tire" + i);
            set.tire[i].AddComponent<tire_color>().color_of_tire = rim;
        }
        cars = carNames.Select(Car).ToArray();
        Engine.makingAssets = false;
        // Set only after the assets exist, because Load at once calls Build, which reads cars,
        // tireSet, skyboxes and smoke.
        Engine.build = Build;
        // Load builds scene 0 and sends OnEnable; the Frame after it runs Start, FixedUpdate and
        // Update once, before Program reads any command.
        Engine.Load(0);
        Engine.Frame();
    }

    GameObject Car(string name)
    {
        // lap's OnTriggerEnter checks this tag, and the enter command hands this Collider to the
        // trigger.
        GameObject car = new GameObject(name) { tag = "Player" };
        car.AddComponent<Collider>();
        RCC_CarControllerV3 controller = car.AddComponent<RCC_CarControllerV3>();
        car.AddComponent<change_material>().materials = new[] { new Material { name = name + " body" }, new Material { name = name + " doors" } };
        Transform[] wheels = new Transform[4];
        RCC_WheelCollider[] colliders = new RCC_WheelCollider[4];
        string[] wheelNames = { "fl", "fr", "bl", "br" };
        // Wheels are made in the order fl, fr, bl, br, so indexes 0 to 3 line up with the
        // controller's front left, front right, rear left and rear right slots set below. Each
        // wheel collider is a sibling of its wheel, for example "fl collider", with a child "tire
        // smoke".
        for (int i = 0; i < 4; i++)
        {
            GameObject wheel = Child(car, wheelNames[i]);
            wheel.AddComponent<tire_ins>().tires = tireSet;
            wheels[i] = wheel.transform;
            GameObject collider = Child(car, wheelNames[i] + " collider");
            colliders[i] = collider.AddComponent<RCC_WheelCollider>();
            collider.AddComponent<WheelCollider>();
            Child(collider, "tire smoke").AddComponent<ParticleSystem>();
        }
        controller.FrontLeftWheelTransform = wheels[0];
        controller.FrontRightWheelTransform = wheels[1];
        controller.RearLeftWheelTransform = wheels[2];
        controller.RearRightWheelTransform = wheels[3];
        controller.FrontLeftWheelCollider = colliders[0];
        controller.FrontRightWheelCollider = colliders[1];
        controller.RearLeftWheelCollider = colliders[2];
        controller.RearRightWheelCollider = colliders[3];
        Child(car, "RCCExhaustFlame").AddComponent<Light>();
        return car;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    /// <summary>
    /// Builds scene 0 or 1: car_change first, so that its Start brings out the saved car before the
    /// others read it; every component on an object named after its class; every GameObject field
    /// left empty given the scene object named like it.
    /// </summary>
    void Build(int index)
    {
        // A fresh map each build, so no name resolves to an object of the scene that Load has just
        // cleared.
        made = new Dictionary<string, GameObject>();
        Get<car_change>().cars = cars;
        // The copy becomes the first child of "parent", where Car() and DriftManager look for the
        // player's car. Engine.Copy points the copy's wheel links at its own wheels and leaves its
        // materials shared.
        UnityEngine.Object.Instantiate(cars[0], new Vector3(), new Quaternion()).transform.parent = Obj("parent").transform;
        Obj("ins_point");
        foreach (Type part in index == 0 ? menu : world) Obj(part.Name).AddComponent(part);
        // Fill gives nothing to Material fields, so each one is set here by hand.
        SkyboxSelector sky = Get<SkyboxSelector>();
        sky.none = skyboxes[0];
        sky.gunduz = skyboxes[1];
        sky.gece = skyboxes[2];
        sky.col = skyboxes[3];
        Get<smokecolor_save>().color_material = smoke;
        // Carrying gives volume2 one of each control type, so whichever of them a script looks up
        // on it is there.
        Carrying(Obj("volume2"));
        // Messages are hidden until a script shows them.
        foreach (string message in new[] { "text", "lucky", "try_again", "nos_text", "nos_text2", "turbo_text", "turbo_text2", "count_text" }) Off(message);
        if (index == 0)
        {
            Get<tire_ins>().tires = tireSet;
            Carrying(Obj("tire_angle"));
            Obj("Cam").AddComponent<OrbitCamera>();
            Obj("canvas").AddComponent<DriftManager>();
            // Switching off during the build sends no OnDisable, because Engine.Sync does nothing
            // while a scene is loading.
            foreach (string panel in new[] { "cars", "set", "tun", "go" }) Off(panel);
        }
        else
        {
            // The chapter's objects are switched on with the airport, waterfront, race track and
            // drift area, not in free mode.
            GameObject mission = Off("mission");
            // Parented under mission, so while mission is off these objects are inactive in the
            // hierarchy and their DriftManager, timer and lap get no updates.
            GameObject canvas = Under(mission, "canvas");
            canvas.AddComponent<DriftManager>();
            canvas.AddComponent<timer>();
            canvas.AddComponent<RCC_DashboardInputs>();
            // lap's empty success and fail fields are later filled by name with these two objects
            // under lab, and check() switches them on.
            GameObject lab = Under(mission, "lab");
            lab.AddComponent<lap>();
            Under(lab, "success").SetActive(false);
            Under(lab, "fail").SetActive(false);
            Under(Under(mission, "timer panel"), "timetext");
            Obj("button").AddComponent<RCC_UIController>();
            level_load maps = Get<level_load>();
            // Each chapter's array holds its own switched-off root plus mission, while free mode
            // holds only its own; Fill keeps these arrays because they are not empty.
            maps.air = new[] { Off("air"), mission };
            maps.water = new[] { Off("water"), mission };
            maps.race = new[] { Off("race"), mission };
            maps.drift = new[] { Off("drift"), mission };
            maps.freeee = new[] { Off("freeee") };
            Get<launch>().aa = Color.white;
        }
        // A snapshot, since Fill adds to made while it runs; objects that Fill makes get controls
        // but are not filled themselves. Every component is filled, including the controls that
        // Carrying added.
        foreach (GameObject o in made.Values.ToList())
        {
            foreach (Component c in o.GetComponents<Component>()) Fill(c);
        }
    }

    /// <summary>
    /// Reuses the component already on the object named after T, so repeated calls in one build
    /// give the same component.
    /// </summary>
    T Get<T>() where T : Component
    {
        GameObject o = Obj(typeof(T).Name);
        return o.GetComponent<T>() ?? o.AddComponent<T>();
    }

    GameObject Obj(string name)
    {
        if (!made.TryGetValue(name, out GameObject o)) made[name] = o = new GameObject(name);
        return o;
    }

    GameObject Off(string name)
    {
        GameObject o = Obj(name);
        o.SetActive(false);
        return o;
    }

    /// <summary>
    /// Also moves an object that was made earlier, so the last call for a name decides its parent.
    /// </summary>
    GameObject Under(GameObject parent, string name)
    {
        GameObject o = Obj(name);
        o.transform.parent = parent.transform;
        return o;
    }

    /// <summary>
    /// Adds only the control types the object lacks, so a second call on the same object changes
    /// nothing.
    /// </summary>
    GameObject Carrying(GameObject o)
    {
        foreach (Type part in controls)
        {
            if (o.GetComponent(part) == null) o.AddComponent(part);
        }
        return o;
    }

    /// <summary>
    /// An empty GameObject field gets the object named like it, an empty array two switched off,
    /// as a scene would hold them; strings and other arrays start empty, as the engine saves them.
    /// </summary>
    void Fill(Component c)
    {
        // Only public instance fields are seen. The GameObject[] test comes before the general
        // array test, so a field named panels that is null or empty gets "panels0" and "panels1",
        // both switched off and carrying controls. A non-empty array or a string that is already
        // set is left alone.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            object value = f.GetValue(c);
            if (f.FieldType == typeof(GameObject) && value == null)
            {
                // Shared by name: every component with a field of this name, and any object Build
                // made under it, get the same object.
                f.SetValue(c, Carrying(Obj(f.Name)));
            }
            else if (f.FieldType == typeof(GameObject[]) && (value == null || ((Array)value).Length == 0))
            {
                f.SetValue(c, new[] { Carrying(Off(f.Name + "0")), Carrying(Off(f.Name + "1")) });
            }
            else if (f.FieldType == typeof(string) && value == null)
            {
                f.SetValue(c, "");
            }
            else if (f.FieldType.IsArray && value == null)
            {
                f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            }
        }
    }

    /// <summary>
    /// The player's car: the first child of "parent".
    /// </summary>
    public GameObject Car()
    {
        return Find("parent").transform.GetChild(0).gameObject;
    }

    /// <summary>
    /// The scene object of that name, switched on or off.
    /// </summary>
    public GameObject Find(string name)
    {
        // Searches only the current scene in order of creation, so assets are never found, and of
        // two objects with one name the earlier one wins.
        return Engine.scene.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);
    }

    /// <summary>
    /// Carries out one command and returns what it printed and changed.
    /// </summary>
    public List<string> Run(string line)
    {
        List<string> output = new List<string>();
        // At most three words, the last keeping its spaces: "drive 40 gas slide" gives "drive",
        // "40" and "gas slide". A blank line or one starting with # runs nothing, not even a
        // frame.
        string[] words = line.Trim().Split(' ', 3);
        if (words[0] == "" || words[0].StartsWith("#")) return output;
        Dictionary<string, string> before = State();
        int loads = Engine.loads;
        try
        {
            Do(words, output);
        }
        catch (Exception e)
        {
            // Methods reached through reflection throw TargetInvocationException, so the inner
            // exception is reported. The error becomes one output line, and the frame below still
            // runs.
            Exception cause = e.InnerException ?? e;
            output.Add("error: " + cause.GetType().Name + ": " + cause.Message);
        }
        // The player acts within a frame, so each action is followed by the rest of it.
        if (new[] { "call", "set", "active", "drive", "enter" }.Contains(words[0])) Engine.Frame();
        if (words[0] == "print") return output;
        // After a load every object is new, so object lines are skipped and only prefs and world
        // lines are compared. A line counts as changed when its key is new or its text differs;
        // lines whose key has vanished are not reported.
        if (Engine.loads != loads) output.Add("scene " + SceneManager.GetActiveScene().buildIndex + " loaded");
        foreach (KeyValuePair<string, string> entry in State())
        {
            bool objectLine = !entry.Key.StartsWith("prefs ") && !entry.Key.StartsWith("world ");
            if (Engine.loads != loads && objectLine) continue;
            if (!before.TryGetValue(entry.Key, out string old) || old != entry.Value) output.Add(entry.Value);
        }
        return output;
    }

    void Do(string[] words, List<string> output)
    {
        string rest = words.Length > 2 ? words[2] : "";
        switch (words[0])
        {
            // Only the first component with a public parameterless method of that name is called;
            // a void method gives null and adds no line.
            case "call":
                GameObject target = Find(words[1]);
                foreach (Component c in target.GetComponents<Component>())
                {
                    MethodInfo method = c.GetType().GetMethod(rest, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
                    if (method == null) continue;
                    object result = method.Invoke(c, null);
                    if (result != null) output.Add(words[1] + "." + rest + " returned " + Format(result));
                    return;
                }
                throw new ArgumentException(words[1] + " has no method " + rest);
            // With a dot, the first component that has that public field takes the value through
            // Parse; without one, the object's controls take it through Set.
            case "set":
                if (words[1].Contains('.'))
                {
                    string[] field = words[1].Split('.', 2);
                    foreach (Component c in Find(field[0]).GetComponents<Component>())
                    {
                        FieldInfo f = c.GetType().GetField(field[1], BindingFlags.Instance | BindingFlags.Public);
                        if (f == null) continue;
                        f.SetValue(c, Parse(rest, f.FieldType));
                        return;
                    }
                    throw new ArgumentException(field[0] + " has no field " + field[1]);
                }
                Set(Find(words[1]), rest);
                return;
            // Any word but "on" switches the object off.
            case "active":
                Find(words[1]).SetActive(rest == "on");
                return;
            // A count of zero or below runs no frame.
            case "frames":
                for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame();
                return;
            // The words after the speed may come in any order, and a missing one means off. "drive
            // 40 gas slide" sets speed 40, driftingNow true and gasInput 1; the frame that follows
            // adds 40 × 0.02 × 10 = 8 points to a running Normal-mode DriftManager's drift.
            case "drive":
                RCC_CarControllerV3 car = Car().GetComponent<RCC_CarControllerV3>();
                string[] how = rest.Split(' ');
                car.speed = float.Parse(words[1], CultureInfo.InvariantCulture);
                car.driftingNow = how.Contains("slide");
                car.gasInput = how.Contains("gas") ? 1f : 0f;
                foreach (GameObject o in Engine.scene)
                {
                    if (o.GetComponent<RCC_UIController>() != null) o.GetComponent<RCC_UIController>().pressing = how.Contains("gas");
                }
                return;
            case "enter":
                // Engine.Trigger calls OnTriggerEnter and then OnTriggerStay on the target's
                // running behaviours, with the car's Collider as the other party.
                Engine.Trigger(Find(words[1]), Car().GetComponent<Collider>());
                return;
            case "load":
                // Runs its own frame, which is why load is not among the commands that Run follows
                // with one.
                Engine.Load(int.Parse(words[1]));
                Engine.Frame();
                return;
            case "print":
                // The quiet describe leaves out controls that still hold their first values.
                if (words[1] == "prefs" || words[1] == "world") output.AddRange(State().Where(pair => pair.Key.StartsWith(words[1] + " ")).Select(pair => pair.Value));
                else output.AddRange(Describe(words[1] == "car" ? Car() : Find(words[1]), new Dictionary<string, string>(), true).Values);
                return;
        }
        throw new ArgumentException("unknown command " + words[0]);
    }

    /// <summary>
    /// A control takes what it can of the value: a Slider a number, a Toggle on or off, a Dropdown
    /// an index, an InputField the text.
    /// </summary>
    static void Set(GameObject o, string value)
    {
        // A control takes the value only if it can read it, and the others stay as they are. Given
        // 0.5, a Slider is set to 0.5, a Toggle is left alone, a Dropdown is left alone because
        // 0.5 is no int, and an InputField gets the text "0.5".
        if (o.GetComponent<Slider>() != null && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float number)) o.GetComponent<Slider>().value = number;
        if (o.GetComponent<Toggle>() != null && (value == "on" || value == "off")) o.GetComponent<Toggle>().isOn = value == "on";
        if (o.GetComponent<Dropdown>() != null && int.TryParse(value, out int index)) o.GetComponent<Dropdown>().value = index;
        if (o.GetComponent<InputField>() != null) o.GetComponent<InputField>().text = value;
    }

    /// <summary>
    /// A bool is true only for "on" or "true", and an enum goes by member name. Other types go
    /// through Convert.ChangeType with the invariant culture, so "0.5" parses whatever the
    /// machine's culture; a failed conversion throws, and Run reports it as an error line.
    /// </summary>
    static object Parse(string value, Type type)
    {
        if (type == typeof(string)) return value;
        if (type == typeof(bool)) return value == "on" || value == "true";
        if (type.IsEnum) return Enum.Parse(type, value);
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A line for each object, each of its components' public values, each saved value and the
    /// engine's settings, by key.
    /// </summary>
    Dictionary<string, string> State()
    {
        // Only root objects are described here, since Describe walks their children itself, so
        // each object is visited once.
        Dictionary<string, string> state = new Dictionary<string, string>();
        foreach (GameObject o in Engine.scene)
        {
            if (o.transform.parent == null) Describe(o, state);
        }
        foreach (KeyValuePair<string, object> pref in PlayerPrefs.values)
        {
            state["prefs " + pref.Key] = "prefs: " + pref.Key + " = " + Format(pref.Value);
        }
        RCC_Settings settings = RCC_Settings.Instance;
        state["world scene"] = "world: scene " + SceneManager.GetActiveScene().buildIndex;
        // Load sets the skybox back to null, so after a load this reads "as the scene has it"
        // until a script sets one.
        state["world skybox"] = "world: skybox " + (RenderSettings.skybox == null ? "as the scene has it" : RenderSettings.skybox.name);
        state["world listener"] = "world: listener volume " + Format(AudioListener.volume);
        state["world settings"] = "world: RCC units " + settings.units + ", accelerometer steering " + Format(settings.useAccelerometerForSteering)
            + ", steering wheel " + Format(settings.useSteeringWheelForSteering);
        state["world ads"] = "world: ads shown " + Format(admob.Admob.Instance().shown.ToArray());
        state["world url"] = "world: last address opened " + (Application.openedURL ?? "none");
        return state;
    }

    /// <summary>
    /// quiet leaves out the controls that hold nothing but their first values.
    /// </summary>
    static Dictionary<string, string> Describe(GameObject o, Dictionary<string, string> into, bool quiet = false)
    {
        string path = o.name;
        // Builds the path from the root down, for example "mission/lab/success".
        for (Transform up = o.transform.parent; up != null; up = up.parent) path = up.name + "/" + path;
        Vector3 angles = o.transform.eulerAngles;
        into[path] = path + ": " + (o.activeSelf ? "on" : "off") + (angles.x != 0 || angles.y != 0 || angles.z != 0 ? ", turned " + angles : "");
        foreach (Component c in o.GetComponents<Component>())
        {
            string values = c is Transform ? "" : Values(c);
            // Transforms and components with no values to show are skipped. In quiet mode a
            // control is also skipped when its values equal those of a new instance of its type.
            if (values == "" || quiet && controls.Contains(c.GetType()) && values == Values((Component)Activator.CreateInstance(c.GetType()))) continue;
            into[path + " " + c.GetType().Name] = path + " " + c.GetType().Name + ": " + values;
        }
        for (int i = 0; i < o.transform.childCount; i++) Describe(o.transform.GetChild(i).gameObject, into, quiet);
        return into;
    }

    /// <summary>
    /// The component's public values, leaving out its links to objects and an enabled flag that is
    /// on.
    /// </summary>
    static string Values(Component c)
    {
        List<string> values = new List<string>();
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            object value = f.GetValue(c);
            // Links to objects are left out: GameObject fields and arrays, and any value that is a
            // Transform. Other component links stay and print as their object's name.
            if (f.FieldType == typeof(GameObject) || f.FieldType == typeof(GameObject[]) || value is Transform) continue;
            // Only a false enabled flag is shown, so the line marks a disabled component.
            if (f.Name == "enabled" && (bool)value) continue;
            values.Add(f.Name + " " + Format(value));
        }
        return string.Join(", ", values);
    }

    static string Format(object value)
    {
        switch (value)
        {
            case null: return "null";
            case string text: return "\"" + text + "\"";
            // Up to three decimals with no trailing zeros: 0.02 gives "0.02", 7000 gives "7000",
            // 1.23456 gives "1.235".
            case float number: return number.ToString("0.###", CultureInfo.InvariantCulture);
            case bool flag: return flag ? "true" : "false";
            case Material material: return material.name + " " + material.color;
            case Component component: return component.gameObject.name;
            case Array array: return "[" + string.Join(", ", array.Cast<object>().Select(Format)) + "]";
            default: return value.ToString();
        }
    }
}
