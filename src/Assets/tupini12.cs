/*
 * On mouse release, copies typer into TypeBox on BB's add component and moves Sd to this object's
 * x only, keeping Sd's y and z. Hovering sets noo there to 1, and leaving sets it to 0.
 */
using UnityEngine;


[System.Serializable]
public class tupini12 : MonoBehaviour

{
		public GameObject BB;
		 public GameObject Sd;
		 public int typer;
	public void Start()
	{
	print (Sd.transform.position.x);
		
	}

	public void Update () 
	{

	}
   public void OnMouseUp()
  {
 BB.GetComponent<add>().TypeBox=typer;
 var oldValue = gameObject.transform.position.x;
    var newValue = Sd.transform.position;
    newValue.x = oldValue;
    Sd.transform.position = newValue;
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
