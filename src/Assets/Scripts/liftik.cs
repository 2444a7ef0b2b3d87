/// <summary>
/// Moves the object one unit up or down in steps of 0.01. A move starts on the third idle check,
/// which also flips the direction, or when a side neighbour found in add.playerInventory has type 3
/// in add.types. The check runs at most every sixth frame while the object is idle. A click returns
/// the object to its start position and holds it there for 161 frames.
/// </summary>
[System.Serializable]
public class liftik : UnityEngine.MonoBehaviour
{
    private int           kuda = 1;
    private int           tm = 0;
    private int           moove = 0;
    private UnityEngine.Vector3           pasa;
    private UnityEngine.Vector3           startpos;
    private int              ggo = 0;
    public UnityEngine.GameObject           BB;
    private int              raz = 0;
    private UnityEngine.Vector3    dolli;
    /// <summary>
    /// Counts frames since Start or the last click, capped at 161; nothing moves until it passes
    /// 160.
    /// </summary>
    public int plo;
    public virtual void  Start (){
dolli = transform.position;
plo = 0;
}
public virtual void  OnMouseDown (){
// A move already under way resumes toward its old target once the hold ends.
transform.position = dolli;
plo = 0;
}
public virtual void  OnMouseUp (){
transform.position = dolli;
plo = 0;
}
public virtual void  Update (){
    if (plo < 161)
    {
        plo += 1;
    }
    int            a;
    int            b;
    int            c;
    int            d;
    if (transform.position.y <= -2)
    {
    }
    else
    {
        if (moove == 0)
        {
            tm++;
        }
        if ((moove == 0 && tm > 5) && plo > 160)
        {
            pasa = transform.position;
            ggo = 0;
            // raz counts the checks since the last arrival; on the third, kuda flips between 1
            // (up) and 2 (down) and a move is forced.
            raz++;
            if (raz > 2)
            {
                kuda++;
                ggo = 1;
            }
            if (kuda > 2)
            {
                kuda = 1;
            }
            a = add.playerInventory.IndexOf(new UnityEngine.Vector3(pasa.x + 1, pasa.y, pasa.z));
            // The index found in add.playerInventory also reads add.types, because kubi appends to
            // both lists together.
            if (0 < a && add.types[a] == 3)
            {
                ggo = 1;
            }
            b = add.playerInventory.IndexOf(new UnityEngine.Vector3(pasa.x, pasa.y, pasa.z - 1));
            if (0 < b && add.types[b] == 3)
            {
                ggo = 1;
            }
            c = add.playerInventory.IndexOf(new UnityEngine.Vector3(pasa.x - 1, pasa.y, pasa.z));
            if (0 < c && add.types[c] == 3)
            {
                ggo = 1;
            }
            d = add.playerInventory.IndexOf(new UnityEngine.Vector3(pasa.x, pasa.y, pasa.z + 1));
            if (0 < d && add.types[d] == 3)
            {
                ggo = 1;
            }
            if (ggo == 1)
            {
                startpos = transform.position;
                moove = 1;
            }
            tm = 0;
        }
        if (ggo == 1 && plo > 160)
        {
            if (kuda == 1)
            {
                UnityEngine.Vector3 position = transform.position;
                position.y=(transform.position.y+0.01f);
                transform.position = position;
                // Ends one unit above startpos, after about 100 frames, and snaps to that height
                // exactly.
                if (transform.position.y < startpos.y + 1)
                {
                }
                else
                {
                    raz = 0;
                    moove = 0;
                    ggo = 0;
                    tm = 0;
                    UnityEngine.Vector3 stop = transform.position;
                    stop.y=(startpos.y + 1);
                    transform.position = stop;
                }
            }
            if (kuda == 2)
            {
                UnityEngine.Vector3 position = transform.position;
                position.y=(transform.position.y-0.01f);
                transform.position = position;
                if (transform.position.y > startpos.y - 1)
                {
                }
                else
                {
                    raz = 0;
                    moove = 0;
                    ggo = 0;
                    tm = 0;
                    UnityEngine.Vector3 stop = transform.position;
                    stop.y=(startpos.y - 1);
                    transform.position = stop;
                }
            }
        }
    }
}
}
