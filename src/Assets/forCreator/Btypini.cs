/*
 * Clicking this object writes 1 into TypeBox on BB's add component and slides Sd to its x;
 * hovering sets noo to 1 and leaving resets it to 0.
 */
using UnityEngine;

public class Btypini : MonoBehaviour {

public GameObject BB;
public GUITexture Obo;
public GameObject Sd;

	public void Start () {
		
	}
	
	public void Update () {
	
	}
	 public void OnMouseUp()
		    {
		BB.GetComponent<add>().TypeBox=1;
			// Only x is copied, so Sd keeps its own y and z.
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
