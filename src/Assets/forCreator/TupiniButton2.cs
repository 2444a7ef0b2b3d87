/*
 * Clicking writes 8 into TypeBox on BB's add component, slides Sd to this object's x and prints a
 * line; hovering sets noo to 1, leaving sets it to 0.
 */
using UnityEngine;

public class TupiniButton2 : MonoBehaviour {
	public GameObject BB;
	public GUITexture Obo;
	public GameObject Sd;

	public void Start () {
		
		print(Sd.transform.position.x);
		
	}
	
	public void Update () {
		
	}
	
	public void OnMouseUp()
	{
		BB.GetComponent<add>().TypeBox=8;
		Vector3 pos = Sd.transform.position;
		pos.x = gameObject.transform .position.x;
		Sd.transform.position = pos;
print("tupini");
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
