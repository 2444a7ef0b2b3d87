/*
 * Saves the shared block lists to PlayerPrefs when this object is clicked. The object tagged zadi
 * is first moved far away, then senda flattens add.types and add.playerInventory into comma-joined
 * strings under the keys types, coordX, coordY and coordZ.
 */
using UnityEngine;





[System.Serializable]
public class savelocal : MonoBehaviour
{
	
	
	public GameObject BB;
	public GUIText targetGuiText;
	public string cubi;
	public GameObject kubi;
	public int ina;
	public string zpt="";
	
	public void Start()
	{
	
	}

	public void Update () 
	{
	
	}
	
	public void OnMouseUp()
	{
	kubi = GameObject.FindGameObjectWithTag("zadi");
	kubi.transform.position=new Vector3(-1000, -1000, -1050);
	senda();
	}
	public void senda()
	 {
	 	 		 var types="";
		 	 var e=0;
		 		foreach (int type in add.types) {
		  zpt=",";
		  e++;
		 
	     // Each value is written after a comma, so types 57 then 54 give ",57,54", and an empty
	     // list gives an empty string.
	     types=types+zpt+type;
     }
		  	 var coordX="";
		 	 var coordY="";
		 	 var coordZ="";
		 	 ina=0;
		   foreach (Vector3 cell in add.playerInventory) {
         ina++;
	   
		  zpt=",";
		 coordX=coordX+zpt+cell.x;
		 
		  zpt=",";
		 coordY=coordY+zpt+cell.y;

		zpt=",";
		 coordZ=coordZ+zpt+cell.z;
		 }

	PlayerPrefs.SetString("coordX", coordX);
	PlayerPrefs.SetString("coordY", coordY);
	PlayerPrefs.SetString("coordZ", coordZ);
	PlayerPrefs.SetString("types", types);
	 }
}
