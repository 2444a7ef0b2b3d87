// The objects that the game's Unity scene holds, which can't be had here, built in code. Each public
// GameObject field left empty is wired to the object of the same name (One..Four to the faces cu-One..cu-four).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    // Every block template, parked below y -10: GameObject.Find finds them by name. Missing art: a blank
    // material named after the template.
    private static readonly string templates = "Cube Cube1 Cube2 Cube3 Cube4 Cube5 Cube6 Cube7 Cube8 Cube9 Cube10 Sphere kva travaza grz mihail"
        + " cbe-34a cbez cbez-2 st_front st_back st_left st_right st_front- st_back- st_left- st_right- elevator"
        + " krovatko krovatko1 krovatko2 krovatko3 divanna divanna1 divanna2 divanna3 shkafe shkafe1 shkafe2 shkafe3"
        + " kreslo kreslo1 kreslo2 kreslo3 stulka stulka1 stulka2 stulka3 window1 window2 gel poda tble"
        + " flow1z flow1z1 flow1z2 flow1z3 tumba tumba1 trafka moshinka hhelpec pplay grib";

    // The types of the tupini12 buttons: a plain block, then the structures.
    public static readonly int[] tupiniTypes = { 50, 500, 154, 155, 501, 502, 503, 156, 76, 137, 27, 28, 82, 142, 86, 90, 100, 110, 120, 130, 125, 152, 148, 149, 150, 151, 157 };

    /// <summary>
    /// Count of buttons made since the last Build; Button turns it into each button's x, so the
    /// first button sits at x 10, the second at x 20, and so on.
    /// </summary>
    private static int buttons;

    /// <summary>
    /// Host.Reset comes first because it empties the object list and clears the loaded flag. The
    /// AddComponent calls below then only attach components and run no Awake until LoadScene at the
    /// end, after Wire has filled the GameObject fields. intro is copied to the add component on
    /// BB; Program passes 1 when started with intro, else 0.
    /// </summary>
    public static void Build(int intro)
    {
        Host.Reset();
        buttons = 0;
        GameObject BB = Make("BB", 0, -500, 0);
        Make("CC", 0, 50, 0).tag = "Player";
        GameObject kno = Make("kno");
        kno.tag = "scroll";
        // Deactivated after its tag is set, so GameObject.Find and the tag lookups skip it. Wire,
        // which walks Host.Objects, still hands it to a field named kno.
        kno.SetActive(false);
        Make("zadi", -1000, -1000, -1000).tag = "zadi";
        foreach (string name in "rgths lfts frwrds bcks upss ttlo cnvs loadttl zi zil zif Explode sap pik losik palka ble Sd".Split(' '))
            Make(name);
        GameObject.Find("ble").transform.position = new Vector3(7, -300, 7); // the pivot marker, off the pivot until pivotset starts

        add game = BB.AddComponent<add>();
        game.intro = intro;
        game.headz = Make("headz").AddComponent<GUITexture>();
        game.selImages = Blank(9);

        foreach (string face in "cu-One cu-two cu-three cu-four Upper Ao".Split(' '))
            Make(face, 0, -500, 0).AddComponent<cuOne>();
        Make("Fo", 0, -500, 0).AddComponent<cuTwo>();

        // The template names are the fixed list, then cbe-17 to cbe-81 (65 names) and cbe-76 (1).
        // Each becomes an object at y -20 with a mouse component and one material.
        List<string> names = new List<string>(templates.Split(' '));
        for (int n = 17; n <= 81; n++)
            names.Add("cbe-" + n);
        names.Add("cbe-76 (1)");
        foreach (string name in names)
        {
            GameObject template = Make(name, 0, -20, 0);
            template.AddComponent<mouse>();
            template.AddComponent<Renderer>().materials = new[] { new Material { name = name } };
        }
        // Find returns the first active object with this name in creation order, here the elevator
        // template made in the loop above.
        GameObject.Find("elevator").AddComponent<liftik>();

        // The type, layer and mirror buttons.
        Button<Btypini>();
        Button<Btypini1>();
        Button<Btypini2>();
        Button<Btypini3>();
        Button<Btypini4>();
        Button<TypiniButton>();
        Button<TupiniButton1>();
        Button<TupiniButton2>();
        Button<TypiniButton3>();
        Button<TypiniButton4>();
        Button<TypiniButton5>();
        tupiniUniversal universal = Button<tupiniUniversal>();
        universal.inna = 15;
        universal.gameObject.AddComponent<Image>().sprite = new Sprite { name = "travaza" };
        universal.i = Make("preview").AddComponent<Image>();
        foreach (int type in tupiniTypes)
        {
            // Each type makes its own tupini12 button, renamed tupini- plus its type, so the first
            // is tupini-50. The 27 types give 27 buttons, each at its own x.
            tupini12 tupini = Button<tupini12>();
            tupini.name = "tupini-" + type;
            tupini.typer = type;
        }
        Button<sloika>();
        Button<Sloika1>();
        Button<sloika2>();
        Button<sloika3>();
        trigkva mirror = Button<trigkva>();
        mirror.i = mirror.gameObject.AddComponent<Image>();
        mirror.sprite1 = new Sprite { name = "mirror off" };
        mirror.sprite2 = new Sprite { name = "mirror x" };
        mirror.sprite3 = new Sprite { name = "mirror xz" };
        Button<pivotset>();
        // Setting name through the component renames the object, so this button is found as
        // delete, not delett.
        Button<delett>().name = "delete";
        Button<savelocal>();
        Button<opensite>();

        // The project buttons: new, load (browse shared worlds), SaveBtn (share), wired to each other.
        @new project = Button<@new>();
        load browser = Button<load>();
        SaveBtn share = Button<SaveBtn>();
        // The project buttons point at each other's objects here, before Wire runs. Wire fills
        // only null fields, so these stay as set.
        project.lda = browser.gameObject;
        project.pbl = share.gameObject;
        browser.lld = share.gameObject;
        share.lld = browser.gameObject;
        browser.annew = project.gameObject.AddComponent<Button>();
        // savelocal was made by Button a few lines above, so Find reaches it.
        browser.allocal = GameObject.Find("savelocal").AddComponent<Button>();
        browser.aloadttl = browser.gameObject.AddComponent<Button>();
        browser.alld = share.gameObject.AddComponent<Button>();
        browser.selImages = Blank(18);
        browser.telo = new Texture2D(1, 1) { name = "telo" };

        // What moves by itself, standing on the default world.
        Make("water", -5, 1, -5).AddComponent<voda>();
        Make("lava", 5, 1, 5).AddComponent<lavaaa>();
        GameObject zombie = Make("zombie", -5, 1, 5);
        zombie.AddComponent<Animator>();
        zombie.AddComponent<zombcntrol>();
        GameObject misha = Make("Misha", 5, 1, -5);
        misha.AddComponent<Animation>();
        misha.AddComponent<mishatalk>();
        misha.AddComponent<playmisha>();

        // The remaining scripts.
        Make("hidescript").AddComponent<hidescript>();
        GameObject cycling = Make("texcha");
        // Five materials named slot0 to slot4 go on the renderer, and three named texture0 to
        // texture2 go to texcha.
        cycling.AddComponent<Renderer>().materials = Materials("slot", 5);
        cycling.AddComponent<texcha>().textures = Materials("texture", 3);
        GameObject cube = Make("cube");
        // A mesh with 24 uv entries, all zero, for uvmapping to work on.
        cube.AddComponent<MeshFilter>().mesh = new Mesh { uv = new Vector2[24] };
        cube.AddComponent<uvmapping>();
        Make("sphere").AddComponent<uvmapping>();
        Make("facku").AddComponent<facku>().gh = Make("notice").AddComponent<Text>();
        Make("tester").AddComponent<tester>();
        Make("destr").AddComponent<destr>();
        GameObject camera = Make("Main Camera", 0, 10, -20);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        Make("modelUnderRay").AddComponent<modelUnderRay>();

        // Wire must run before LoadScene so that every Awake and Main already sees the filled
        // fields.
        Wire();
        Host.LoadScene();
    }

    /// <summary>
    /// Objects are parked at y -300 unless given a position.
    /// </summary>
    private static GameObject Make(string name, float x = 0, float y = -300, float z = 0)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    // A button of the interface, on an object named after its script, each at its own x.
    private static T Button<T>() where T : Component, new()
    {
        // Incremented before use, so no button sits at x 0.
        buttons++;
        return Make(typeof(T).Name, buttons * 10, -300, 0).AddComponent<T>();
    }

    /// <summary>
    /// count textures of 1 by 1, all named blank, for the scripts' image arrays (9 for add, 18 for
    /// load).
    /// </summary>
    private static Texture2D[] Blank(int count)
    {
        Texture2D[] images = new Texture2D[count];
        for (int n = 0; n < count; n++)
            images[n] = new Texture2D(1, 1) { name = "blank" };
        return images;
    }

    /// <summary>
    /// count materials named name plus their index, as slot0 to slot4 for Materials("slot", 5).
    /// </summary>
    private static Material[] Materials(string name, int count)
    {
        Material[] materials = new Material[count];
        for (int n = 0; n < count; n++)
            materials[n] = new Material { name = name + n };
        return materials;
    }

    /// <summary>
    /// Fills each public instance field whose type is exactly GameObject and that is still null
    /// with the object named like the field. Names One to Four go through faces first, so a field
    /// Three gets cu-three. byName comes from Host.Objects, inactive objects included; when two
    /// objects share a name, the later one overwrites the earlier. A field with no matching object
    /// stays null.
    /// </summary>
    private static void Wire()
    {
        Dictionary<string, string> faces = new Dictionary<string, string> { ["One"] = "cu-One", ["Two"] = "cu-two", ["Three"] = "cu-three", ["Four"] = "cu-four" };
        Dictionary<string, GameObject> byName = new Dictionary<string, GameObject>();
        foreach (GameObject o in Host.Objects)
            byName[o.name] = o;
        foreach (GameObject o in Host.Objects)
            foreach (Component component in o.GetComponents())
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    if (field.FieldType == typeof(GameObject) && field.GetValue(component) == null
                        && byName.TryGetValue(faces.TryGetValue(field.Name, out string face) ? face : field.Name, out GameObject target))
                        field.SetValue(component, target);
    }
}
