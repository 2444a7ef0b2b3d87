/*
 * Spawns a copy of a scene template at this object's position when the pointer is over it and E is
 * pressed, but only if that position is not already recorded. OnMouseOver and OnMouseExit keep
 * onme in step with the pointer, and Update acts only while onme is 1. The template is chosen by
 * the TypeBox value of the add component on BB. Each spawn appends its position to the shared
 * add.playerInventory and its type to add.types, which delett later removes from at matching
 * indexes. After each attempt that passes the position check, BB's schet counter goes up and this
 * object jumps to BB's position.
 */
using UnityEngine;
[System.Serializable]
public class cuTwo : MonoBehaviour
{
    /// <summary>
    /// Object holding the add component that supplies TypeBox and the schet counter. This object is
    /// also sent to its position after each attempt, so it must be assigned before E is pressed.
    /// </summary>
    public GameObject BB;
    /// <summary>
    /// 1 while the pointer is over this object's collider and 0 otherwise; Update only acts on E
    /// while it is 1.
    /// </summary>
    public int onme = 0;
    /// <summary>
    /// Offsets added to this object's position when placing a spawn and recording it. Update resets
    /// all three to 0 before using them, so values set in the Inspector never take effect there.
    /// </summary>
    public float adax = 0;
    public float aday = 0;
    public float adaz = 0;
    public virtual void Start()
    {
    }

    /// <summary>
    /// Polls every frame. GetKeyDown is true only on the frame E goes down, so one press gives at
    /// most one spawn.
    /// </summary>
    public virtual void Update()
    {
        if (onme == 1 && Input.GetKeyDown(KeyCode.E))
        {
            // Searches the shared position list for this object's exact current position. IndexOf
            // compares with Vector3.Equals, which matches components exactly, so a position off by
            // a tiny float error counts as absent.
            int index = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z));
            // A negative index means the spot is free. If the position is already recorded,
            // nothing is spawned, the counter is untouched and this object stays where it is.
            if (index < 0)
            {
                // The offsets are zeroed here, so the spawn lands exactly on this object's
                // position. The recorded entry then equals the position that was just found
                // absent, and a second press at the same spot finds it and does nothing.
                adax = 0;
                aday = 0;
                adaz = 0;
                // TypeBox is read once to pick the branch. Each branch reads it again when
                // recording the type, so both reads give the same value within this frame.
                int boxType = ((add)BB.GetComponent(typeof(add))).TypeBox;
                // Branches map TypeBox 1–10 and 12–14 to a named template object in the scene; the
                // mapping is written out in each block.
                if (boxType == 1)
                {
                    GameObject spawned = null;
                    // GameObject.Find only returns active objects, so the template named Cube must
                    // be active in the scene; if it is not found, Instantiate gets null and
                    // throws.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube"));
                    // transform.position returns a struct copy, so each axis is changed on a local
                    // copy and written back. For example, with this object at (3, 1, -2), the
                    // clone ends at (3, 1, -2) after the z, x and y steps.
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    // Appends the spawn's position. playerInventory and types are parallel lists:
                    // entry i in one belongs to entry i in the other. delett relies on that when
                    // it removes both at one index.
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    // Records the type in step with the position added just above, keeping both
                    // lists the same length.
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    // The name uses schet before it is incremented below. For example, if schet is
                    // 5, this clone is named clone5 and the next spawn gets clone6.
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    // hidescript finds spawned objects by this tag, to show or hide them by
                    // distance from the player.
                    spawned.tag = "clone";
                }
                else if (boxType == 2)
                {
                    GameObject spawned = null;
                    // TypeBox 2: same steps as the type-1 block, copying the active object named
                    // Cube1.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube1"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 3)
                {
                    GameObject spawned = null;
                    // TypeBox 3: same steps, copying the object named Cube2.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube2"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 4)
                {
                    GameObject spawned = null;
                    // TypeBox 4: same steps, copying the object named Sphere.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Sphere"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 5)
                {
                    GameObject spawned = null;
                    // TypeBox 5: same steps, copying the object named kva.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("kva"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 6)
                {
                    GameObject spawned = null;
                    // TypeBox 6: same steps, copying the object named Cube3.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube3"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 7)
                {
                    GameObject spawned = null;
                    // TypeBox 7: same steps, copying the object named Cube4.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube4"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 8)
                {
                    GameObject spawned = null;
                    // TypeBox 8: same steps, copying the object named Cube5.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube5"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 9)
                {
                    GameObject spawned = null;
                    // TypeBox 9: same steps, copying the object named Cube6.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube6"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 10)
                {
                    GameObject spawned = null;
                    // TypeBox 10: same steps, copying the object named Cube7.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube7"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 12)
                {
                    GameObject spawned = null;
                    // TypeBox 12: same steps, copying the object named Cube8. A TypeBox of 11, or
                    // any value outside 1–10 and 12–14, matches no branch: nothing is spawned or
                    // recorded, but the counter increment and the move below still run.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube8"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 13)
                {
                    GameObject spawned = null;
                    // TypeBox 13: same steps, copying the object named Cube9.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube9"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                else if (boxType == 14)
                {
                    GameObject spawned = null;
                    // TypeBox 14: same steps, copying the object named Cube10.
                    spawned = GameObject.Instantiate<GameObject>(GameObject.Find("Cube10"));
                    float newZ = gameObject.transform.position.z + adaz;
                    Vector3 posZ = spawned.transform.position;
                    posZ.z = newZ;
                    spawned.transform.position = posZ;
                    float newX = gameObject.transform.position.x + adax;
                    Vector3 posX = spawned.transform.position;
                    posX.x = newX;
                    spawned.transform.position = posX;
                    float newY = gameObject.transform.position.y + aday;
                    Vector3 posY = spawned.transform.position;
                    posY.y = newY;
                    spawned.transform.position = posY;
                    add.playerInventory.Add(new Vector3(gameObject.transform.position.x + adax, gameObject.transform.position.y + aday, gameObject.transform.position.z + adaz));
                    add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                    spawned.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    spawned.tag = "clone";
                }
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                // Runs after the branch, so the spawn was already placed at the old position. The
                // next E press tests wherever BB now is.
                gameObject.transform.position = BB.transform.position;
            }
        }
    }

    /// <summary>
    /// Unity calls this every frame while the pointer is over this object's collider; without a
    /// collider, onme never becomes 1.
    /// </summary>
    public virtual void OnMouseOver()
    {
        onme = 1;
    }

    /// <summary>
    /// Clears the flag once the pointer leaves, so E does nothing afterwards.
    /// </summary>
    public virtual void OnMouseExit()
    {
        onme = 0;
    }

    public virtual void Main()
    {
    }
}
