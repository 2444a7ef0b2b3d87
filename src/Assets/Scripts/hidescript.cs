/*
 * Shows objects tagged clone only when they are within 100 units of the player. Start finds the
 * Player-tagged object, and Update rescans clones at most about every 31 frames, and only after
 * the player has moved.
 */
using UnityEngine;
[System.Serializable]
public class hidescript : MonoBehaviour
{
    public GameObject[] respawns;
    public GameObject _player;
    public int opti = 0;
    public Vector3 pPosition;
    public virtual void Start()
    {
        _player = GameObject.FindGameObjectWithTag("Player");
        opti = 0;
    }

    public virtual void Update()
    {
        // opti counts frames since the last scan. On frame 1 it records the player's position,
        // which later frames compare against.
        opti++;
        if (opti == 1) pPosition = _player.transform.position;
        GameObject[] clones;
        GameObject clone;
        int count;
        // If the player stays put, opti keeps growing and no scan runs. When the player moves
        // after frame 30, a scan runs that frame, and resetting opti makes the next frame record
        // the new position.
        if (opti > 30 && pPosition != _player.transform.position)
        {
            opti = 0;
            respawns = GameObject.FindGameObjectsWithTag("clone");
            int index = 0;
            clones = respawns;
            for (count = clones.Length; index < count; index++)
            {
                clone = clones[index];
                // Clones within 100 units get their Renderer enabled and the rest disabled. Each
                // clone must carry a Renderer.
                if (Vector3.Distance(clone.transform.position, _player.transform.position) <= 100)
                {
                    if (clone.GetComponent<Renderer>().enabled)
                    {
                    }
                    else
                    {
                        clone.GetComponent<Renderer>().enabled = true;
                    }
                }
                else
                {
                    if (clone.GetComponent<Renderer>().enabled)
                    {
                        clone.GetComponent<Renderer>().enabled = false;
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
