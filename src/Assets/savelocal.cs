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
		 
	     types=types+zpt+type;
     }
		  	 var brick="";
		 	 var secid="";
		 	 var miiskey="";
		 	 ina=0;
		   foreach (Vector3 type in add.playerInventory) {
         ina++;
	   
		  zpt=",";
		 brick=brick+zpt+type.x;
		 
		  zpt=",";
		 secid=secid+zpt+type.y;

		zpt=",";
		 miiskey=miiskey+zpt+type.z;
		 }

	PlayerPrefs.SetString("coordX", brick);
	PlayerPrefs.SetString("coordY", secid);
	PlayerPrefs.SetString("coordZ", miiskey);
	PlayerPrefs.SetString("types", types);
	 }
}
