/// <summary>
/// Moves the object cell by cell over a one-unit grid in the XZ plane and leaves a cloned block in
/// each cell it leaves. kabo looks up the four side neighbours of the current cell in the shared
/// add.playerInventory list, stores the free ones in four static parallel lists and picks one at
/// random. Update then slides the object toward that cell. On arrival it calls kubi to clone a
/// template, chosen by add.TypeBox, into the cell just left, and calls kabo again. When no
/// neighbour is free, kubi fills the current cell and the object destroys itself.
/// </summary>
[System.Serializable]
public class lavaaa : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Object carrying the add component whose TypeBox, prewcub and schet kubi reads and updates;
    /// every kubi call dereferences it, so it must be assigned.
    /// </summary>
    public UnityEngine.GameObject           BB;
    public UnityEngine.GameObject trgt;
    public UnityEngine.GameObject cloner;
    /// <summary>
    /// Grid cell the object stands on or is leaving; kabo looks up neighbours around it, and kubi
    /// places the new block here.
    /// </summary>
    public UnityEngine.Vector3    pasa;
    /// <summary>
    /// Target cell of the current step, one unit from pasa along the chosen axis; Update snaps the
    /// object to it on arrival.
    /// </summary>
    public UnityEngine.Vector3    nasa;
    [System.NonSerialized]
    public static System.Collections.Generic.List<int>            hren = new System.Collections.Generic.List<int>();
    [System.NonSerialized]
    public static System.Collections.Generic.List<UnityEngine.Vector3>            pasas = new System.Collections.Generic.List<UnityEngine.Vector3>();
    [System.NonSerialized]
    public static System.Collections.Generic.List<float>            zivas = new System.Collections.Generic.List<float>();
    /// <summary>
    /// Direction code picked by kabo from hren; Update moves the object only for the values 1 to 4.
    /// </summary>
    public int                    anal;
    /// <summary>
    /// Frame counter for the current step; at 0 Update does nothing, and kabo sets it to 1 once a
    /// direction has been picked.
    /// </summary>
    public int                    kuda;
    /// <summary>
    /// Index drawn at random, used to read all four parallel lists at the same position.
    /// </summary>
    public int                    randa;
    [System.NonSerialized]
    public static System.Collections.Generic.List<UnityEngine.Vector3>            nasas = new System.Collections.Generic.List<UnityEngine.Vector3>();
    /// <summary>
    /// Value of zivas at the picked index; the step ends once the moving coordinate is one unit
    /// past it.
    /// </summary>
    public float ziva;
    public int mizda;
    public int lavi;
    /// <summary>
    /// Number of free neighbours found by kabo, from 0 to 4.
    /// </summary>
    public int koko;
	/// <summary>
	/// Block created by the latest kubi call, or null when TypeBox matched no branch.
	/// </summary>
	public UnityEngine.GameObject clonelo;
    /// <summary>
    /// Takes the position at start as the first cell and picks the first step. Neighbour lookups
    /// add whole units to this position, so it has to line up with the positions stored in
    /// add.playerInventory.
    /// </summary>
    public virtual void  Start (){
    // Idle until kabo sets up a step.
    kuda = 0;
    mizda = 0;
    lavi = 0;
    pasa = transform.position;
    UnityEngine.MonoBehaviour.print(pasa.x + "!!!!!!!!!!");
    kabo();
}
/// <summary>
/// Clones a scene template chosen by add.TypeBox into cell pasa and records it. The position goes
/// into add.playerInventory and the type into add.types at the same index; this is how kabo later
/// sees the cell as taken and how liftik reads a neighbour's type. Each template is looked up by
/// name with GameObject.Find, which only finds active objects, so the template must be present and
/// active in the scene.
/// </summary>
public virtual void  kubi (){
    int            aaa;
    // The chain below maps each handled TypeBox value to a template name; a value it does not list
    // leaves clonelo null.
    aaa = ((add)BB.GetComponent(typeof(add))).TypeBox;
    // Reset first, so that an unmatched value leaves null and the method returns before recording
    // anything.
    clonelo = null;
    if (aaa == 1)
    {
        // Each branch tests one TypeBox value and clones the object found under that name; the
        // clone takes the template's own position until pasa is applied below.
        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube"));
    }
    else
    {
        if (aaa == 2)
        {
            clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube1"));
        }
        else
        {
            if (aaa == 3)
            {
                clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube2"));
            }
            else
            {
                if (aaa == 4)
                {
                    clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Sphere"));
                }
                else
                {
                    if (aaa == 5)
                    {
                        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("kva"));
                    }
                    else
                    {
                        if (aaa == 6)
                        {
                            clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube3"));
                        }
                        else
                        {
                            if (aaa == 7)
                            {
                                clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube4"));
                            }
                            else
                            {
                                if (aaa == 8)
                                {
                                    clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube5"));
                                }
                                else
                                {
                                    if (aaa == 9)
                                    {
                                        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube6"));
                                    }
                                    else
                                    {
                                        if (aaa == 10)
                                        {
                                            clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube7"));
                                        }
                                        else
                                        {
                                            if (aaa == 12)
                                            {
                                                clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube8"));
                                            }
                                            else
                                            {
                                                if (aaa == 13)
                                                {
                                                    clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube9"));
                                                }
                                                else
                                                {
                                                    if (aaa == 14)
                                                    {
                                                        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Cube10"));
                                                    }
                                                    else
                                                    {
                                                        if (aaa == 15)
                                                        {
                                                            clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("travaza"));
                                                        }
                                                        else
                                                        {
                                                            if (aaa == 16)
                                                            {
                                                                clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("grz"));
                                                            }
                                                            else
                                                            {
                                                                if (aaa == 17)
                                                                {
                                                                    // Value 17 clones whatever object is named by
                                                                    // prewcub on the add component, so that name picks
                                                                    // the template at run time.
                                                                    clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find(((add)BB.GetComponent(typeof(add))).prewcub));
                                                                }
                                                                else
                                                                {
                                                                    if (aaa == 18)
                                                                    {
                                                                        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-18"));
                                                                    }
                                                                    else
                                                                    {
                                                                        if (aaa == 19)
                                                                        {
                                                                            clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-19"));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (aaa == 20)
                                                                            {
                                                                                clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-20"));
                                                                            }
                                                                            else
                                                                            {
                                                                                if (aaa == 21)
                                                                                {
                                                                                    clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-21"));
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (aaa == 22)
                                                                                    {
                                                                                        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-22"));
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (aaa == 23)
                                                                                        {
                                                                                            clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-23"));
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (aaa == 24)
                                                                                            {
                                                                                                clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-24"));
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (aaa == 25)
                                                                                                {
                                                                                                    clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-25"));
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (aaa == 26)
                                                                                                    {
                                                                                                        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-26"));
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (aaa == 27)
                                                                                                        {
                                                                                                            clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-27"));
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (aaa == 28)
                                                                                                            {
                                                                                                                clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-28"));
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if (aaa == 29)
                                                                                                                {
                                                                                                                    clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-29"));
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (aaa == 30)
                                                                                                                    {
                                                                                                                        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-30"));
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if (aaa == 31)
                                                                                                                        {
                                                                                                                            clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-31"));
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if (aaa == 32)
                                                                                                                            {
                                                                                                                                clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-32"));
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                if (aaa == 33)
                                                                                                                                {
                                                                                                                                    clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-34"));
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    if (aaa == 35)
                                                                                                                                    {
                                                                                                                                        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-35"));
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        if (aaa == 36)
                                                                                                                                        {
                                                                                                                                            clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-36"));
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            if (aaa == 37)
                                                                                                                                            {
                                                                                                                                                clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-37"));
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                            {
                                                                                                                                                if (aaa == 38)
                                                                                                                                                {
                                                                                                                                                    clonelo = UnityEngine.Object.Instantiate(
                                                                                                                                                        UnityEngine.GameObject.Find
                                                                                                                                                        (
                                                                                                                                                            "cbe-38"
                                                                                                                                                        )
                                                                                                                                                    );
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                    // A value matched by no branch, such as 11 or any
                                                                                                                                                    // value above 39, falls through with clonelo still
                                                                                                                                                    // null.
                                                                                                                                                    if (aaa == 39)
                                                                                                                                                    {
                                                                                                                                                        clonelo = UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("cbe-39"));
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
    }
    // Nothing is recorded when no template was cloned, so add.playerInventory and add.types keep
    // the same length.
    if (clonelo == null)
        return;
    // Places the block in the cell being left, or in the current cell when kabo found a dead end.
    clonelo.transform.position = pasa;
    // Marks the cell as taken; from now on every kabo call treats this position as blocked.
    add.playerInventory.Add(pasa);
    // Appended right after the position, so both static lists keep matching indexes.
    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
    ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
    clonelo.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
    // The tag must be defined in the project's tag list, or Unity throws when it is assigned.
    clonelo.tag = "clone";
}
/// <summary>
/// While kuda is above 0, advances the current step by 0.05 units per frame and turns the object to
/// face its direction of travel.
/// </summary>
public virtual void  Update (){
    if (kuda > 0)
    {
        // At or below y = -10 the object stops: it neither moves nor counts frames, so no more
        // blocks are placed.
        if (transform.position.y <= -10)
        {
        }
        else
        {
            // kuda counts the frames of the current step; it starts at 1 and passes 300 after 300
            // more frames.
            kuda = kuda + 1;
            // A step that has not finished in that time is dropped, and kabo picks a new direction
            // from pasa, which still holds the cell the step started from. The object is not moved
            // back, so the next step moves from its current position while its targets come from
            // pasa.
            if (kuda > 300)
            {
                kuda = 0;
                kabo();
            }
            // Direction 1, +x: an Euler angle of 90 around y points the object's forward axis
            // along +x.
            if (anal == 1)
            {
                UnityEngine.Vector3 position = transform.position;
                position.x=((transform.position.x+0.05f));
                transform.position = position;
                transform.rotation = UnityEngine.Quaternion.Euler(0, 90, 0);
                // Keeps moving until x reaches ziva + 1; from x = 3, for example, about 20 frames
                // of 0.05 bring it to 4.
                if (transform.position.x < ziva + 1f)
                {
                }
                else
                {
                    // On arrival the position snaps to nasa, which drops any float drift. kubi
                    // still sees the old pasa, so the block goes into the cell just left; only
                    // after that does pasa move on.
                    transform.position = nasa;
                    kubi();
                    pasa = nasa;
                    kuda = 0;
                    // kuda is cleared first, so kabo can set it to 1 for the next step or leave it
                    // at 0 at a dead end.
                    kabo();
                }
            }
            // Direction 2, -z, facing 180 degrees; ends once z falls to ziva - 1. Here kubi runs
            // before the snap, which gives the same result because kubi reads pasa, not the
            // transform.
            if (anal == 2)
            {
                UnityEngine.Vector3 position = transform.position;
                position.z=((transform.position.z-0.05f));
                transform.position = position;
                transform.rotation = UnityEngine.Quaternion.Euler(0, 180, 0);
                if (transform.position.z > ziva - 1f)
                {
                }
                else
                {
                    kubi();
                    transform.position = nasa;
                    pasa = nasa;
                    kuda = 0;
                    kabo();
                }
            }
            // Direction 3, -x, facing -90 degrees; ends once x falls to ziva - 1.
            if (anal == 3)
            {
                UnityEngine.Vector3 position = transform.position;
                position.x=((transform.position.x-0.05f));
                transform.position = position;
                transform.rotation = UnityEngine.Quaternion.Euler(0, -90, 0);
                if (transform.position.x > ziva - 1f)
                {
                }
                else
                {
                    kubi();
                    transform.position = nasa;
                    pasa = nasa;
                    kuda = 0;
                    kabo();
                }
            }
            // Direction 4, +z, facing 0 degrees; ends once z reaches ziva + 1.
            if (anal == 4)
            {
                UnityEngine.Vector3 position = transform.position;
                position.z=((transform.position.z+0.05f));
                transform.position = position;
                transform.rotation = UnityEngine.Quaternion.Euler(0, 0, 0);
                if (transform.position.z < ziva + 1f)
                {
                }
                else
                {
                    kubi();
                    transform.position = nasa;
                    pasa = nasa;
                    kuda = 0;
                    kabo();
                }
            }
        }
    }
}
/// <summary>
/// Picks the next step from pasa. Each of the four side cells is looked up in add.playerInventory,
/// and a cell counts as free when IndexOf returns -1. For each free cell, the direction code, start
/// cell, axis coordinate and target cell are appended at the same index of the four static lists.
/// </summary>
public virtual void  kabo (){
    int            e;
    int            f;
    int            g;
    int            h;
    // The static lists may still hold entries from another instance's last call, so they are
    // emptied before use.
    hren.Clear();
    pasas.Clear();
    zivas.Clear();
    nasas.Clear();
    mizda = 0;
    lavi = 0;
    // Checks the +x neighbour; for pasa (3, 0, 5) the lookup is (4, 0, 5), and that cell counts as
    // free only when no stored position equals it.
    e = add.playerInventory.IndexOf(new UnityEngine.Vector3(pasa.x + 1, pasa.y, pasa.z));
    if (e < 0)
    {
        hren.Add(1);
        pasas.Add(pasa);
        zivas.Add(pasa.x);
        nasas.Add(new UnityEngine.Vector3(pasa.x + 1, pasa.y, pasa.z));
    }
    // The -z neighbour, code 2, which moves along z and so stores pasa.z.
    f = add.playerInventory.IndexOf(new UnityEngine.Vector3(pasa.x, pasa.y, pasa.z - 1));
    if (f < 0)
    {
        hren.Add(2);
        pasas.Add(pasa);
        zivas.Add(pasa.z);
        nasas.Add(new UnityEngine.Vector3(pasa.x, pasa.y, pasa.z - 1));
    }
    // The -x neighbour, code 3.
    g = add.playerInventory.IndexOf(new UnityEngine.Vector3(pasa.x - 1, pasa.y, pasa.z));
    if (g < 0)
    {
        hren.Add(3);
        pasas.Add(pasa);
        zivas.Add(pasa.x);
        nasas.Add(new UnityEngine.Vector3(pasa.x - 1, pasa.y, pasa.z));
    }
    // The +z neighbour, code 4.
    h = add.playerInventory.IndexOf(new UnityEngine.Vector3(pasa.x, pasa.y, pasa.z + 1));
    if (h < 0)
    {
        hren.Add(4);
        pasas.Add(pasa);
        zivas.Add(pasa.z);
        nasas.Add(new UnityEngine.Vector3(pasa.x, pasa.y, pasa.z + 1));
    }
    koko = 0;
    // koko ends up equal to the number of entries in hren.
    foreach (int direction in hren)
    {
        koko = koko + 1;
    }
    if (koko > 0)
    {
        // Random.Range with int arguments excludes the upper bound, so randa runs from 0 to koko -
        // 1; with two free neighbours it is 0 or 1, and all four lists are read at that same
        // index.
        randa = UnityEngine.Random.Range(0, koko);
        anal = hren[randa];
        pasa = pasas[randa];
        nasa = nasas[randa];
        ziva = zivas[randa];
    }
    else
    {
        // Dead end: all four neighbours are taken, so a block is cloned into the current cell and
        // the object is destroyed. kuda is not set to 1 here, so Update takes no further step
        // before the object is removed.
        kubi();
        UnityEngine.Object.Destroy(gameObject);
    }
    if (koko > 0)
    {
        // Starts the step, because Update only advances while kuda is above 0.
        kuda = 1;
    }
    if (mizda > 0)
    {
        kuda = 0;
    }
}
}
