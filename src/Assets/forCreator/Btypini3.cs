using UnityEngine;

public class Btypini3 : MonoBehaviour {
	public GameObject BB;
	

	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	 public void OnMouseUp()
    {
			BB.GetComponent<add>().TypeBox=4;
    }
	 public void OnMouseOver()
		    {
			 BB.GetComponent<add>().noo=1;
		    }
	 public void OnMouseExit()
		    {
			BB.GetComponent<add>().noo=0;
		    }
	 public void Main () {
		
	 }
}
