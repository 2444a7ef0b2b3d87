/*
 * Clicking writes 9 into TypeBox on BB's add component and slides Sd to this object's x, keeping
 * Sd's y and z; hovering sets noo to 1, leaving resets it to 0.
 */
using UnityEngine;

public class TypiniButton4 : MonoBehaviour {
	public GameObject BB;
	public GameObject Sd;
	// Use this for initialization
	public void Start () {
		
		print(Sd.transform.position.x);
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	public void OnMouseUp()
	{
		BB.GetComponent<add>().TypeBox=9;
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
