/*
 * Turns a mouse click on a grid marker into placed blocks. OnMouseUp reads the selected kind code
 * (TypeBox) from the add component on BB, copies a named scene object onto this marker's cell, and
 * records that cell in the shared add.playerInventory list, paired with a code in add.types. The
 * kind code picks either oneze, a plain copier that can also mirror the piece around (adax, adaz),
 * or a builder that chooses a variant from this object's name or from its neighbours, or that
 * grows a multi-block shape around the new piece. OnMouseUp acts only on a marker whose own cell
 * is not yet listed, and each generated extra piece checks its cell by exact Vector3 equality
 * before filling it. After a successful placement tranzit holds the newest object, and OnMouseUp
 * uses it to widen five boundary objects, raise add.schet and move the markers onto free neighbour
 * cells.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
/// <summary>
/// Unity sends OnMouseOver, OnMouseExit and OnMouseUp only to objects with a collider. Every public
/// object reference used below (BB, the boundary objects and the markers) is read with no null
/// check, so each must be assigned before the first click.
/// </summary>
[System.Serializable]
public class cuOne : MonoBehaviour
{
    /// <summary>
    /// The newest object placed. OnMouseUp clears it before dispatch, and a non-null value
    /// afterwards is the sign that a builder placed something. rotazey turns it, and skala and siku
    /// take their anchor cell from its position.
    /// </summary>
    public GameObject tranzit;
    /// <summary>
    /// rgths, lfts, frwrds, bcks and upss are pushed outside the box around all recorded cells
    /// after each placement: 40 units beyond it in x and z, and 100 above it in y.
    /// </summary>
    public GameObject rgths;
    public GameObject lfts;
    public GameObject frwrds;
    public GameObject bcks;
    public GameObject upss;
    /// <summary>
    /// Upper and One to Four are markers that OnMouseUp moves onto free cells around the new piece:
    /// below it, and at +x, -z, -x and +z. A marker whose target cell is listed stays parked at
    /// BB's position.
    /// </summary>
    public GameObject Upper;
    public GameObject One;
    public GameObject Two;
    public GameObject Three;
    public GameObject Four;
    public int trr;
    public int once;
    public GameObject Fo;
    /// <summary>
    /// Moved to the cell above the new piece when that cell is free, otherwise to BB's position.
    /// </summary>
    public GameObject Ao;
    /// <summary>
    /// Carries the add component whose TypeBox, schet, kaj, noo and other members drive each
    /// placement. Its own position is the parking spot for markers that have no free cell.
    /// </summary>
    public GameObject BB;
    public GameObject APA;
    public GameObject cheo;
    /// <summary>
    /// Set to 1 by OnMouseOver and to 0 by OnMouseExit. OnMouseUp does nothing unless it is 1.
    /// </summary>
    public int onme;
    /// <summary>
    /// Mirror centre for oneze. OnMouseUp fills adax and adaz from the add component's fsdvx and
    /// fsdvz, and sets aday to 0; oneze adds aday to the y of each mirrored copy.
    /// </summary>
    public float adax;
    public float aday;
    public float adaz;
    public GameObject chelo;
    /// <summary>
    /// Walk state for siku's rings. planca is the step along the current edge, plava counts steps
    /// until that edge ends, and vctr (1 to 4) selects the edge.
    /// </summary>
    public int planca = 1;
    public int plava = 1;
    public int vctr;
    public int phix = 1;
    /// <summary>
    /// kisx and kisy hold the x and z of the cell siku is about to fill.
    /// </summary>
    public int kisx = 1;
    public int kisy = 1;
    public int kisz = 1;
    public int kapa;
    /// <summary>
    /// Name of the scene object horizontemo copies: bz itself, or bz with a 1, 2 or 3 suffix.
    /// </summary>
    public string manda;
    public Vector3 viktor;
    /// <summary>
    /// horizontemo's neighbour code: 0 for none, 1 for -x, 2 for +x, 3 for -z, 4 for +z.
    /// </summary>
    public int zads;
    /// <summary>
    /// The copy just made by a builder. oneze reuses this field for its mirrored copies, so after
    /// oneze it may point at a mirror while tranzit still holds the first copy.
    /// </summary>
    public GameObject clone1;
    /// <summary>
    /// Extra pieces made by derevo and skala.
    /// </summary>
    public GameObject clonez1;
    /// <summary>
    /// Name passed to GameObject.Find to get the object to copy. OnMouseUp or the builder sets it
    /// before each placement.
    /// </summary>
    public string bz = "Cube";
    /// <summary>
    /// Integer anchor for the generators: xd holds x, yd holds z and zd holds y of the base piece.
    /// The generators then step them from there.
    /// </summary>
    public int xd = 1;
    /// <summary>
    /// Result of the latest IndexOf test. A negative value means the cell is not listed and may be
    /// filled.
    /// </summary>
    public int ik = -1;
    public int yd = 1;
    /// <summary>
    /// Counter that every generator reuses with its own meaning: column height and leaf steps in
    /// derevo, pass count in vda and vdaz, arm steps in skala, ring radius in siku.
    /// </summary>
    public int mus = 1;
    /// <summary>
    /// io and zo are the offset and height used by derevo's leaves and skala's arms.
    /// </summary>
    public int io = 1;
    public int zo = 1;
    /// <summary>
    /// sica and tica are random sizes drawn by the generators. tica also caps io in derevo and
    /// skala.
    /// </summary>
    public int sica;
    public int tica;
    public int zd;
    /// <summary>
    /// Name of the piece chosen at random in vda, vdaz and skala. clu holds its matching type code.
    /// </summary>
    public string psi = string.Empty;
    /// <summary>
    /// 0, 1 or 2, because the upper bound of Random.Range is exclusive for ints. It selects cbe-57
    /// (57), cbe-53 (53) or cbe-54 (54).
    /// </summary>
    public int randl;
    public int clu = 57;
    /// <summary>
    /// chmo, xchmo, napar, stepa, knsrv and toz are the pass and layer counters of vda and vdaz.
    /// </summary>
    public int chmo;
    public int xchmo;
    public int napar;
    public int stepa;
    public int knsrv;
    public int toz;
    /// <summary>
    /// Pieces made by vda and vdaz.
    /// </summary>
    public GameObject clone70;
    /// <summary>
    /// Stores an object tagged "zadi" in chelo and draws a first randl in 0 to 2. vda, vdaz and
    /// skala draw randl again before each use.
    /// </summary>
    public virtual void Start()
    {
        chelo = GameObject.FindGameObjectWithTag("zadi");
        randl = UnityEngine.Random.Range(0, 3);
    }
    /// <summary>
    /// Turns tranzit to a random yaw of 1 to 239 degrees with a fixed -90 pitch. OnMouseUp calls it
    /// right after oneze, so only the first copy turns, not its mirrors. kapa gets 1 to 3 and is
    /// only logged.
    /// </summary>
    public virtual void rotazey()
    {
        kapa = UnityEngine.Random.Range(1, 4);
        tranzit.transform.rotation = Quaternion.Euler(-90f, UnityEngine.Random.Range(1, 240), 0f);
        MonoBehaviour.print("rnd-" + kapa);
    }
    /// <summary>
    /// Places a piece from one of five families: krovatko, divanna, shkafe, kreslo or stulka. Each
    /// family has a base and three suffixed variants, with TypeBox codes from base to base + 3. The
    /// variant comes from which neighbouring cell in x or z is already listed. For every family
    /// except krovatko, the four cu- names then override that choice.
    /// </summary>
    public virtual void horizontemo()
    {
        manda = bz;
        zads = 0;
        // Each later test overwrites zads, so the last occupied neighbour in the order -x, +x, -z,
        // +z wins. With both -x and -z taken, zads ends as 3.
        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x - 1f, gameObject.transform.position.y, gameObject.transform.position.z)) >= 0)
            zads = 1;
        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x + 1f, gameObject.transform.position.y, gameObject.transform.position.z)) >= 0)
            zads = 2;
        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - 1f)) >= 0)
            zads = 3;
        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + 1f)) >= 0)
            zads = 4;
        // For krovatko the neighbour code alone picks the variant: 1 gives krovatko2/92, 2 gives
        // krovatko1/91, 3 gives krovatko3/93, and 4 or no neighbour gives the base krovatko/90.
        if (bz == "krovatko")
            if (zads > 0)
            {
                if (zads == 1)
                {
                    manda = "krovatko2";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 92;
                }

                if (zads == 2)
                {
                    manda = "krovatko1";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 91;
                }

                if (zads == 3)
                {
                    manda = "krovatko3";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 93;
                }

                if (zads == 4)
                {
                    manda = "krovatko";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 90;
                }
            }
            else
            {
                manda = "krovatko";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 90;
            }

        // divanna uses the same neighbour mapping with codes 100 to 103. The name checks below run
        // afterwards, so for the four cu- objects they decide the final variant.
        if (bz == "divanna")
        {
            if (zads > 0)
            {
                if (zads == 1)
                {
                    manda = "divanna2";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 102;
                }

                if (zads == 2)
                {
                    manda = "divanna1";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 101;
                }

                if (zads == 3)
                {
                    manda = "divanna3";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 103;
                }

                if (zads == 4)
                {
                    manda = "divanna";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 100;
                }
            }
            else
            {
                manda = "divanna";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 100;
            }

            // The name override gives cu-four variant 3, cu-two the base, cu-One variant 2 and
            // cu-three variant 1, whatever zads was.
            if (name == "cu-four")
            {
                manda = "divanna3";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 103;
            }

            if (name == "cu-two")
            {
                manda = "divanna";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 100;
            }

            if (name == "cu-One")
            {
                manda = "divanna2";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 102;
            }

            if (name == "cu-three")
            {
                manda = "divanna1";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 101;
            }
        }

        // shkafe follows the divanna pattern with codes 110 to 113, including the name override.
        if (bz == "shkafe")
        {
            if (zads > 0)
            {
                if (zads == 1)
                {
                    manda = "shkafe2";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 112;
                }

                if (zads == 2)
                {
                    manda = "shkafe1";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 111;
                }

                if (zads == 3)
                {
                    manda = "shkafe3";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 113;
                }

                if (zads == 4)
                {
                    manda = "shkafe";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 110;
                }
            }
            else
            {
                manda = "shkafe";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 110;
            }

            if (name == "cu-four")
            {
                manda = "shkafe3";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 113;
            }

            if (name == "cu-two")
            {
                manda = "shkafe";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 110;
            }

            if (name == "cu-One")
            {
                manda = "shkafe2";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 112;
            }

            if (name == "cu-three")
            {
                manda = "shkafe1";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 111;
            }
        }

        // kreslo follows the divanna pattern with codes 120 to 123.
        if (bz == "kreslo")
        {
            if (zads > 0)
            {
                if (zads == 1)
                {
                    manda = "kreslo2";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 122;
                }

                if (zads == 2)
                {
                    manda = "kreslo1";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 121;
                }

                if (zads == 3)
                {
                    manda = "kreslo3";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 123;
                }

                if (zads == 4)
                {
                    manda = "kreslo";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 120;
                }
            }
            else
            {
                manda = "kreslo";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 120;
            }

            if (name == "cu-four")
            {
                manda = "kreslo3";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 123;
            }

            if (name == "cu-two")
            {
                manda = "kreslo";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 120;
            }

            if (name == "cu-One")
            {
                manda = "kreslo2";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 122;
            }

            if (name == "cu-three")
            {
                manda = "kreslo1";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 121;
            }
        }

        // stulka follows the divanna pattern with codes 130 to 133.
        if (bz == "stulka")
        {
            if (zads > 0)
            {
                if (zads == 1)
                {
                    manda = "stulka2";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 132;
                }

                if (zads == 2)
                {
                    manda = "stulka1";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 131;
                }

                if (zads == 3)
                {
                    manda = "stulka3";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 133;
                }

                if (zads == 4)
                {
                    manda = "stulka";
                    ((add)BB.GetComponent(typeof(add))).TypeBox = 130;
                }
            }
            else
            {
                manda = "stulka";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 130;
            }

            if (name == "cu-four")
            {
                manda = "stulka3";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 133;
            }

            if (name == "cu-two")
            {
                manda = "stulka";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 130;
            }

            if (name == "cu-One")
            {
                manda = "stulka2";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 132;
            }

            if (name == "cu-three")
            {
                manda = "stulka1";
                ((add)BB.GetComponent(typeof(add))).TypeBox = 131;
            }
        }

        // No occupancy check here; OnMouseUp has already found this cell unlisted. TypeBox now
        // holds the variant code, so add.types records the variant next to the position.
        clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(manda));
        // transform.position returns a copy of the Vector3. Each with expression builds a modified
        // copy and assigns it back, one axis at a time.
        clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
        clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
        clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
        tranzit = clone1;
        add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                gameObject.transform.position.z));

        add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
        clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
        clone1.tag = "clone";
        // Resets TypeBox to the family's base code. OnMouseUp routes only 90, 100, 110, 120 and
        // 130 to this method and has no branch for the variant codes. If a variant code stayed
        // selected, the next click would place nothing.
        if (bz == "krovatko")
            ((add)BB.GetComponent(typeof(add))).TypeBox = 90;
        if (bz == "divanna")
            ((add)BB.GetComponent(typeof(add))).TypeBox = 100;
        if (bz == "shkafe")
            ((add)BB.GetComponent(typeof(add))).TypeBox = 110;
        if (bz == "kreslo")
            ((add)BB.GetComponent(typeof(add))).TypeBox = 120;
        if (bz == "stulka")
            ((add)BB.GetComponent(typeof(add))).TypeBox = 130;
    }

    /// <summary>
    /// Places a two-cell piece. This cell gets the copy and the current TypeBox. The cell above
    /// gets no object, but is recorded with code 9999, so every later IndexOf test finds it
    /// occupied. If the cell above is already listed, nothing is placed and tranzit stays null.
    /// </summary>
    public virtual void dor()
    {
        // The name picks the variant: cu-One and cu-three get cbe-76 (76), cu-four and cu-two get
        // cbe-76 (1) (760). Any other name keeps the bz and TypeBox the caller left.
        if (name == "cu-One" || name == "cu-three")
        {
            bz = "cbe-76";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 76;
        }

        if (name == "cu-four" || name == "cu-two")
        {
            bz = "cbe-76 (1)";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 760;
        }

        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x,
                    gameObject.transform.position.y + 1f, gameObject.transform.position.z)) < 0)
        {
            clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
            clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
            clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
            clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
            tranzit = clone1;
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z));

            add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x,
                    gameObject.transform.position.y + 1f, gameObject.transform.position.z));

            // 9999 pairs with the position above, so each entry in add.playerInventory still has
            // its own entry in add.types.
            add.types.Add(9999);
            clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
            // Tagged dor rather than clone. TypeBox returns to 76 only here, after a placement,
            // and OnMouseUp routes 76 back to this method.
            clone1.tag = "dor";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 76;
        }
    }

    /// <summary>
    /// Same two-cell pattern as dor. cu-One and cu-three get cbez-2 (137), cu-four and cu-two get
    /// cbez (761), and other names keep the caller's values. After a placement TypeBox returns to
    /// 137.
    /// </summary>
    public virtual void dora()
    {
        if (name == "cu-One" || name == "cu-three")
        {
            bz = "cbez-2";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 137;
        }

        if (name == "cu-four" || name == "cu-two")
        {
            bz = "cbez";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 761;
        }

        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x,
                    gameObject.transform.position.y + 1f, gameObject.transform.position.z)) < 0)
        {
            clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
            clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
            clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
            clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
            tranzit = clone1;
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z));

            add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x,
                    gameObject.transform.position.y + 1f, gameObject.transform.position.z));

            add.types.Add(9999);
            clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
            clone1.tag = "dor";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 137;
        }
    }

    /// <summary>
    /// Places cbe-28 (28), or cbe-27 (27) for cu-four and cu-two, when this cell is free. Unlike
    /// dor, it leaves the code of the placed variant in TypeBox. It also sets bz itself, so the
    /// name the caller chose does not matter.
    /// </summary>
    public virtual void zbor()
    {
        bz = "cbe-28";
        ((add)BB.GetComponent(typeof(add))).TypeBox = 28;
        if (name == "cu-One" || name == "cu-three")
        {
            bz = "cbe-28";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 28;
        }

        if (name == "cu-four" || name == "cu-two")
        {
            bz = "cbe-27";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 27;
        }

        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x,
                    gameObject.transform.position.y, gameObject.transform.position.z)) < 0)
        {
            clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
            clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
            clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
            clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
            tranzit = clone1;
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z));

            add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
            clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
            clone1.tag = "clone";
        }
    }

    /// <summary>
    /// Any of the four cu- names gets the elevator piece (87); any other name gets Cube2 (3). bz is
    /// always replaced, so the caller's name has no effect.
    /// </summary>
    public virtual void elevator()
    {
        var qsa = 0;
        if (name == "cu-One" || name == "cu-three" || name == "cu-four" || name == "cu-two")
            qsa = 1;
        if (qsa == 0)
        {
            bz = "Cube2";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 3;
        }
        else
        {
            bz = "elevator";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 87;
        }

        clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
        clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
        clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
        clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
        tranzit = clone1;
        add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                gameObject.transform.position.z));

        add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
        clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
        clone1.tag = "clone";
        ((add)BB.GetComponent(typeof(add))).TypeBox = 86;
    }

    /// <summary>
    /// bz is overwritten on the next line, so the stair name OnMouseUp sets before the call has no
    /// effect. The name of this object picks st_front (83), st_back (82), st_left (84) or st_right
    /// (85); any other name gets cbe-43 (43). After a placement TypeBox becomes 82, whatever
    /// variant was placed.
    /// </summary>
    public virtual void stairs()
    {
        bz = "cbe-43";
        ((add)BB.GetComponent(typeof(add))).TypeBox = 43;
        if (name == "cu-four")
        {
            bz = "st_front";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 83;
        }

        if (name == "cu-two")
        {
            bz = "st_back";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 82;
        }

        if (name == "cu-One")
        {
            bz = "st_left";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 84;
        }

        if (name == "cu-three")
        {
            bz = "st_right";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 85;
        }

        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z)) < 0)
        {
            clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
            clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
            clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
            clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
            tranzit = clone1;
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z));

            add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
            clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
            clone1.tag = "clone";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 82;
        }
    }

    /// <summary>
    /// Same pattern as stairs with the minus-suffixed names: st_front- (143), st_back- (142),
    /// st_left- (144) and st_right- (145). Any other name gets Cube6 (9). After a placement TypeBox
    /// becomes 142.
    /// </summary>
    public virtual void stairsa()
    {
        bz = "Cube6";
        ((add)BB.GetComponent(typeof(add))).TypeBox = 9;
        if (name == "cu-four")
        {
            bz = "st_front-";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 143;
        }

        if (name == "cu-two")
        {
            bz = "st_back-";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 142;
        }

        if (name == "cu-One")
        {
            bz = "st_left-";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 144;
        }

        if (name == "cu-three")
        {
            bz = "st_right-";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 145;
        }

        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z)) < 0)
        {
            clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
            clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
            clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
            clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
            tranzit = clone1;
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z));

            add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
            clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
            clone1.tag = "clone";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 142;
        }
    }

    /// <summary>
    /// cu-One and cu-three get cbe-25 (25), cu-four and cu-two get cbe-24 (24). For any other name
    /// bz is cbe-24 and TypeBox keeps the 24 or 25 that led here.
    /// </summary>
    public virtual void cne()
    {
        bz = "cbe-24";
        if (name == "cu-One" || name == "cu-three")
        {
            bz = "cbe-25";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 25;
        }

        if (name == "cu-four" || name == "cu-two")
        {
            bz = "cbe-24";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 24;
        }

        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x,
                    gameObject.transform.position.y, gameObject.transform.position.z)) < 0)
        {
            clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
            clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
            clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
            clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
            tranzit = clone1;
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z));

            add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
            clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
            clone1.tag = "clone";
        }
    }

    /// <summary>
    /// cu-One and cu-three get window2 (125), cu-four and cu-two get window1 (126). Other names get
    /// window2 with the caller's code.
    /// </summary>
    public virtual void cnef()
    {
        bz = "window2";
        if (name == "cu-One" || name == "cu-three")
        {
            bz = "window2";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 125;
        }

        if (name == "cu-four" || name == "cu-two")
        {
            bz = "window1";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 126;
        }

        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x,
                    gameObject.transform.position.y, gameObject.transform.position.z)) < 0)
        {
            clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
            clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
            clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
            clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
            tranzit = clone1;
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z));

            add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
            clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
            clone1.tag = "clone";
        }
    }

    /// <summary>
    /// cu-One and cu-three get tumba (152), cu-four and cu-two get tumba1 (153). Other names get
    /// tumba with the caller's code.
    /// </summary>
    public virtual void cnefa()
    {
        bz = "tumba";
        if (name == "cu-One" || name == "cu-three")
        {
            bz = "tumba";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 152;
        }

        if (name == "cu-four" || name == "cu-two")
        {
            bz = "tumba1";
            ((add)BB.GetComponent(typeof(add))).TypeBox = 153;
        }

        if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x,
                    gameObject.transform.position.y, gameObject.transform.position.z)) < 0)
        {
            clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
            clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
            clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
            clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
            tranzit = clone1;
            add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                    gameObject.transform.position.z));

            add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
            clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
            clone1.tag = "clone";
        }
    }

    /// <summary>
    /// Copies the object named bz onto this cell, records it, and writes the copy's truncated x and
    /// z into sdvx and sdvz on the add component. If kaj is above 0, mirrored copies follow around
    /// (adax, adaz). kaj 1 adds only the point reflection. kaj 2 or more also adds the two
    /// single-axis reflections, so one click can yield up to four pieces.
    /// </summary>
    public virtual void oneze()
    {
        MonoBehaviour.print(name);
        clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
        clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
        clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
        clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
        tranzit = clone1;
        add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                gameObject.transform.position.z));

        add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
        // Every copy made in one call shares this name, because schet is raised only later, in
        // OnMouseUp.
        clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
        clone1.tag = "clone";
        ((add)BB.GetComponent(typeof(add))).sdvx = (int)clone1.transform.position.x;
        ((add)BB.GetComponent(typeof(add))).sdvz = (int)clone1.transform.position.z;
        // No mirrors are made for codes 500 and up, which OnMouseUp pairs with a generator. adax +
        // -x + adax equals 2*adax - x: with adax 10 and x 13 the mirror lands at x 7. If x equals
        // adax and z equals adaz, the mirror cell is this very cell, already listed, so it is
        // skipped.
        if (((add)BB.GetComponent(typeof(add))).kaj > 0 && ((add)BB.GetComponent(typeof(add))).TypeBox < 500)
            if (add.playerInventory.IndexOf(new Vector3(adax + -gameObject.transform.position.x + adax,
                        gameObject.transform.position.y + aday,
                        adaz + -gameObject.transform.position.z + adaz)) < 0)
            {
                clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
                clone1.transform.position = clone1.transform.position with { z = adaz + -gameObject.transform.position.z + adaz };
                clone1.transform.position = clone1.transform.position with
                {
                    x = adax + -gameObject.transform.position.x + adax
                };

                clone1.transform.position =
                    clone1.transform.position with
                    {
                        y = gameObject.transform.position.y + aday
                    };

                add.playerInventory.Add(new Vector3(adax + -gameObject.transform.position.x + adax,
                    gameObject.transform.position.y + aday, adaz + -gameObject.transform.position.z + adaz));

                add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clone1.tag = "clone";
                MonoBehaviour.print(bz);
            }

        // With kaj 2 or more, two more copies go to (2*adax - x, y + aday, z) and (x, y + aday,
        // 2*adaz - z). The adaz + z - adaz and adax + x - adax terms leave that axis unchanged.
        // Each copy is made only if its cell is unlisted.
        if (((add)BB.GetComponent(typeof(add))).kaj > 1 && ((add)BB.GetComponent(typeof(add))).TypeBox < 500)
        {
            if (add.playerInventory.IndexOf(new Vector3(adax + -gameObject.transform.position.x + adax,
                        gameObject.transform.position.y + aday,
                        adaz + gameObject.transform.position.z - adaz)) < 0)
            {
                clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
                clone1.transform.position =
                    clone1.transform.position with { z = adaz + gameObject.transform.position.z - adaz };

                clone1.transform.position = clone1.transform.position with
                {
                    x = adax + -gameObject.transform.position.x + adax
                };

                clone1.transform.position =
                    clone1.transform.position with
                    {
                        y = gameObject.transform.position.y + aday
                    };

                add.playerInventory.Add(new Vector3(adax + -gameObject.transform.position.x + adax,
                    gameObject.transform.position.y + aday, adaz + gameObject.transform.position.z - adaz));

                add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clone1.tag = "clone";
            }

            if (add.playerInventory.IndexOf(new Vector3(adax + gameObject.transform.position.x - adax,
                        gameObject.transform.position.y + aday,
                        adaz + -gameObject.transform.position.z + adaz)) < 0)
            {
                clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
                clone1.transform.position =
                    clone1.transform.position with { z = adaz + -gameObject.transform.position.z + adaz };

                clone1.transform.position = clone1.transform.position with
                {
                    x = adax + gameObject.transform.position.x - adax
                };

                clone1.transform.position =
                    clone1.transform.position with
                    {
                        y = gameObject.transform.position.y + aday
                    };

                add.playerInventory.Add(new Vector3(adax + gameObject.transform.position.x - adax,
                    gameObject.transform.position.y + aday, adaz + -gameObject.transform.position.z + adaz));

                add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
                clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clone1.tag = "clone";
            }
        }
    }

    /// <summary>
    /// Click entry point. It acts only when no UI element is selected, the add component's noo is
    /// 0, the pointer is over this marker, and this marker's cell is not yet in
    /// add.playerInventory.
    /// </summary>
    public virtual void OnMouseUp()
    {
        MonoBehaviour.print("upup");
        if (EventSystem.current.currentSelectedGameObject == null && ((add)BB.GetComponent(typeof(add))).noo == 0 &&
            onme == 1)
        {
            int index;
            index = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                gameObject.transform.position.z));

            // tranzit is cleared so the marker and boundary update below runs only if a builder
            // set it during this click.
            if (index < 0)
            {
                tranzit = null;
                adax = ((add)BB.GetComponent(typeof(add))).fsdvx;
                aday = 0f;
                adaz = ((add)BB.GetComponent(typeof(add))).fsdvz;
                // First dispatch, for codes 50 and up: each branch names a piece and calls a
                // builder. A code with no branch, such as 91 or 139, falls through and places
                // nothing here.
                var pop = ((add)BB.GetComponent(typeof(add))).TypeBox;
                if (pop == 50)
                {
                    bz = "cbe-50";
                    oneze();
                }
                else if (pop == 51)
                {
                    bz = "cbe-51";
                    oneze();
                }
                else if (pop == 52)
                {
                    bz = "cbe-52";
                    oneze();
                }
                else if (pop == 53)
                {
                    bz = "cbe-53";
                    oneze();
                }
                else if (pop == 54)
                {
                    bz = "cbe-54";
                    oneze();
                }
                else if (pop == 55)
                {
                    bz = "cbe-55";
                    oneze();
                }
                else if (pop == 56)
                {
                    bz = "cbe-56";
                    oneze();
                }
                else if (pop == 57)
                {
                    bz = "cbe-57";
                    oneze();
                }
                else if (pop == 58)
                {
                    bz = "cbe-58";
                    oneze();
                }
                else if (pop == 59)
                {
                    bz = "cbe-59";
                    oneze();
                }
                else if (pop == 500)
                {
                    // Codes 500 to 503 place an unmirrored copy through oneze, then grow a shape
                    // from it: a tree with derevo, rings with siku, plus-shaped layers with skala,
                    // or walls with vda.
                    bz = "Cube5";
                    oneze();
                    derevo();
                }
                else if (pop == 501)
                {
                    bz = "cbe-57";
                    oneze();
                    siku();
                }
                else if (pop == 502)
                {
                    bz = "cbe-57";
                    oneze();
                    skala();
                }
                else if (pop == 503)
                {
                    bz = "cbe-54";
                    oneze();
                    vda();
                }
                else if (pop == 60)
                {
                    bz = "cbe-60";
                    oneze();
                }
                else if (pop == 61)
                {
                    bz = "cbe-61";
                    oneze();
                }
                else if (pop == 62)
                {
                    bz = "cbe-62";
                    oneze();
                }
                else if (pop == 63)
                {
                    bz = "cbe-63";
                    oneze();
                }
                else if (pop == 64)
                {
                    bz = "cbe-64";
                    oneze();
                }
                else if (pop == 65)
                {
                    bz = "cbe-65";
                    oneze();
                }
                else if (pop == 66)
                {
                    bz = "cbe-66";
                    oneze();
                }
                else if (pop == 67)
                {
                    bz = "cbe-67";
                    oneze();
                }
                else if (pop == 68)
                {
                    bz = "cbe-68";
                    oneze();
                }
                else if (pop == 69)
                {
                    bz = "cbe-69";
                    oneze();
                }
                else if (pop == 70)
                {
                    bz = "cbe-70";
                    oneze();
                }
                else if (pop == 71)
                {
                    bz = "cbe-71";
                    oneze();
                }
                else if (pop == 72)
                {
                    bz = "cbe-72";
                    oneze();
                }
                else if (pop == 73)
                {
                    bz = "cbe-73";
                    oneze();
                }
                else if (pop == 74)
                {
                    bz = "cbe-74";
                    oneze();
                }
                else if (pop == 75)
                {
                    bz = "cbe-75";
                    oneze();
                }
                else if (pop == 76)
                {
                    // cbe-76 is only the default; dor picks the variant for the four cu- names.
                    bz = "cbe-76";
                    dor();
                }
                else if (pop == 77)
                {
                    bz = "cbe-77";
                    oneze();
                }
                else if (pop == 78)
                {
                    bz = "cbe-78";
                    oneze();
                }
                else if (pop == 79)
                {
                    bz = "cbe-79";
                    oneze();
                }
                else if (pop == 80)
                {
                    bz = "cbe-80";
                    oneze();
                }
                else if (pop == 81)
                {
                    bz = "cbe-81";
                    oneze();
                }
                else if (pop == 82)
                {
                    // stairs replaces this name with one chosen from the object's own name.
                    bz = "st_front";
                    stairs();
                }
                else if (pop == 83)
                {
                    bz = "st_back";
                    stairs();
                }
                else if (pop == 84)
                {
                    bz = "st_left";
                    stairs();
                }
                else if (pop == 85)
                {
                    bz = "st_right";
                    stairs();
                }
                else if (pop == 86)
                {
                    // Both 86 and 87 reach elevator, which picks its piece from this object's
                    // name.
                    bz = "Cube2";
                    elevator();
                }
                else if (pop == 87)
                {
                    bz = "elevator";
                    elevator();
                }
                else if (pop == 90)
                {
                    bz = "krovatko";
                    horizontemo();
                }
                else if (pop == 100)
                {
                    bz = "divanna";
                    horizontemo();
                }
                else if (pop == 110)
                {
                    bz = "shkafe";
                    horizontemo();
                }
                else if (pop == 120)
                {
                    bz = "kreslo";
                    horizontemo();
                }
                else if (pop == 125)
                    cnef();
                else if (pop == 126)
                    cnef();
                else if (pop == 130)
                {
                    bz = "stulka";
                    horizontemo();
                }
                else if (pop == 135)
                {
                    bz = "gel";
                    oneze();
                }
                else if (pop == 136)
                {
                    bz = "poda";
                    oneze();
                }
                else if (pop == 142)
                {
                    // stairsa also picks its own name and code.
                    bz = "Cube6";
                    stairsa();
                }
                else if (pop == 137)
                {
                    bz = "cbez";
                    dora();
                }
                else if (pop == 138)
                {
                    bz = "tble";
                    oneze();
                }
                else if (pop == 148)
                {
                    // The flow1z pieces, and trafka (157) below, are turned to a random yaw after
                    // placement.
                    bz = "flow1z";
                    oneze();
                    rotazey();
                }
                else if (pop == 149)
                {
                    bz = "flow1z1";
                    oneze();
                    rotazey();
                }
                else if (pop == 150)
                {
                    bz = "flow1z2";
                    oneze();
                    rotazey();
                }
                else if (pop == 151)
                {
                    bz = "flow1z3";
                    oneze();
                    rotazey();
                }
                else if (pop == 152)
                    cnefa();
                else if (pop == 153)
                    cnefa();
                else if (pop == 154)
                {
                    // Codes 154 and 155 skip oneze, because derevo places its own base copy.
                    bz = "cbe-71";
                    derevo();
                }
                else if (pop == 155)
                {
                    bz = "cbe-75";
                    derevo();
                }
                else if (pop == 156)
                {
                    bz = "cbe-57";
                    // For code 156, cu-One and cu-three grow vdaz and cu-four and cu-two grow vda.
                    // Any other name places nothing.
                    if (name == "cu-One" || name == "cu-three")
                        vdaz();
                    if (name == "cu-four" || name == "cu-two")
                        vda();
                }
                else if (pop == 157)
                {
                    bz = "trafka";
                    oneze();
                    rotazey();
                }
                else if (pop == 158)
                {
                    bz = "moshinka";
                    oneze();
                }
                else if (pop == 159)
                {
                    bz = "hhelpec";
                    oneze();
                }
                else if (pop == 160)
                {
                    bz = "pplay";
                    oneze();
                }
                else if (pop == 161)
                {
                    bz = "grib";
                    oneze();
                }

                // TypeBox is read again because a builder above may have changed it. Every builder
                // in the first chain leaves it at 50 or above, so a click that placed through the
                // first chain does not also place here.
                var pop1 = ((add)BB.GetComponent(typeof(add))).TypeBox;
                // Codes 1 to 49 mostly copy a fixed piece through oneze, so mirroring applies.
                // Code 11 has no branch and places nothing.
                if (pop1 == 1)
                {
                    bz = "Cube";
                    oneze();
                }
                else if (pop1 == 2)
                {
                    bz = "Cube1";
                    oneze();
                }
               else if (pop1 == 3)
                {
                    bz = "Cube2";
                    oneze();
                }
                else if (pop1 == 4)
                {
                    bz = "Sphere";
                    oneze();
                }
                else if (pop1 == 5)
                {
                    bz = "kva";
                    oneze();
                }
                else if (pop1 == 6)
                {
                    bz = "Cube3";
                    oneze();
                }
                else if (pop1 == 7)
                {
                    bz = "Cube4";
                    oneze();
                }
                else if (pop1 == 8)
                {
                    bz = "Cube5";
                    oneze();
                }
                else if (pop1 == 9)
                {
                    bz = "Cube6";
                    oneze();
                }
                else if (pop1 == 10)
                {
                    bz = "Cube7";
                    oneze();
                }
                else if (pop1 == 12)
                {
                    bz = "Cube8";
                    oneze();
                }
                else if (pop1 == 13)
                {
                    bz = "Cube9";
                    oneze();
                }
                else if (pop1 == 14)
                {
                    bz = "Cube10";
                    oneze();
                }
                else if (pop1 == 15)
                {
                    bz = "travaza";
                    oneze();
                }
                else if (pop1 == 16)
                {
                    bz = "grz";
                    oneze();
                }
                else if (pop1 == 17)
                {
                    bz = "cbe-17";
                    oneze();
                }
                else if (pop1 == 18)
                {
                    bz = "cbe-18";
                    oneze();
                }
                else if (pop1 == 19)
                {
                    bz = "cbe-19";
                    oneze();
                }
                else if (pop1 == 20)
                {
                    bz = "cbe-20";
                    oneze();
                }
                else if (pop1 == 21)
                {
                    bz = "cbe-21";
                    oneze();
                }
                else if (pop1 == 22)
                {
                    bz = "cbe-22";
                    oneze();
                }
                else if (pop1 == 23)
                {
                    bz = "cbe-23";
                    oneze();
                }
                else if (pop1 == 24)
                    cne();
                else if (pop1 == 25)
                    cne();
                else if (pop1 == 26)
                {
                    bz = "cbe-26";
                    oneze();
                }
                else if (pop1 == 27)
                {
                    // Codes 27 and 28 both go to zbor, which sets bz itself.
                    bz = "cbe-27";
                    zbor();
                }
                else if (pop1 == 28)
                    zbor();
                else if (pop1 == 29)
                {
                    bz = "cbe-29";
                    oneze();
                }
                else if (pop1 == 30)
                {
                    bz = "cbe-30";
                    oneze();
                }
                else if (pop1 == 31)
                {
                    bz = "cbe-31";
                    oneze();
                }
                else if (pop1 == 32)
                {
                    bz = "mihail";
                    oneze();
                }
                else if (pop1 == 33)
                {
                    // Code 33 places cbe-34 through oneze, then an extra cbe-53 on the same cell
                    // named clonedee. That extra copy is not added to add.playerInventory. tranzit
                    // is switched to it, so the markers below are arranged around it.
                    bz = "cbe-34";
                    oneze();
                    GameObject dee = null;
                    dee = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("cbe-53"));
                    dee.transform.position = dee.transform.position with {z = gameObject.transform.position.z};
                    dee.transform.position = dee.transform.position with {x = gameObject.transform.position.x};
                    dee.transform.position = dee.transform.position with {y = gameObject.transform.position.y};
                    dee.name = "clonedee";
                    dee.tag = "clone";
                    tranzit = dee;
                }
                else if (pop1 == 34)
                {
                    bz = "cbe-34a";
                    oneze();
                }
                else if (pop1 == 35)
                {
                    bz = "cbe-35";
                    oneze();
                }
                else if (pop1 == 36)
                {
                    bz = "cbe-36";
                    oneze();
                }
                else if (pop1 == 37)
                {
                    bz = "cbe-37";
                    oneze();
                }
                else if (pop1 == 38)
                {
                    bz = "cbe-38";
                    oneze();
                }
                else if (pop1 == 39)
                {
                    bz = "cbe-39";
                    oneze();
                }
                else if (pop1 == 40)
                {
                    bz = "cbe-40";
                    oneze();
                }
                else if (pop1 == 41)
                {
                    bz = "cbe-41";
                    oneze();
                }
                else if (pop1 == 42)
                {
                    bz = "cbe-42";
                    oneze();
                }
                else if (pop1 == 43)
                {
                    bz = "cbe-43";
                    oneze();
                }
                else if (pop1 == 44)
                {
                    bz = "cbe-44";
                    oneze();
                }
                else if (pop1 == 45)
                {
                    bz = "cbe-45";
                    oneze();
                }
                else if (pop1 == 46)
                {
                    bz = "cbe-46";
                    oneze();
                }
                else if (pop1 == 47)
                {
                    bz = "cbe-47";
                    oneze();
                }
                else if (pop1 == 48)
                {
                    bz = "cbe-48";
                    oneze();
                }
                else if (pop1 == 49)
                {
                    bz = "cbe-49";
                    oneze();
                }

                // Runs only when this click placed something.
                if (tranzit != null)
                {
                    // The bounds start at 0, so they always include the origin. A new extreme is
                    // taken only when a value is strictly beyond the current one. With recorded x
                    // values -3 and 5, rgths goes to x 45 and lfts to x -43.
                    var posxmax = 0f;
                    var posxmin = 0f;
                    var poszmax = 0f;
                    var poszmin = 0f;
                    var posymax = 0f;
                    foreach (Vector3 pos in add.playerInventory)
                    {
                        if (!(pos.x <= posxmax))
                            posxmax = pos.x;
                        if (!(pos.x >= posxmin))
                            posxmin = pos.x;
                        if (!(pos.z <= poszmax))
                            poszmax = pos.z;
                        if (!(pos.z >= poszmin))
                            poszmin = pos.z;
                        if (!(pos.y <= posymax))
                            posymax = pos.y;
                    }

                    rgths.transform.position = rgths.transform.position with {x = posxmax + 40f};
                    lfts.transform.position = lfts.transform.position with {x = posxmin - 40f};
                    frwrds.transform.position = frwrds.transform.position with {z = poszmin - 40f};
                    bcks.transform.position = bcks.transform.position with {z = poszmax + 40f};
                    // upss sits 100 above the highest recorded y, which is never below 0. The next
                    // lines move the add component's Explode one unit below this marker and raise
                    // schet, so the next click names its copies with a new number.
                    upss.transform.position = upss.transform.position with {y = posymax + 100f};
                    ((add)BB.GetComponent(typeof(add))).Explode.transform.position = gameObject.transform.position;
                    ((add)BB.GetComponent(typeof(add))).Explode.transform.position = ((add)BB.GetComponent(typeof(add))).Explode.transform.position with {y = gameObject.transform.position.y - 1f};
                    ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                    // This marker, One to Four and Upper are first parked at BB's position. Each
                    // marker below leaves it only if its target cell is free.
                    gameObject.transform.position = BB.transform.position;
                    Ao.transform.position = tranzit.transform.position;
                    One.transform.position = BB.transform.position;
                    Two.transform.position = BB.transform.position;
                    Three.transform.position = BB.transform.position;
                    Four.transform.position = BB.transform.position;
                    Upper.transform.position = BB.transform.position;
                    ((add)BB.GetComponent(typeof(add))).seeamuobj = tranzit;
                    // The add component's seeamuobj and the static add.posa receive the new piece
                    // and its position.
                    add.posa = tranzit.transform.position;
                    // Ao goes one cell above the new piece, or to BB's position if that cell is
                    // listed. A piece at (2, 0, 5) puts Ao at (2, 1, 5) when that cell is free.
                    var aoIndex = add.playerInventory.IndexOf(new Vector3(tranzit.transform.position.x,
                        tranzit.transform.position.y + 1f,
                        tranzit.transform.position.z));

                    if (aoIndex < 0)
                    {
                        Ao.transform.position = tranzit.transform.position;
                        Ao.transform.position = Ao.transform.position with
                        {
                            y =
                                tranzit.transform.position.y + 1f
                        };
                    }
                    else
                        Ao.transform.position = BB.transform.position;
                    // One goes to +x, Two to -z, Three to -x and Four to +z of the new piece, each
                    // only if that cell is unlisted.
                    var oneIndex = add.playerInventory.IndexOf(new Vector3(tranzit.transform.position.x + 1f,
                        tranzit.transform.position.y,
                        tranzit.transform.position.z));

                    if (oneIndex < 0)
                    {
                        One.transform.position = tranzit.transform.position;
                        One.transform.position = One.transform.position with {x = tranzit.transform.position.x + 1f};
                    }

                    var twoIndex = add.playerInventory.IndexOf(new Vector3(tranzit.transform.position.x,
                        tranzit.transform.position.y,
                        tranzit.transform.position.z - 1f));

                    if (twoIndex < 0)
                    {
                        Two.transform.position = tranzit.transform.position;
                        Two.transform.position = Two.transform.position with {x = tranzit.transform.position.x};
                        Two.transform.position = Two.transform.position with
                        {
                            z =
                                tranzit.transform.position.z - 1f
                        };
                    }

                    var threeIndex = add.playerInventory.IndexOf(new Vector3(tranzit.transform.position.x - 1f,
                        tranzit.transform.position.y,
                        tranzit.transform.position.z));

                    if (threeIndex < 0)
                    {
                        Three.transform.position = tranzit.transform.position;
                        Three.transform.position = Three.transform.position with
                        {
                            x =
                                tranzit.transform.position.x - 1f
                        };

                        Three.transform.position = Three.transform.position with
                        {
                            z =
                                tranzit.transform.position.z
                        };
                    }

                    var fourIndex = add.playerInventory.IndexOf(new Vector3(tranzit.transform.position.x,
                        tranzit.transform.position.y,
                        tranzit.transform.position.z + 1f));

                    if (fourIndex < 0)
                    {
                        Four.transform.position = tranzit.transform.position;
                        Four.transform.position = Four.transform.position with {x = tranzit.transform.position.x};
                        Four.transform.position = Four.transform.position with
                        {
                            z =
                                tranzit.transform.position.z + 1f
                        };
                    }

                    // Upper goes to the cell below the new piece, y - 1, when that cell is
                    // unlisted.
                    var upperIndex = add.playerInventory.IndexOf(new Vector3(tranzit.transform.position.x,
                        tranzit.transform.position.y - 1f,
                        tranzit.transform.position.z));

                    if (upperIndex < 0)
                    {
                        Upper.transform.position = tranzit.transform.position;
                        Upper.transform.position = Upper.transform.position with
                        {
                            y =
                                tranzit.transform.position.y - 1f
                        };
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places a base copy of bz, then grows a tree: a column straight above the base, and a cone of
    /// diagonal leaf cells that starts above the column top and steps down toward the base. bz
    /// selects both piece names and their codes. Each extra piece raises schet before naming
    /// itself, so extra pieces get distinct names.
    /// </summary>
    public virtual void derevo()
    {
        clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
        clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
        clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
        clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
        tranzit = clone1;
        add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                gameObject.transform.position.z));

        add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
        clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
        clone1.tag = "clone";
        // sica is 0 to 4, so the column is 2 to 6 pieces tall.
        sica = UnityEngine.Random.Range(0, 5);
        mus = 2 + sica;
        // As elsewhere, zd takes y and yd takes z.
        xd = (int)tranzit.transform.position.x;
        zd = (int)tranzit.transform.position.y;
        yd = (int)tranzit.transform.position.z;
        var gorod = string.Empty;
        // Fills heights zd + mus down to zd + 1, skipping listed cells.
        while (mus > 0)
        {
            ik = add.playerInventory.IndexOf(new Vector3(xd, mus + zd, yd));
            if (ik < 0)
            {
                // Column piece and code depend on bz: Cube5 gives Cube5 (8), cbe-71 gives cbe-71
                // (71), cbe-75 gives cbe-75 (75).
                if (bz == "Cube5")
                    gorod = "Cube5";
                if (bz == "cbe-71")
                    gorod = "cbe-71";
                if (bz == "cbe-75")
                    gorod = "cbe-75";
                clonez1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(gorod));
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                clonez1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clonez1.tag = "clone";
                clonez1.transform.position = clonez1.transform.position with {z = yd};
                clonez1.transform.position = clonez1.transform.position with {x = xd};
                clonez1.transform.position = clonez1.transform.position with {y = mus + zd};
                add.playerInventory.Add(new Vector3(clonez1.transform.position.x,
                    clonez1.transform.position.y, clonez1.transform.position.z));

                if (bz == "Cube5")
                    add.types.Add(8);
                if (bz == "cbe-71")
                    add.types.Add(71);
                if (bz == "cbe-75")
                    add.types.Add(75);
            }

            mus--;
        }

        // Leaves take 8 steps from zo = 5 + zd + sica, three above the column top. io climbs to
        // tica (1 or 2), then wraps to 0 while zo drops one. With tica 1, zd 0 and sica 0: io 1 at
        // y 5, then io 0 and 1 at each of y 4, 3 and 2, then io 0 at y 1. Column cells at y 1 and
        // 2 are skipped as listed.
        mus = 8;
        io = 0;
        zo = 5 + zd + sica;
        tica = UnityEngine.Random.Range(1, 3);
        while (mus > 0)
        {
            io++;
            if (io > tica)
            {
                io = 0;
                zo--;
            }

            // Each step tries the four diagonal corners (xd ± io, zo, yd ± io). At io 0 all four
            // are the same cell, so at most one is filled.
            ik = add.playerInventory.IndexOf(new Vector3(xd - io, zo, yd + io));
            if (ik < 0)
            {
                // Leaf piece and code depend on bz: Cube5 gives kva (5), cbe-71 gives cbe-78 (78),
                // cbe-75 gives cbe-73 (73).
                if (bz == "Cube5")
                    gorod = "kva";
                if (bz == "cbe-71")
                    gorod = "cbe-78";
                if (bz == "cbe-75")
                    gorod = "cbe-73";
                clonez1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(gorod));
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                clonez1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clonez1.tag = "clone";
                clonez1.transform.position = clonez1.transform.position with {z = yd + io};
                clonez1.transform.position = clonez1.transform.position with {x = xd - io};
                clonez1.transform.position = clonez1.transform.position with {y = zo};
                add.playerInventory.Add(new Vector3(clonez1.transform.position.x,
                    clonez1.transform.position.y, clonez1.transform.position.z));

                if (bz == "Cube5")
                    add.types.Add(5);
                if (bz == "cbe-71")
                    add.types.Add(78);
                if (bz == "cbe-75")
                    add.types.Add(73);
            }

            ik = add.playerInventory.IndexOf(new Vector3(xd + io, zo, yd + io));
            if (ik < 0)
            {
                if (bz == "Cube5")
                    gorod = "kva";
                if (bz == "cbe-71")
                    gorod = "cbe-78";
                if (bz == "cbe-75")
                    gorod = "cbe-73";
                clonez1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(gorod));
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                clonez1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clonez1.tag = "clone";
                clonez1.transform.position = clonez1.transform.position with {z = yd + io};
                clonez1.transform.position = clonez1.transform.position with {x = xd + io};
                clonez1.transform.position = clonez1.transform.position with {y = zo};
                add.playerInventory.Add(new Vector3(clonez1.transform.position.x,
                    clonez1.transform.position.y, clonez1.transform.position.z));

                if (bz == "Cube5")
                    add.types.Add(5);
                if (bz == "cbe-71")
                    add.types.Add(78);
                if (bz == "cbe-75")
                    add.types.Add(73);
            }

            ik = add.playerInventory.IndexOf(new Vector3(xd + io, zo, yd - io));
            if (ik < 0)
            {
                if (bz == "Cube5")
                    gorod = "kva";
                if (bz == "cbe-71")
                    gorod = "cbe-78";
                if (bz == "cbe-75")
                    gorod = "cbe-73";
                clonez1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(gorod));
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                clonez1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clonez1.tag = "clone";
                clonez1.transform.position = clonez1.transform.position with {z = yd - io};
                clonez1.transform.position = clonez1.transform.position with {x = xd + io};
                clonez1.transform.position = clonez1.transform.position with {y = zo};
                add.playerInventory.Add(new Vector3(clonez1.transform.position.x,
                    clonez1.transform.position.y, clonez1.transform.position.z));

                if (bz == "Cube5")
                    add.types.Add(5);
                if (bz == "cbe-71")
                    add.types.Add(78);
                if (bz == "cbe-75")
                    add.types.Add(73);
            }

            ik = add.playerInventory.IndexOf(new Vector3(xd - io, zo, yd - io));
            if (ik < 0)
            {
                if (bz == "Cube5")
                    gorod = "kva";
                if (bz == "cbe-71")
                    gorod = "cbe-78";
                if (bz == "cbe-75")
                    gorod = "cbe-73";
                clonez1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(gorod));
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                clonez1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clonez1.tag = "clone";
                clonez1.transform.position = clonez1.transform.position with { z = yd - io };
                clonez1.transform.position = clonez1.transform.position with { x = xd - io };
                clonez1.transform.position = clonez1.transform.position with { y = zo };
                add.playerInventory.Add(new Vector3(clonez1.transform.position.x,
                    clonez1.transform.position.y, clonez1.transform.position.z));

                if (bz == "Cube5")
                    add.types.Add(5);
                if (bz == "cbe-71")
                    add.types.Add(78);
                if (bz == "cbe-75")
                    add.types.Add(73);
            }

            mus--;
        }
    }

    /// <summary>
    /// Places a base copy, then builds two walls of random pieces that run along z. Each layer is
    /// one cell higher, and the walls move one cell closer to each other in x per layer. Total
    /// passes (mus) are 30 to 37, and each pass tries one cell in each wall.
    /// </summary>
    public virtual void vda()
    {
        clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
        clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
        clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
        clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
        tranzit = clone1;
        add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                gameObject.transform.position.z));

        add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
        clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
        clone1.tag = "clone";
        sica = UnityEngine.Random.Range(0, 8);
        mus = 30 + sica;
        xd = (int)tranzit.transform.position.x;
        zd = (int)tranzit.transform.position.y;
        yd = (int)tranzit.transform.position.z;
        chmo = 0;
        xchmo = 0;
        napar = 0;
        stepa = 0;
        knsrv = 0;
        // mus / 200 is integer division and is 0 for any mus below 200. The test therefore always
        // passes, and stepa ends equal to mus.
        for (var fd = 0; fd < mus; fd++)
        {
            knsrv++;
            if (knsrv > mus / 200)
                stepa++;
        }

        // The left wall starts stepa/4 + 1 cells left of the base. With x 0 and mus 30, stepa/4 is
        // 7 and xd starts at -8.
        xd = (int)(tranzit.transform.position.x - stepa / 4 - 1);
        toz = 0;
        // napar rises on every pass, because xchmo > 0 is always true. A layer is therefore four
        // passes: when napar would reach 5 it wraps to 1, zd rises by one, yd returns to the base
        // z and toz grows. xd gains one on each napar 1 pass, so each layer's left wall sits one
        // cell further right.
        for (var sd = 0; sd < mus; sd++)
        {
            chmo++;
            xchmo++;
            if (xchmo > mus / 200)
            {
                xchmo = 0;
                napar++;
            }

            if (napar > 4)
            {
                napar = 1;
                xchmo = 0;
                zd++;
                yd = (int)tranzit.transform.position.z;
                toz++;
            }

            if (napar == 1)
                xd++;
            // randl 0, 1 or 2 picks cbe-57, cbe-53 or cbe-54, with codes 57, 53 or 54.
            randl = UnityEngine.Random.Range(0, 3);
            psi = "cbe-57";
            clu = 57;
            if (randl > 0 && randl < 2)
            {
                psi = "cbe-53";
                clu = 53;
            }

            if (randl > 1 && randl < 3)
            {
                psi = "cbe-54";
                clu = 54;
            }

            if (randl > 2 && randl < 4)
            {
                psi = "cbe-57";
                clu = 57;
            }

            ik = add.playerInventory.IndexOf(new Vector3(xd, zd, yd));
            if (ik < 0)
            {
                clone70 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(psi));
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                clone70.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clone70.tag = "clone";
                clone70.transform.position = clone70.transform.position with {z = yd};
                clone70.transform.position = clone70.transform.position with {x = xd};
                clone70.transform.position = clone70.transform.position with {y = zd};
                add.playerInventory.Add(new Vector3(xd, zd, yd));
                add.types.Add(clu);
            }

            // The second wall cell sits stepa/2 - 2*toz - 1 to the right of the first. With mus 30
            // and x 0, layer 0 puts the pair at x -7 and 7, layer 1 at -6 and 6, and layer 7 puts
            // both at 0, where the second is skipped as listed.
            ik = add.playerInventory.IndexOf(new Vector3(xd + stepa / 2 - toz * 2 - 1, zd, yd));
            if (ik < 0)
            {
                clone70 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(psi));
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                clone70.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clone70.tag = "clone";
                clone70.transform.position = clone70.transform.position with {z = yd};
                clone70.transform.position =
                    clone70.transform.position with { x = xd + stepa / 2 - toz * 2 - 1 };

                clone70.transform.position = clone70.transform.position with {y = zd};
                add.playerInventory.Add(new Vector3(xd + stepa / 2 - toz * 2 - 1, zd, yd));
                add.types.Add(clu);
            }

            // yd advances along z within a layer, so each layer is up to four cells deep.
            yd++;
        }
    }

    /// <summary>
    /// vda with x and z exchanged. Rows run along x from the base x, and the two walls are offset
    /// in z. They start stepa/4 + 1 cells before the base z and move one cell closer to each other
    /// per layer. With z 0 and mus 30, yd starts at -8.
    /// </summary>
    public virtual void vdaz()
    {
        clone1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(bz));
        clone1.transform.position = clone1.transform.position with {z = gameObject.transform.position.z};
        clone1.transform.position = clone1.transform.position with {x = gameObject.transform.position.x};
        clone1.transform.position = clone1.transform.position with {y = gameObject.transform.position.y};
        tranzit = clone1;
        add.playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y,
                gameObject.transform.position.z));

        add.types.Add(((add)BB.GetComponent(typeof(add))).TypeBox);
        clone1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
        clone1.tag = "clone";
        sica = UnityEngine.Random.Range(0, 8);
        mus = 30 + sica;
        xd = (int)tranzit.transform.position.x;
        zd = (int)tranzit.transform.position.y;
        yd = (int)tranzit.transform.position.z;
        chmo = 0;
        xchmo = 0;
        napar = 0;
        stepa = 0;
        knsrv = 0;
        for (var fd = 0; fd < mus; fd++)
        {
            knsrv++;
            if (knsrv > mus / 200)
                stepa++;
        }

        yd = (int)(tranzit.transform.position.z - stepa / 4 - 1);
        toz = 0;
        for (var sd = 0; sd < mus; sd++)
        {
            chmo++;
            xchmo++;
            if (xchmo > mus / 200)
            {
                xchmo = 0;
                napar++;
            }

            if (napar > 4)
            {
                napar = 1;
                xchmo = 0;
                zd++;
                xd = (int)tranzit.transform.position.x;
                toz++;
            }

            if (napar == 1)
                yd++;
            randl = UnityEngine.Random.Range(0, 3);
            psi = "cbe-57";
            clu = 57;
            if (randl > 0 && randl < 2)
            {
                psi = "cbe-53";
                clu = 53;
            }

            if (randl > 1 && randl < 3)
            {
                psi = "cbe-54";
                clu = 54;
            }

            if (randl > 2 && randl < 4)
            {
                psi = "cbe-57";
                clu = 57;
            }

            ik = add.playerInventory.IndexOf(new Vector3(xd, zd, yd));
            if (ik < 0)
            {
                clone70 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(psi));
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                clone70.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clone70.tag = "clone";
                clone70.transform.position = clone70.transform.position with {z = yd};
                clone70.transform.position = clone70.transform.position with {x = xd};
                clone70.transform.position = clone70.transform.position with {y = zd};
                add.playerInventory.Add(new Vector3(xd, zd, yd));
                add.types.Add(clu);
            }

            // The second wall cell sits stepa/2 - 2*toz - 1 beyond the first in z, mirroring vda's
            // x offset.
            ik = add.playerInventory.IndexOf(new Vector3(xd, zd, yd + stepa / 2 - toz * 2 - 1));
            if (ik < 0)
            {
                clone70 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(psi));
                ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                clone70.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                clone70.tag = "clone";
                clone70.transform.position =
                    clone70.transform.position with { z = yd + stepa / 2 - toz * 2 - 1 };

                clone70.transform.position = clone70.transform.position with {x = xd};
                clone70.transform.position = clone70.transform.position with {y = zd};
                add.playerInventory.Add(new Vector3(xd, zd, yd + stepa / 2 - toz * 2 - 1));
                add.types.Add(clu);
            }

            xd++;
        }
    }

    /// <summary>
    /// Builds two or three stacked plus-shaped layers of random pieces, centred on tranzit and
    /// starting at its height. Each layer is one cell higher than the last.
    /// </summary>
    public virtual void skala()
    {
        sica = UnityEngine.Random.Range(0, 4);
        mus = 5;
        xd = (int)tranzit.transform.position.x;
        zd = (int)tranzit.transform.position.y;
        yd = (int)tranzit.transform.position.z;
        // Records the base cell with code 57, without making an object, only if it is not yet
        // listed. After oneze, as in OnMouseUp's code 502, the cell is already listed and this
        // step is skipped.
        ik = add.playerInventory.IndexOf(tranzit.transform.position);
        if (ik < 0)
        {
            add.playerInventory.Add(new Vector3(tranzit.transform.position.x, tranzit.transform.position.y,
                    tranzit.transform.position.z));

            add.types.Add(57);
        }
        // The first layer has 3 to 6 arm steps, and tica starts at 3 to 6.
        mus = 3 + UnityEngine.Random.Range(0, 4);
        io = 0;
        zo = zd;
        tica = 2 + UnityEngine.Random.Range(1, 5);
        var ffg = 0;
        // The loop raises ffg and lowers tica on each pass, so it stops when they cross. tica 3 or
        // 4 gives 2 layers; tica 5 or 6 gives 3 layers.
        for (ffg = 0; ffg < tica; ffg++)
        {
            tica--;
            while (mus > 0)
            {
                // io climbs and wraps to 0 once it passes the already-lowered tica, and it is not
                // reset between layers. Each step tries the arm cells (xd ± io, zo, yd) and (xd,
                // zo, yd ± io). At io 0 these are all the centre cell, which on the base layer is
                // the listed base.
                io++;
                if (io > tica)
                    io = 0;
                randl = UnityEngine.Random.Range(0, 3);
                psi = "cbe-57";
                clu = 57;
                if (randl > 0 && randl < 2)
                {
                    psi = "cbe-53";
                    clu = 53;
                }

                if (randl > 1 && randl < 3)
                {
                    psi = "cbe-54";
                    clu = 54;
                }

                if (randl > 2 && randl < 4)
                {
                    psi = "cbe-57";
                    clu = 57;
                }

                ik = add.playerInventory.IndexOf(new Vector3(xd - io, zo, yd));
                if (ik < 0)
                {
                    clonez1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(psi));
                    ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                    clonez1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    clonez1.tag = "clone";
                    clonez1.transform.position = clonez1.transform.position with {z = yd};
                    clonez1.transform.position = clonez1.transform.position with {x = xd - io};
                    clonez1.transform.position = clonez1.transform.position with {y = zo};
                    add.playerInventory.Add(new Vector3(clonez1.transform.position.x, clonez1.transform.position.y,
                        clonez1.transform.position.z));

                    add.types.Add(clu);
                }

                ik = add.playerInventory.IndexOf(new Vector3(xd + io, zo, yd));
                if (ik < 0)
                {
                    clonez1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(psi));
                    ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                    clonez1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    clonez1.tag = "clone";
                    clonez1.transform.position = clonez1.transform.position with { z = yd };
                    clonez1.transform.position = clonez1.transform.position with { x = xd + io };
                    clonez1.transform.position = clonez1.transform.position with {y = zo};
                    add.playerInventory.Add(new Vector3(clonez1.transform.position.x, clonez1.transform.position.y,
                        clonez1.transform.position.z));

                    add.types.Add(clu);
                }

                ik = add.playerInventory.IndexOf(new Vector3(xd, zo, yd - io));
                if (ik < 0)
                {
                    clonez1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(psi));
                    ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                    clonez1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    clonez1.tag = "clone";
                    clonez1.transform.position = clonez1.transform.position with { z = yd - io };
                    clonez1.transform.position = clonez1.transform.position with {x = xd};
                    clonez1.transform.position = clonez1.transform.position with {y = zo};
                    add.playerInventory.Add(new Vector3(clonez1.transform.position.x, clonez1.transform.position.y,
                        clonez1.transform.position.z));

                    add.types.Add(clu);
                }

                ik = add.playerInventory.IndexOf(new Vector3(xd, zo, yd + io));
                if (ik < 0)
                {
                    clonez1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(psi));
                    ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                    clonez1.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    clonez1.tag = "clone";
                    clonez1.transform.position = clonez1.transform.position with {z = yd + io};
                    clonez1.transform.position = clonez1.transform.position with {x = xd};
                    clonez1.transform.position = clonez1.transform.position with {y = zo};
                    add.playerInventory.Add(new Vector3(clonez1.transform.position.x, clonez1.transform.position.y,
                        clonez1.transform.position.z));

                    add.types.Add(clu);
                }

                mus--;
            }

            // The next layer is one higher and gets 3 or 4 steps.
            zo++;
            mus = 3 + UnityEngine.Random.Range(0, 2);
        }
    }

    /// <summary>
    /// Builds rings of random pieces around the column of tranzit. Ring radius mus runs from 0 to
    /// sica - 1, where sica is 10 to 13. Each ring sits at height zd + sica - 1 - mus, so the
    /// smallest ring is highest and the widest ring, of radius sica - 1, sits at the base height.
    /// </summary>
    public virtual void siku()
    {
        var fgg = UnityEngine.Random.Range(0, 3);
        var clw = 57;
        var azx = "57";
        sica = 10 + UnityEngine.Random.Range(0, 4);
        mus = 0;
        xd = (int)tranzit.transform.position.x;
        zd = (int)tranzit.transform.position.y;
        yd = (int)tranzit.transform.position.z;
        var huk = (GameObject)null;
        while (mus < sica)
        {
            // vctr is a field that keeps its value between calls. Both branches restart the walk
            // on edge 1; they differ only in where plava and planca start.
            if (vctr == 0)
            {
                plava = -1;
                vctr = 1;
                planca = -1;
            }
            else
            {
                plava = 1;
                vctr = 1;
                planca = 1;
            }

            // Each ring tries mus * 4 cells; radius 0 tries none.
            for (var ds = 0; ds < mus * 4; ds++)
            {
                fgg = UnityEngine.Random.Range(0, 3);
                azx = "cbe-57";
                clw = 57;
                if (fgg > 0 && fgg < 2)
                {
                    azx = "cbe-53";
                    clw = 53;
                }

                if (fgg > 1 && fgg < 3)
                {
                    azx = "cbe-54";
                    clw = 54;
                }

                if (fgg > 2 && fgg < 4)
                {
                    azx = "cbe-57";
                    clw = 57;
                }

                // plava counts steps on the current edge. When it reaches mus + 1, the walk moves
                // on to the next edge and both counters restart at 0.
                plava++;
                if (plava < mus + 1)
                {
                }
                else
                {
                    vctr++;
                    plava = 0;
                    planca = 0;
                }

                // Each edge formula keeps |kisx - xd| + |kisy - yd| equal to mus, so every piece
                // of a ring is mus steps from the centre in x plus z. With mus 1 the four pieces
                // land at (xd, yd + 1), (xd + 1, yd), (xd, yd - 1) and (xd - 1, yd).
                if (vctr == 1)
                {
                    kisy = yd + (mus - planca);
                    kisx = xd - planca;
                }

                if (vctr == 2)
                {
                    kisy = yd + (mus - planca);
                    kisx = xd + planca;
                }

                if (vctr == 3)
                {
                    kisy = yd - (mus - planca);
                    kisx = xd - planca;
                }

                if (vctr == 4)
                {
                    kisy = yd - (mus - planca - 1);
                    kisx = xd + planca + 1;
                }

                // kisy is used as z here, and the height falls by one as the radius grows.
                ik = add.playerInventory.IndexOf(new Vector3(kisx, sica - 1 + zd - mus, kisy));
                if (ik < 0)
                {
                    huk = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(azx));
                    ((add)BB.GetComponent(typeof(add))).schet = ((add)BB.GetComponent(typeof(add))).schet + 1;
                    huk.name = "clone" + ((add)BB.GetComponent(typeof(add))).schet;
                    huk.tag = "clone";
                    huk.transform.position = huk.transform.position with {z = kisy};
                    huk.transform.position = huk.transform.position with {x = kisx};
                    huk.transform.position = huk.transform.position with { y = sica - 1 + zd - mus };
                    add.playerInventory.Add(new Vector3(huk.transform.position.x, huk.transform.position.y,
                        huk.transform.position.z));

                    add.types.Add(clw);
                }

                planca++;
            }

            mus++;
        }
    }

    /// <summary>
    /// Unity calls this on each frame the pointer is over this object's collider. The flag it sets
    /// lets OnMouseUp act.
    /// </summary>
    public virtual void OnMouseOver()
    {
        onme = 1;
    }

    /// <summary>
    /// Clears the flag, so a release after the pointer has left does nothing.
    /// </summary>
    public virtual void OnMouseExit()
    {
        onme = 0;
    }

    public virtual void Main()
    {
    }
}
