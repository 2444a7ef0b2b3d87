/*
 * Gathers One through Four, Upper and Ao onto BB's position at Start and again on each mouse
 * release over this object. A release also moves Sd to this object's x and y, keeping Sd's z, and
 * then sets slo on BB's add component to 1. Hovering sets noo there to 1, and leaving sets it back
 * to 0.
 */
using UnityEngine;

using UnityEngine.UI;




[System.Serializable]
public class sloika : MonoBehaviour
{
		public GameObject BB;
		public GameObject Sd;
		public GameObject Upper;
		public GameObject One;
		public GameObject Two;
		public GameObject Three;
         public GameObject Four;
          public GameObject Ao;
	
	public void Start()
	{
		One.transform.position=BB.transform.position;
	Two.transform.position=BB.transform.position;
	Three.transform.position=BB.transform.position;
    Four.transform.position=BB.transform.position;
    
Upper.transform.position=BB.transform.position;
	
	
Ao.transform.position=BB.transform.position;
	}
	public void Update () 
	{
		
	}
	public void OnMouseUp()
	{
	      
		One.transform.position=BB.transform.position;
		Two.transform.position=BB.transform.position;
		Three.transform.position=BB.transform.position;
        Four.transform.position=BB.transform.position;
		
		Upper.transform.position=BB.transform.position;
		Ao.transform.position=BB.transform.position;
	
	// Position is a struct copy, so it is edited and then written back. For example, this object
	// at (3,5,0) and Sd at (0,0,-2) leave Sd at (3,5,-2).
	var oldValue = gameObject.transform.position.x;
    var newValue = Sd.transform.position;
    newValue.x = oldValue;
    Sd.transform.position = newValue;
        
    var oldValue2 = gameObject.transform.position.y;
    var newValue2 = Sd.transform.position;
    newValue2.y = oldValue2;
    Sd.transform.position = newValue2;
		BB.GetComponent<add>().slo=1;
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
