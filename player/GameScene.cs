// The Game scene as the host builds it: every object the scripts find by name or child index, with the
// components they take from it and the references Unity's inspector would set. Art is blank: objects carry
// the components (Renderer, RawImage, Image) the scripts set, and no more.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class GameScene
{
    /// <summary>
    /// The name of the object that gets the native SDK's messages. Build hands the same string to
    /// NativeSdk.ReceiverName and gives it to the object that carries SendMessageToOther and
    /// ReceiveMessageFromOther, so the two stay in step.
    /// </summary>
    public const string SdkReceiver = "SDKManager";
    /// <summary>
    /// Layer of the NowLayout cells. Player.Tap falls back to objects on layer 12, written there as
    /// a literal, and TestScenes puts its slices on 12 too, so a change here must be made in both
    /// places.
    /// </summary>
    const int CellLayer = 12;
    /// <summary>
    /// Order matters: index 0 is the only animal created active, both under AllAnimal and under
    /// AllAnimalShow.
    /// </summary>
    static readonly string[] Animals = { "Sheep", "Dog", "Cow", "Rabbit", "Deer", "Frog", "Hamster", "Cat", "Fox", "Chameleon", "Bear" };

    /// <summary>
    /// SetParent with false leaves the object's local position and rotation at their defaults
    /// relative to the parent. An object with no parent stays a root, and roots are the only
    /// objects Player.At matches by the first segment of a path.
    /// </summary>
    static GameObject Node(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    static T Node<T>(string name, Transform parent, bool active = true) where T : Component
    {
        return Node(name, parent, active).AddComponent<T>();
    }

    static Text Label(string name, Transform parent, bool active = true) { return Node<Text>(name, parent, active); }

    static Button Button(string name, Transform parent, bool active = true)
    {
        var go = Node(name, parent, active);
        go.AddComponent<Image>();
        return go.AddComponent<Button>();
    }

    static RawImage Picture(string name, Transform parent, bool active = true) { return Node<RawImage>(name, parent, active); }

    static CanvasGroup Group(Component target) { return target.gameObject.AddComponent<CanvasGroup>(); }

    public static void Build()
    {
        NativeSdk.ReceiverName = SdkReceiver;

        // managers first: their Start loads the saved progress before the screens read it
        var managers = Node("GameManager");
        managers.AddComponent<GameManager>();
        managers.AddComponent<LanguageChoose>();
        var audio = Node("AudioManager");
        // Six AudioSources are added before AudioManager on the same object. Player.Show lists
        // every one of them that has a clip, under this object's name.
        for (int i = 0; i < 6; i++) audio.AddComponent<AudioSource>();
        audio.AddComponent<AudioManager>();
        audio.AddComponent<DontDestroy>();
        Node("TimeManager").AddComponent<TimeManager>();
        var sdk = Node(SdkReceiver);
        sdk.AddComponent<SendMessageToOther>();
        sdk.AddComponent<ReceiveMessageFromOther>();
        Node("EventSystem").AddComponent<EventSystem>();

        // BuildWorld returns the Game component that BuildUI and the lines below fill in. The
        // reference filling runs last, after both.
        var game = BuildWorld();
        BuildUI(game);
        game.game = game.transform;
        game.debugging = BuildDebugging();
        // Each public field of Game whose type derives from MonoBehaviour and is still null gets
        // the component of that type from the Game object itself, as an inspector reference would.
        // That is why BuildWorld puts every game script on one object. Fields already set are
        // kept, and a type missing from the object stays null.
        foreach (var field in typeof(Game).GetFields())
        {
            if (typeof(MonoBehaviour).IsAssignableFrom(field.FieldType) && field.GetValue(game) == null)
                field.SetValue(game, game.GetComponent(field.FieldType));
        }
        BuildSdkTest();
    }

    static Game BuildWorld()
    {
        var go = Node("Game");
        var game = go.AddComponent<Game>();
        go.AddComponent<Style>();
        go.AddComponent<TargetCell_Rotate>();
        go.AddComponent<TargetCell_Show>();
        go.AddComponent<NowCell_Tap>();
        go.AddComponent<Prop_Tap>();
        go.AddComponent<NowCellButtom>();
        go.AddComponent<Time_Controller>();
        go.AddComponent<InitGame>();
        go.AddComponent<AnimalController>();
        go.AddComponent<NowCell_Show>();
        go.AddComponent<ChangeLayout>();
        go.AddComponent<AnimalTimeController>();
        go.AddComponent<ExitController>();

        var camera = Node("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraController>();
        // The starting pose equals CameraPos/2x2, the camera place for the smallest layout.
        camera.transform.position = new Vector3(0.55f, 10f, -0.55f);
        camera.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
        Places("CameraPos", new Vector3(0.55f, 10f, -0.55f), new Vector3(1.1f, 10f, -1.1f), new Vector3(1.65f, 12f, -1.65f), Quaternion.Euler(90f, 0f, 0f));
        Places("TargetPos", new Vector3(0f, 0f, 6f), new Vector3(-0.55f, 0f, 6.5f), new Vector3(-1.1f, 0f, 7f), Quaternion.identity);
        Places("WaterPos", new Vector3(0.55f, -1f, -0.55f), new Vector3(1.1f, -1f, -1.1f), new Vector3(1.65f, -1f, -1.65f), Quaternion.identity);
        Node("WaterSurface").AddComponent<MeshRenderer>();
        Node("_Background").AddComponent<MeshRenderer>();

        var target = Node("TargetLayout");
        target.transform.position = new Vector3(0f, 0f, 6f);
        var now = Node("NowLayout");
        var buttom = Node("NowLayoutButtom");
        buttom.transform.position = new Vector3(0f, -0.5f, 0f);
        // Each of the three layouts gets cells 0 to 15 in the same order, so index i names the
        // same grid square in all of them.
        for (int i = 0; i < 16; i++)
        {
            Cell(target.transform, i);
            var cell = Cell(now.transform, i);
            cell.layer = CellLayer;
            // Only the NowLayout cells get the layer and a collider. Their first child, Mole,
            // starts at -100 on each axis, the same point InitGame.Init moves child 0 back to, so
            // Mole must stay the first child.
            cell.AddComponent<BoxCollider>();
            Node("Mole", cell.transform).transform.position = new Vector3(-100, -100, -100);
            Cell(buttom.transform, i);
        }

        var allAnimal = Node("AllAnimal");
        allAnimal.transform.position = new Vector3(0f, 0.5f, 0f);
        for (int i = 0; i < Animals.Length; i++) Animal(allAnimal.transform, Animals[i], i == 0);
        var show = Node("AllAnimalShow");
        for (int i = 0; i < Animals.Length; i++)
        {
            var animal = Node(Animals[i], show.transform, i == 0);
            animal.AddComponent<Animator>();
            animal.AddComponent<AnimalAnimatorController>();
        }

        Node("Effect_Tap").AddComponent<ParticleSystem>();
        Node("Effect_BreakIce").AddComponent<ParticleSystem>();
        Node<ParticleSystem>("Particle", Node("Effect_Success").transform);
        Node("WaterParticle").AddComponent<ParticleSystem>();
        return game;
    }

    static void Places(string name, Vector3 a, Vector3 b, Vector3 c, Quaternion rotation)
    {
        var root = Node(name).transform;
        foreach (var (place, position) in new[] { ("2x2", a), ("3x3", b), ("4x4", c) })
        {
            var t = Node(place, root).transform;
            t.position = position;
            t.rotation = rotation;
        }
    }

    static GameObject Cell(Transform layout, int i)
    {
        var cell = Node("Cell" + i, layout);
        // Column i % 4 runs along x and row i / 4 along negative z, 1.1 apart, so cell 6 sits at
        // (2.2, 0, -1.1). The 2x2 block of cells 0, 1, 4 and 5 then centres on x 0.55, z -0.55,
        // the x and z of CameraPos/2x2. The 3x3 block centres on 1.1 and the 4x4 grid on 1.65,
        // matching the other two places.
        cell.transform.localPosition = new Vector3(i % 4 * 1.1f, 0f, -(i / 4) * 1.1f);
        cell.transform.localRotation = Quaternion.Euler(-90f, 0f, 0f);
        cell.AddComponent<MeshRenderer>();
        cell.AddComponent<CellValue>();
        return cell;
    }

    /// <summary>An animal: 0 its drop effect, 1 its body, 2 its sleep sign, 3 the cube it turns into, 4 the cube's smoke.
    /// Its clips: the death sends _Death2Cube; the cube, once shown, sends _ShowUI.</summary>
    static void Animal(Transform parent, string name, bool active)
    {
        var animal = Node(name, parent, active);
        var animator = animal.AddComponent<Animator>();
        // The death clip's event is sent one second after the IsDeath trigger. The Animator here
        // schedules it only while the animal is active.
        animator.AddClipEvent("IsDeath", 1f, "_Death2Cube");
        animal.AddComponent<AnimalAnimatorController>();
        animal.AddComponent<AnimalAnimatorEvent>();
        // Children are created in the summary's order, so child indices 0 to 4 are Drop, Body,
        // Zzz, Cube and Smoke. Drop holds Water, which holds Line.
        var water = Node<ParticleSystem>("Water", Node("Drop", animal.transform).transform);
        Node<ParticleSystem>("Line", water.transform);
        Node<MeshRenderer>("Body", animal.transform);
        Node("Zzz", animal.transform, false);
        var cube = Node("Cube", animal.transform, false);
        // A null trigger means the state played on activation: the Cube starts inactive and, once
        // shown, sends _ShowUI a second later.
        cube.AddComponent<Animator>().AddClipEvent(null, 1f, "_ShowUI");
        cube.AddComponent<Death2Cube>();
        Node("Frame", cube.transform);
        Node<MeshRenderer>("Skin", cube.transform);
        Node<ParticleSystem>("Smoke", animal.transform, false);
    }
}
