/*
 * Every 101 frames, puts the next textures entry into material slot 4 of this renderer, wrapping
 * to the first entry after the last.
 */
using UnityEngine;

[System.Serializable]
public class texcha : MonoBehaviour {
    public Material[] textures;
    public float changeInterval = 0.33f;
    public Renderer rend;
    public Material mat2;
    public int tr;
    public int trd;
    public Material[] mat;
 
    public void Start() {
        rend = GetComponent<Renderer>();
    }
 
    public void Update() {
        tr=tr+1;
        if(tr>100)
        {
        tr = 0;
        // The renderer needs five or more materials; the array is a copy, so it is assigned back
        // afterwards.
        mat = rend.materials;
        mat[4] = textures[trd];
        rend.materials = mat;
      
       trd=trd+1;
        }
        if(trd==textures.Length)
        {
        trd=0;
        tr=0;
        }
    }
}
