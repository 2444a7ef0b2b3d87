/*
 * Clicking moves Sd onto this object's x and y, keeping Sd's z, then sets slo to 2 on BB's add
 * component; hovering toggles noo between 1 and 0.
 */
using UnityEngine;

public class Sloika1 : MonoBehaviour {
	public GameObject BB;
	public GameObject Sd;
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	public void OnMouseUp()
	{
		Vector3 pos = Sd.transform.position;
		pos.x = gameObject.transform .position.x;
		Sd.transform.position = pos;
		// pos is read again before the y change, so the x just written is kept.
		pos = Sd.transform.position;
		pos.y = gameObject.transform .position.y;
		Sd.transform.position = pos;
		BB.GetComponent<add>().slo=2;
		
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
