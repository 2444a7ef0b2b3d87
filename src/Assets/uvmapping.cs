/*
 * Rewrites this object's cube-mesh UVs so that six sets of four vertices each map to one cell of a
 * three-column, two-row grid. The grid covers the lower two thirds of the texture. Meshes without
 * exactly 24 UVs only log a message.
 */
using UnityEngine;

[System.Serializable]
public class uvmapping : MonoBehaviour{

	public void Start()
	{
		MeshFilter mesh = GetComponent<MeshFilter>();
        Mesh curMesh =null;
        if(mesh!=null)
         curMesh  = mesh.mesh;
      
        if(curMesh  == null || curMesh.uv.Length != 24) 
        {
        Debug.Log ("Script needs to be attached to built-in cube");
        }
		 else {
// The uv property returns a copy, so these edits take effect only once the array is assigned back
// below.
Vector2[] curUv = curMesh.uv;
// Cells sit about 0.001 apart; vertices 0 to 3 fill the bottom-left cell, spanning 0 to 0.333 in
// both u and v.
curUv[0] = new Vector2(0, 0);
 
curUv[1] = new Vector2(0.333f, 0);
 
curUv[2] = new Vector2(0, 0.333f);
 
curUv[3] = new Vector2(0.333f, 0.333f);
 
curUv[8] = new Vector2(0.334f, 0);
 
curUv[9] = new Vector2(0.666f, 0);
 
curUv[4] = new Vector2(0.334f, 0.333f);
 
curUv[5] = new Vector2(0.666f, 0.333f);
 
curUv[10] = new Vector2(0.667f, 0);
 
curUv[11] = new Vector2(1f, 0);
 
curUv[6] = new Vector2(0.667f, 0.333f);
 
curUv[7] = new Vector2(1f, 0.333f);
 
curUv[12] = new Vector2(0, 0.334f);
 
curUv[14] = new Vector2(0.333f, 0.334f);
 
curUv[15] = new Vector2(0, 0.666f);
 
curUv[13] = new Vector2(0.333f, 0.666f);
 
curUv[16] = new Vector2(0.334f, 0.334f);
 
curUv[18] = new Vector2(0.666f, 0.334f);
 
curUv[19] = new Vector2(0.334f, 0.666f);
 
curUv[17] = new Vector2(0.666f, 0.666f);
 
curUv[20] = new Vector2(0.667f, 0.334f);
 
curUv[22] = new Vector2(1f, 0.334f);
 
curUv[23] = new Vector2(0.667f, 0.666f);
 
curUv[21] = new Vector2(1f, 0.666f);
 
curMesh.uv = curUv;
}
 
	}
}
