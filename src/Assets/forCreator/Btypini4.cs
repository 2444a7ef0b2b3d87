/*
 * Clicking this object writes 5 into TypeBox on BB's add component and slides Sd to its x; noo is
 * 1 while the pointer is over it and 0 after.
 */
using UnityEngine;

public class Btypini4 : MonoBehaviour {
	public GameObject BB;
	public GUITexture Obo;
	public GameObject Sd;
	// Use this for initialization
	public void Start () {
		
	}
	// Update is called once per frame
	public void Update () {
		
	}
	 public void OnMouseUp()
		    {
		BB.GetComponent<add>().TypeBox=5;	
		// A Vector3 read from position is a copy, so pos must be written back or Sd would not
		// move.
		Vector3 pos = Sd.transform.position;
		pos.x = gameObject.transform .position.x;
		Sd.transform.position = pos;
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
