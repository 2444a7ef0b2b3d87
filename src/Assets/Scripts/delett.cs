/*
 * Deletes the object currently selected in BB's add component and drops its entries from the
 * shared position and type lists. zae does this only when add.noo is 0 and an object is selected.
 * Before deleting, it moves the Explode object to just below the target, and afterwards it parks
 * six assigned helper objects far away.
 */
using UnityEngine;
[System.Serializable]
public class delett : MonoBehaviour
{
    public GameObject kubi;
    public GameObject BB;
    public GameObject seeamuobj;
    public GameObject Upper;
    public GameObject One;
    public GameObject Two;
    public GameObject Three;
    public GameObject Four;
    public GameObject Ao;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void zae()
    {
        if (((add)BB.GetComponent(typeof(add))).noo == 0)
        {
            // The selection is copied from add on every call, so this field never keeps a stale
            // target from an earlier call.
            seeamuobj = ((add)BB.GetComponent(typeof(add))).seeamuobj;
            if (seeamuobj != null)
            {
                ((add)BB.GetComponent(typeof(add))).Explode.transform.position = seeamuobj.transform.position;
                // Explode is first moved onto the target, then lowered one unit on y. For example,
                // a target at (4, 2, 7) puts Explode at (4, 1, 7).
                Vector3 explodePosition = ((add)BB.GetComponent(typeof(add))).Explode.transform.position;
                float explodeY = seeamuobj.transform.position.y - 1;
                explodePosition.y = explodeY;
                ((add)BB.GetComponent(typeof(add))).Explode.transform.position = explodePosition;
                // Only objects whose exact position is recorded are deleted; an unrecorded
                // selection leaves the lists and the scene untouched.
                int index = add.playerInventory.IndexOf(new Vector3(seeamuobj.transform.position.x, seeamuobj.transform.position.y, seeamuobj.transform.position.z));
                if (index > -1)
                {
                    index = add.playerInventory.IndexOf(new Vector3(seeamuobj.transform.position.x, seeamuobj.transform.position.y, seeamuobj.transform.position.z));
                    // Removes the entry and its type at the same index, keeping the parallel lists
                    // aligned.
                    add.playerInventory.RemoveAt(index);
                    add.types.RemoveAt(index);
                    // Destroy takes effect at the end of the frame, so the tag and transform read
                    // just below are still available.
                    Destroy(seeamuobj);
                    if (seeamuobj.tag == "dor")
                    {
                        // A dor-tagged object also gives up the entry one unit above it, so a
                        // target at (4, 2, 7) also removes (4, 3, 7) and its type.
                        index = add.playerInventory.IndexOf(new Vector3(seeamuobj.transform.position.x, seeamuobj.transform.position.y + 1, seeamuobj.transform.position.z));
                        add.playerInventory.RemoveAt(index);
                        add.types.RemoveAt(index);
                    }
                    // All six helper objects are parked at (-1000, -1000, -1000) after each
                    // deletion.
                    One.transform.position = new Vector3(-1000, -1000, -1000);
                    Two.transform.position = new Vector3(-1000, -1000, -1000);
                    Three.transform.position = new Vector3(-1000, -1000, -1000);
                    Four.transform.position = new Vector3(-1000, -1000, -1000);
                    Upper.transform.position = new Vector3(-1000, -1000, -1000);
                    Ao.transform.position = new Vector3(-1000, -1000, -1000);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
