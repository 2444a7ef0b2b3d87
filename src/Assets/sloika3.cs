/*
 * Places Sd at this object's x and y, keeping Sd's z, and sets slo on BB's add component to 4.
 * This happens once at Start and again on each mouse release over this object. Hovering sets noo
 * there to 1, and leaving sets it to 0.
 */
using UnityEngine;


[System.Serializable]
public class sloika3 : MonoBehaviour
{
		public GameObject BB;
		public GameObject Sd;
	public void Start()
	{
	var oldValue = gameObject.transform.position.x;
    var newValue = Sd.transform.position;
    newValue.x = oldValue;
    Sd.transform.position = newValue;
        
    var oldValue2 = gameObject.transform.position.y;
    var newValue2 = Sd.transform.position;
    newValue2.y = oldValue2;
    Sd.transform.position = newValue2;
	// Because this also runs at Start, slo already holds 4 before any click.
	BB.GetComponent<add>().slo=4;
	}
	public void Update () 
	{
	}
	public void OnMouseUp()
	{
	var oldValue = gameObject.transform.position.x;
    var newValue = Sd.transform.position;
    newValue.x = oldValue;
    Sd.transform.position = newValue;
        
    var oldValue2 = gameObject.transform.position.y;
    var newValue2 = Sd.transform.position;
    newValue2.y = oldValue2;
    Sd.transform.position = newValue2;
	BB.GetComponent<add>().slo=4;
	}
   public void OnMouseOver()
   {
    BB.GetComponent<add>().noo=1;
   }
   public void OnMouseExit()
   {
    BB.GetComponent<add>().noo=0;
   }
}
