/*
 * Builds block worlds out of cloned scene cubes and records each block that the grid builders
 * place in two static lists kept in step, playerInventory for grid positions and types for numeric
 * type codes at the same index. OnGUI shows a grid of choices. Choice 0 builds a small flat floor
 * through Startr at once. Choices 1 to 7 store a file name in platon and start the prefload
 * coroutine, and choice 8 starts prefload only when PlayerPrefs holds saved data. The builders
 * Startap, Startr, Startrapz, bzda and vda read their sizes from fields (mu, sgmnt, koeff, caf,
 * caf1, deva) that must be set before they run, and each clones a template GameObject found by
 * name, so those templates must be present in the scene. Awake empties the shared lists, which as
 * statics are not tied to any one instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public partial class add : MonoBehaviour
{
    /// <summary>
    /// Activated when a grid choice is made and deactivated once that choice's work has started or,
    /// for choice 0, finished.
    /// </summary>
    public GameObject ttlo;
    public GameObject cnvs;
    /// <summary>
    /// One image per grid cell, laid out three per row; the clicked index picks the branch in OnGUI
    /// (0 to 8), so the image order must match those branches.
    /// </summary>
    public Texture2D[] selImages;
    public GameObject rgths;
    public GameObject lfts;
    public GameObject frwrds;
    public GameObject bcks;
    public GameObject upss;
    /// <summary>
    /// Shown while loading; choice 0 shows and hides it within the same call, while choices 1 to 7
    /// leave it shown after prefload starts.
    /// </summary>
    public GameObject loadttl;
    public GameObject prefa;
    public int sdvx;
    public int sdvz;
    public int fsdvx;
    public int fsdvz;
    /// <summary>
    /// Set to 2 only around each StartCoroutine call in OnGUI and reset to 0 straight after it.
    /// </summary>
    public int intro;
    public GameObject seeamuobj;
    public Vector3 seeamu;
    public Vector3 amu;
    public GameObject kno;
    public String prewcub;
    public int kaj;
    /// <summary>
    /// Half-width of the square layers in Startr and Startrapz: x and z run from -sgmnt to sgmnt,
    /// so a layer holds (2*sgmnt+1)^2 blocks, 1681 for 20 and 81 for 4.
    /// </summary>
    public int sgmnt;
    public String Oncer;
    public String Nahal;
    public GameObject zi;
    public int slo;
    public GUITexture headz;
    /// <summary>
    /// Moved to height 50 when a builder finishes.
    /// </summary>
    public GameObject CC;
    public int xaw;
    /// <summary>
    /// a, i and z act as the builders' cursor (a is x, i is the grid z, z is the height); each
    /// builder resets them on entry.
    /// </summary>
    public int i;
    public int a;
    public int k;
    public int z;
    /// <summary>
    /// Block budget: builders loop while it is positive and decrement it once per iteration, so
    /// Startr and Startap leave it at 0 and it must be set again before another build.
    /// </summary>
    public int mu;
    public GameObject F;
    public int numEnemies;
    public GUIText targetGuiText;
    public int TypeBox;
    /// <summary>
    /// Column picked by Startap before a possible derevo call: xd and yd come from one of the four
    /// mirrored cells, zd is set to the height just before the call.
    /// </summary>
    public int xd;
    public int yd;
    public int zd;
    public int noo;
    /// <summary>
    /// Set to one past the block count after a build; vda increments it before naming each new
    /// block, so its names carry on from there.
    /// </summary>
    public int schet;
    public GameObject Bio;
    public GameObject Explode;
    public int ber;
    /// <summary>
    /// Numbers clone names as clone1, clone2 and so on; builders reset it to 0 when done, so the
    /// next build's names restart from clone1.
    /// </summary>
    public int gcnt;
    public Boolean GUIEnabled;
    public Vector2 scrollPosition;
    /// <summary>
    /// Passed unchanged to SelectionGrid on every event; at -1 no cell is shown as chosen.
    /// </summary>
    public int selGridInt;
    public int screenWidth;
    public int screenHeight;
    /// <summary>
    /// Divisor for Startap's height: a larger value gives lower terrain.
    /// </summary>
    public int koeff;
    /// <summary>
    /// Chooses how Startap ends a row: 0 uses mu/caf, 1 uses caf1.
    /// </summary>
    public int deva;
    /// <summary>
    /// When not 0, Startap never calls derevo.
    /// </summary>
    public int onlycube;
    public int justcube;
    public GameObject sap;
    public GameObject zhop;
    public GameObject zhopa;
    public int ik;
    public int pintro;
    public int numSelectors;
    public int talo;
    public int caf;
    public int caf1;
    /// <summary>
    /// File name chosen in OnGUI before prefload starts; stays 423.txt unless one of choices 1 to 7
    /// replaces it.
    /// </summary>
    public String platon;
    public int zh;
    public int zhr;
    public int mha;
    public int raha;
    /// <summary>
    /// Phase counter for bzda that cycles 0..20 and carries over between layers and between calls.
    /// </summary>
    public int cle;
    public int mus;
    public int io;
    public int zo;
    public int sica;
    public int tica;
    /// <summary>
    /// Position of every block recorded, in placement order; index n pairs with types[n]. IndexOf
    /// compares Vector3 values exactly, which works here because every stored coordinate is a whole
    /// number.
    /// </summary>
    [NonSerialized]
    public static List<Vector3> playerInventory = new List<Vector3>();
    [NonSerialized]
    public static List<Vector3> mylo = new List<Vector3>();
    /// <summary>
    /// Type code of each recorded block, same order and length as playerInventory.
    /// </summary>
    [NonSerialized]
    public static List<int> types = new List<int>();
    [NonSerialized]
    public static Vector3 posa = new Vector3(0, 0, 0);
    /// <summary>
    /// Defaults before any grid choice: a 30000-block budget in mu, 423.txt as the file, and no
    /// selected grid cell.
    /// </summary>
    public add()
    {
        this.prewcub = "Cube";
        this.Oncer = "1";
        this.Nahal = "no";
        this.slo = 1;
        this.mu = 30000;
        this.numEnemies = 3000;
        this.TypeBox = 1;
        this.noo = 1;
        this.ber = 1;
        this.selGridInt = -1;
        this.screenWidth = Screen.width;
        this.screenHeight = Screen.height;
        this.platon = "423.txt";
        this.mus = 1;
        this.io = 1;
        this.zo = 1;
    }
    /// <summary>
    /// Draws the chooser while GUIEnabled is set and dispatches the clicked choice; OnGUI can run
    /// several times per frame, once per GUI event.
    /// </summary>
    public virtual void OnGUI()
    {
        if (GUIEnabled)
        {
            int width;
            int height;
            int gridWidth;
            int gridHeight;
            int gridX;
            int gridY;
            int selected;
            width = Screen.width;
            height = Screen.height;
            // The grid covers the middle 75% of the screen: on 1920x1080 it is 1440x810 at (240,
            // 135), and the 100x50 CLOSE button sits at (910, 945), centred just below it.
            gridWidth = width * 75 / 100;
            gridHeight = height * 75 / 100;
            gridX = (width - gridWidth) / 2;
            gridY = (height - gridHeight) / 2;
            if (GUI.Button(new Rect(gridX + gridWidth / 2 - 50, gridY + gridHeight, 100, 50), "CLOSE"))
                GUIEnabled = false;
            // SelectionGrid returns the clicked index on the click event and otherwise the -1
            // passed in, so the branches below run only on a click.
            selected = GUI.SelectionGrid(new Rect(gridX, gridY, gridWidth, gridHeight), selGridInt, selImages, 3);
            // These builder settings are written on every GUI event while the grid is open,
            // replacing values set elsewhere; choice 0 then overrides justcube and sgmnt.
            this.sgmnt = 20;
            this.koeff = 300;
            this.deva = 0;
            this.onlycube = 0;
            this.justcube = 4;
            if (selected >= 0)
            {
                // Clearing GUIEnabled first stops later GUI events from drawing the grid and
                // handling a choice again.
                this.GUIEnabled = false;
                ttlo.SetActive(true);
                this.pintro = 0;
                if (selected == 0)
                {
                    print(0);
                    loadttl.SetActive(true);
                    // Choice 0 builds synchronously: mu 81 with sgmnt 4 fills exactly one 9x9
                    // layer (x and z from -4 to 4), since 9*9 = 81, and Startr returns before the
                    // loading object is hidden.
                    this.intro = 2;
                    this.mu = 81;
                    this.justcube = 1;
                    this.sgmnt = 4;
                    this.Startr();
                    this.intro = 0;
                    loadttl.SetActive(false);
                    ttlo.SetActive(false);
                }
                else
                {
                    // Choices 1 to 7 differ only in the file name placed in platon before prefload
                    // starts.
                    if (selected == 1)
                    {
                        print(1);
                        loadttl.SetActive(true);
                        this.platon = "484.txt";
                        this.intro = 2;
                        // StartCoroutine runs prefload up to its first yield before returning, so
                        // only that first stretch sees intro as 2; the reset below happens before
                        // anything after the yield.
                        StartCoroutine(prefload());
                        this.intro = 0;
                        ttlo.SetActive(false);
                    }
                    else
                    {
                        if (selected == 2)
                        {
                            print(1);
                            loadttl.SetActive(true);
                            this.platon = "500.txt";
                            this.intro = 2;
                            StartCoroutine(prefload());
                            this.intro = 0;
                            ttlo.SetActive(false);
                        }
                        else
                        {
                            if (selected == 3)
                            {
                                print(1);
                                loadttl.SetActive(true);
                                this.platon = "472.txt";
                                this.intro = 2;
                                StartCoroutine(prefload());
                                this.intro = 0;
                                ttlo.SetActive(false);
                            }
                            else
                            {
                                if (selected == 4)
                                {
                                    print(1);
                                    loadttl.SetActive(true);
                                    this.platon = "474.txt";
                                    this.intro = 2;
                                    StartCoroutine(prefload());
                                    this.intro = 0;
                                    ttlo.SetActive(false);
                                }
                                else
                                {
                                    if (selected == 5)
                                    {
                                        print(1);
                                        loadttl.SetActive(true);
                                        this.platon = "501.txt";
                                        this.intro = 2;
                                        StartCoroutine(prefload());
                                        this.intro = 0;
                                        ttlo.SetActive(false);
                                    }
                                    else
                                    {
                                        if (selected == 6)
                                        {
                                            print(1);
                                            this.GUIEnabled = false;
                                            loadttl.SetActive(true);
                                            this.platon = "492.txt";
                                            this.intro = 2;
                                            StartCoroutine(prefload());
                                            this.intro = 0;
                                            ttlo.SetActive(false);
                                        }
                                        else
                                        {
                                            if (selected == 7)
                                            {
                                                print(1);
                                                loadttl.SetActive(true);
                                                this.platon = "477.txt";
                                                this.intro = 2;
                                                StartCoroutine(prefload());
                                                this.intro = 0;
                                                ttlo.SetActive(false);
                                            }
                                            else
                                            {
                                                if (selected == 8)
                                                {
                                                    // Choice 8 needs a non-empty "types" entry in
                                                    // PlayerPrefs, where a missing key reads as an empty
                                                    // string; pintro is set to 1 for it, and with
                                                    // nothing saved the grid opens again.
                                                    if (PlayerPrefs.GetString("types").Length != 0)
                                                    {
                                                        this.pintro = 1;
                                                        StartCoroutine(prefload());
                                                        ttlo.SetActive(false);
                                                    }
                                                    else
                                                        this.GUIEnabled = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Clears both static lists together so their indexes stay paired and a fresh instance starts
    /// from an empty world.
    /// </summary>
    public virtual void Awake()
    {
        playerInventory.Clear();
        types.Clear();
    }
    /// <summary>
    /// Lays one flat layer of Cube3 blocks (type 6) at height 0 over x and z from -sgmnt to sgmnt,
    /// stopping when mu runs out or the layer is full. Before each block, a 1 in 20 roll drops a
    /// spiral of Cube10 clones that are not added to the lists. One extra block goes at (0, 1, 0).
    /// </summary>
    public virtual void Startrapz()
    {
        a = -sgmnt;
        i = -sgmnt;
        z = 0;
        int step;
        GameObject spiral;
        GameObject block;
        GameObject topBlock;
        Vector3 pos;
        while (mu > 0)
        {
            // Random.Range with int bounds excludes the upper bound, so zh is 0..19 and the spiral
            // appears with probability 1/20.
            this.zh = UnityEngine.Random.Range(0, 20);
            if (zh == 10)
            {
                this.raha = UnityEngine.Random.Range(0, 20);
                zhr = 0;
                // A spiral has 100 to 119 clones on a radius-10 curve whose angle is sqrt(2*step),
                // so points crowd closer as the angle grows more slowly; x and y use the same
                // sine, so all points lie in the plane x = y. zhr rises for steps up to
                // (20+raha)/2 and falls after.
                for (step = 0; step < 100 + raha; step++)
                {
                    if (step > (20 + raha) / 2)
                        zhr--;
                    else
                        zhr++;
                    spiral = ((GameObject)Instantiate(GameObject.Find("Cube10")));
                    gcnt++;
                    spiral.name = ("clone" + gcnt);
                    spiral.tag = ("clone");
                    pos = spiral.transform.position;
                    pos.z = Mathf.Cos(Mathf.Sqrt(step * 2)) * 10;
                    spiral.transform.position = pos;
                    pos = spiral.transform.position;
                    pos.x = Mathf.Sin(Mathf.Sqrt(step * 2)) * 10;
                    spiral.transform.position = pos;
                    pos = spiral.transform.position;
                    pos.y = Mathf.Sin(Mathf.Sqrt(step * 2)) * 10;
                    spiral.transform.position = pos;
                }
            }
            // Wrap checks run before placing: once i passes sgmnt a new row starts, and once a
            // passes sgmnt the layer is full and the loop ends without placing, so sgmnt 20 gives
            // at most 41*41 = 1681 blocks.
            if (i == sgmnt + 1)
            {
                i = -sgmnt;
                a++;
            }
            if (a == sgmnt + 1)
            {
                i = -sgmnt;
                a = -sgmnt;
                break;
            }
            z = 0;
            block = ((GameObject)Instantiate(GameObject.Find("Cube3")));
            gcnt++;
            block.name = ("clone" + gcnt);
            block.tag = ("clone");
            pos = block.transform.position;
            pos.z = i;
            block.transform.position = pos;
            pos = block.transform.position;
            pos.x = a;
            block.transform.position = pos;
            pos = block.transform.position;
            pos.y = z;
            block.transform.position = pos;
            playerInventory.Add(new Vector3(a, z, i));
            types.Add(6);
            this.mu--;
            this.k++;
            this.i++;
        }
        // schet is taken before the top block is added; unlike Startr, only CC's height is changed
        // and its x and z are kept.
        gcnt = 0;
        schet = playerInventory.Count + 1;
        pos = CC.transform.position;
        pos.y = 50;
        CC.transform.position = pos;
        topBlock = ((GameObject)Instantiate(GameObject.Find("Cube3")));
        gcnt++;
        topBlock.name = ("clone" + gcnt);
        topBlock.tag = ("clone");
        pos = topBlock.transform.position;
        pos.z = 0;
        topBlock.transform.position = pos;
        pos = topBlock.transform.position;
        pos.x = 0;
        topBlock.transform.position = pos;
        pos = topBlock.transform.position;
        pos.y = 1;
        topBlock.transform.position = pos;
        playerInventory.Add(new Vector3(0, 1, 0));
        types.Add(6);
    }
    /// <summary>
    /// Stacks 50 layers of cbe-22 blocks (type 22) from height 48 down to -1; layer n holds 2n
    /// blocks, so layer 0 is empty and 2450 blocks are added in total. Each layer starts at (0,
    /// height, 0) and then zigzags along z.
    /// </summary>
    public virtual void bzda()
    {
        talo = 50;
        i = 0;
        a = 0;
        z = talo - 1;
        for (int layer = 0; layer < talo; layer++)
        {
            // z is decremented before the first layer, so it starts at 48, not 49.
            z--;
            i = 0;
            a = 0;
            for (int step = 0; step < layer * 2; step++)
            {
                cle++;
                if (cle > 20)
                    cle = 0;
                GameObject block;
                Vector3 pos;
                block = ((GameObject)Instantiate(GameObject.Find("cbe-22")));
                // Named from the count before Add, so the number is the block's 1-based position
                // in the list.
                block.name = ("clone" + (playerInventory.Count + 1));
                block.tag = ("clone");
                pos = block.transform.position;
                pos.z = i;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.x = a;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.y = z;
                block.transform.position = pos;
                playerInventory.Add(new Vector3(a, z, i));
                types.Add(22);
                schet = playerInventory.Count + 1;
                // Mathf.Sin gives a value in [-1, 1] and the int cast truncates toward zero, so a
                // is 0 unless the sine is exactly 1 or -1.
                a = (int)Mathf.Sin(layer);
                // cle below 10 moves z forward, above 10 moves it back, and exactly 10 leaves it,
                // so with cle cycling 0..20 the path runs about ten steps each way.
                if (cle < 10)
                    i++;
                if (cle > 10)
                    i--;
            }
        }
    }
    /// <summary>
    /// Wraps PrefloadGenerator, built with this instance, as the enumerator StartCoroutine drives.
    /// </summary>
    public virtual System.Collections.IEnumerator prefload()
    {
        return new PrefloadGenerator(this).GetEnumerator();
    }
    /// <summary>
    /// Builds terrain in rows mirrored into four quadrants. Each iteration derives a height from a
    /// cosine of the position along the row, scaled by mu/koeff, picks a template and type code
    /// from that height, and places the block at (a, i), (a, 1-i), (-a, i-1) and (-a, -i). caf
    /// (deva 0) or caf1 (deva 1) and koeff must be set first. Each iteration costs one unit of mu,
    /// though it places up to four blocks.
    /// </summary>
    public virtual void Startap()
    {
        sap.transform.position = new Vector3(0, 0, 0);
        a = 0;
        i = 0;
        z = 0;
        var cubeType = 0;
        var cubeName = "Cube1";
        GameObject block;
        Vector3 pos;
        while (mu > 0)
        {
            if (deva == 0)
            {
                // With deva 0 the row ends when i exceeds mu/caf, recomputed as mu shrinks, so
                // later rows get shorter; with deva 1 each row runs caf1+1 iterations, e.g. 11 for
                // caf1 = 10.
                if (i > mu / caf)
                {
                    a++;
                    i = 0;
                }
            }
            if (deva == 1)
            {
                if (i > caf1)
                {
                    a++;
                    i = 0;
                }
            }
            // Height uses i before its increment: with mu 30000 and koeff 300 the first step gives
            // cos(0)*30000/300 = 100. It falls as the cosine falls and turns negative once 0.1*i
            // passes pi/2; the cast truncates toward zero.
            z = (int)(Mathf.Cos(i * 0.1f) * mu / koeff);
            i++;
            cubeName = "Cube1";
            cubeType = 2;
            // Height mapping: below 0 is clamped to 0; 0 to 2 gives Cube3 type 6, 3 and 4 give
            // Cube type 1, above 5 gives Cube4 type 7, and exactly 5 keeps Cube1 type 2.
            if (z < 0)
            {
                cubeName = "Cube3";
                cubeType = 6;
                z = 0;
            }
            if (z <= 2 && z >= 0)
            {
                cubeName = "Cube3";
                cubeType = 6;
            }
            if (z > 2 && z < 5)
            {
                cubeName = "Cube";
                cubeType = 1;
            }
            if (z > 5)
            {
                cubeName = "Cube4";
                cubeType = 7;
            }
            // After the increment i is at least 1, so this branch is the first cell of each row (i
            // == 1): the four cells are (a,z,1), (a,z,0), (-a,z,0) and (-a,z,-1), and for a == 0
            // the middle two coincide, so each is added only if absent. For i of 2 or more the z
            // values i, 1-i, i-1 and -i all differ.
            if (i < 2)
            {
                ik = playerInventory.IndexOf(new Vector3(a, z, i));
                if (ik < 0)
                {
                    block = ((GameObject)Instantiate(GameObject.Find(cubeName)));
                    gcnt++;
                    block.name = ("clone" + gcnt);
                    block.tag = ("clone");
                    pos = block.transform.position;
                    pos.z = i;
                    block.transform.position = pos;
                    pos = block.transform.position;
                    pos.x = a;
                    block.transform.position = pos;
                    pos = block.transform.position;
                    pos.y = z;
                    block.transform.position = pos;
                    playerInventory.Add(new Vector3(a, z, i));
                    types.Add(cubeType);
                }
                ik = playerInventory.IndexOf(new Vector3(a, z, -i + 1));
                if (ik < 0)
                {
                    block = ((GameObject)Instantiate(GameObject.Find(cubeName)));
                    gcnt++;
                    block.name = ("clone" + gcnt);
                    block.tag = ("clone");
                    pos = block.transform.position;
                    pos.z = -i + 1;
                    block.transform.position = pos;
                    pos = block.transform.position;
                    pos.x = a;
                    block.transform.position = pos;
                    pos = block.transform.position;
                    pos.y = z;
                    block.transform.position = pos;
                    playerInventory.Add(new Vector3(a, z, -i + 1));
                    types.Add(cubeType);
                }
                ik = playerInventory.IndexOf(new Vector3(-a, z, i - 1));
                if (ik < 0)
                {
                    block = ((GameObject)Instantiate(GameObject.Find(cubeName)));
                    gcnt++;
                    block.name = ("clone" + gcnt);
                    block.tag = ("clone");
                    pos = block.transform.position;
                    pos.z = i - 1;
                    block.transform.position = pos;
                    pos = block.transform.position;
                    pos.x = -a;
                    block.transform.position = pos;
                    pos = block.transform.position;
                    pos.y = z;
                    block.transform.position = pos;
                    playerInventory.Add(new Vector3(-a, z, i - 1));
                    types.Add(cubeType);
                }
                ik = playerInventory.IndexOf(new Vector3(-a, z, -i));
                if (ik < 0)
                {
                    block = ((GameObject)Instantiate(GameObject.Find(cubeName)));
                    gcnt++;
                    block.name = ("clone" + gcnt);
                    block.tag = ("clone");
                    pos = block.transform.position;
                    pos.z = -i;
                    block.transform.position = pos;
                    pos = block.transform.position;
                    pos.x = -a;
                    block.transform.position = pos;
                    pos = block.transform.position;
                    pos.y = z;
                    block.transform.position = pos;
                    playerInventory.Add(new Vector3(-a, z, -i));
                    types.Add(cubeType);
                }
            }
            else
            {
                block = ((GameObject)Instantiate(GameObject.Find(cubeName)));
                gcnt++;
                block.name = ("clone" + gcnt);
                block.tag = ("clone");
                pos = block.transform.position;
                pos.z = i;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.x = a;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.y = z;
                block.transform.position = pos;
                playerInventory.Add(new Vector3(a, z, i));
                types.Add(cubeType);
                block = ((GameObject)Instantiate(GameObject.Find(cubeName)));
                gcnt++;
                block.name = ("clone" + gcnt);
                block.tag = ("clone");
                pos = block.transform.position;
                pos.z = -i + 1;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.x = a;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.y = z;
                block.transform.position = pos;
                playerInventory.Add(new Vector3(a, z, -i + 1));
                types.Add(cubeType);
                block = ((GameObject)Instantiate(GameObject.Find(cubeName)));
                gcnt++;
                block.name = ("clone" + gcnt);
                block.tag = ("clone");
                pos = block.transform.position;
                pos.z = i - 1;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.x = -a;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.y = z;
                block.transform.position = pos;
                playerInventory.Add(new Vector3(-a, z, i - 1));
                types.Add(cubeType);
                block = ((GameObject)Instantiate(GameObject.Find(cubeName)));
                gcnt++;
                block.name = ("clone" + gcnt);
                block.tag = ("clone");
                pos = block.transform.position;
                pos.z = -i;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.x = -a;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.y = z;
                block.transform.position = pos;
                playerInventory.Add(new Vector3(-a, z, -i));
                types.Add(cubeType);
            }
            // ber 1 to 4 picks one of the four mirrored cells; ber 0 keeps the previous xd and yd.
            ber = UnityEngine.Random.Range(0, 5);
            if (ber == 1)
            {
                xd = a;
                yd = i;
            }
            else
            {
                if (ber == 2)
                {
                    xd = a;
                    yd = -i + 1;
                }
                else
                {
                    if (ber == 3)
                    {
                        xd = -a;
                        yd = i - 1;
                    }
                    else
                    {
                        if (ber == 4)
                        {
                            xd = -a;
                            yd = -i;
                        }
                    }
                }
            }
            // On low ground (height 0 to 2 after clamping) a 1 in 40 roll calls derevo unless
            // onlycube is set.
            if (z <= 2 && z >= 0)
            {
                ber = UnityEngine.Random.Range(0, 40);
                if (ber == 1 && onlycube == 0)
                {
                    zd = z;
                    derevo();
                }
            }
            this.mu--;
            this.k++;
        }
        // After the loop gcnt restarts for the next build, schet becomes one past the block count
        // and CC moves to (0, 50, 0).
        gcnt = 0;
        schet = playerInventory.Count + 1;
        pos = CC.transform.position;
        pos.y = 50;
        CC.transform.position = pos;
        pos = CC.transform.position;
        pos.z = 0;
        CC.transform.position = pos;
        pos = CC.transform.position;
        pos.x = 0;
        CC.transform.position = pos;
    }
    /// <summary>
    /// Fills the height-0 plane with cbe-33 blocks (type 33) wherever no block is recorded yet,
    /// visiting 10000 cells row by row from x = -60, z = -60.
    /// </summary>
    public virtual void vda()
    {
        int count;
        int row;
        int height;
        int column;
        int inRow;
        count = 10000;
        row = -60;
        height = 0;
        column = -60;
        inRow = 0;
        for (int n = 0; n < count; n++)
        {
            // A row ends after 101 cells (inRow passes 10000/100 = 100), so z runs -60 to 40;
            // 10000 cells give 99 full rows for x from -60 to 38 and a last cell at (39, 0, -60).
            if (inRow > count / 100)
            {
                row++;
                inRow = 0;
                column = -60;
            }
            int found;
            GameObject block;
            Vector3 pos;
            // IndexOf scans the list from the start, so each of the 10000 checks costs more as the
            // world grows; only empty cells get a block.
            found = playerInventory.IndexOf(new Vector3(row, height, column));
            if (found < 0)
            {
                block = ((GameObject)Instantiate(GameObject.Find("cbe-33")));
                schet++;
                block.name = ("clone" + schet);
                block.tag = ("clone");
                pos = block.transform.position;
                pos.z = column;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.x = row;
                block.transform.position = pos;
                pos = block.transform.position;
                pos.y = height;
                block.transform.position = pos;
                playerInventory.Add(new Vector3(row, height, column));
                types.Add(33);
            }
            inRow++;
            column++;
        }
    }
    /// <summary>
    /// Fills square layers of Cube3 blocks (type 6) over x and z from -sgmnt to sgmnt, from height
    /// 0 upward, moving up a layer whenever one is full, until mu runs out; then moves CC to (0,
    /// 50, 0) and adds a block at (0, 1, 0).
    /// </summary>
    public virtual void Startr()
    {
        a = -sgmnt;
        i = -sgmnt;
        z = 0;
        GameObject block;
        GameObject topBlock;
        Vector3 pos;
        while (mu > 0)
        {
            // Wraps run before placing: i past sgmnt starts the next row, and if that takes a past
            // sgmnt the next layer begins at z+1. With sgmnt 4 and mu 81 the loop ends just as the
            // first layer fills, so z stays 0.
            if (i == sgmnt + 1)
            {
                i = -sgmnt;
                a++;
            }
            if (a == sgmnt + 1)
            {
                i = -sgmnt;
                a = -sgmnt;
                z++;
            }
            block = ((GameObject)Instantiate(GameObject.Find("Cube3")));
            gcnt++;
            block.name = ("clone" + gcnt);
            block.tag = ("clone");
            pos = block.transform.position;
            pos.z = i;
            block.transform.position = pos;
            pos = block.transform.position;
            pos.x = a;
            block.transform.position = pos;
            pos = block.transform.position;
            pos.y = z;
            block.transform.position = pos;
            playerInventory.Add(new Vector3(a, z, i));
            types.Add(6);
            this.mu--;
            this.k++;
            this.i++;
        }
        gcnt = 0;
        schet = playerInventory.Count + 1;
        pos = CC.transform.position;
        pos.y = 50;
        CC.transform.position = pos;
        pos = CC.transform.position;
        pos.z = 0;
        CC.transform.position = pos;
        pos = CC.transform.position;
        pos.x = 0;
        CC.transform.position = pos;
        // Added after schet is set; for choice 0 it sits directly above the centre block (0, 0,
        // 0).
        topBlock = ((GameObject)Instantiate(GameObject.Find("Cube3")));
        gcnt++;
        topBlock.name = ("clone" + gcnt);
        topBlock.tag = ("clone");
        pos = topBlock.transform.position;
        pos.z = 0;
        topBlock.transform.position = pos;
        pos = topBlock.transform.position;
        pos.x = 0;
        topBlock.transform.position = pos;
        pos = topBlock.transform.position;
        pos.y = 1;
        topBlock.transform.position = pos;
        playerInventory.Add(new Vector3(0, 1, 0));
        types.Add(6);
    }
}
