using UnityEngine;

using System.Collections.Generic; 

[System.Serializable]
public class tester : MonoBehaviour
{
   
    public List<Vector3> playerInventory = new List<Vector3>();
	public int e;
    
	public void Start()

	{
		
		playerInventory.Add(new Vector3(1,1,7));
	playerInventory.Add(new Vector3(1, 5, 1));
	playerInventory.Add(new Vector3(1, 3, 1));
	var index = playerInventory.IndexOf (new Vector3 (1, 1, 1));
	  Debug.Log("Index Of someTransform2 is " + index);
	}

	public void Update () 
	{
		e=e+1;
	}
	 public void OnGUI () {

        // Make a background box
        GUI.Box (new Rect (10,10,100,90), "Loader Menu");

        // Make the first button. If it is pressed, Application.LoadLevel (1) will be executed
        if (GUI.Button (new Rect (20,40,80,20), "Level 1")) {
            Application.LoadLevel (1);
        }

        // Make the second button.
        if (GUI.Button (new Rect (20,70,80,20), "Level 2")) {
            Application.LoadLevel (2);
        }
    }
}
