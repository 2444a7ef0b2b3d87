/*
 * Each click steps po through 1, 2, 0 and repeats, setting i's sprite and kaj on BB's add
 * component to match. Palka is shown for every value except 0, and each click also moves the
 * object tagged zadi to a fixed point.
 */
using UnityEngine;


using UnityEngine.UI;

[System.Serializable]
public class trigkva : MonoBehaviour

{
		
		public Sprite sprite1;
    public Sprite sprite2;
		public Sprite sprite3;
		
 			public Image i;
 	public int po;
 	
 	public GameObject BB;
 	
 	public GameObject kubi;
 	
 	public GameObject palka;
    
	public void Start()
	{
	po=0;
		
	}

	public void Update () 
	{
  
	}
	 public void OnMouseDown()
 {
// Needs an active object tagged zadi, because the lookup result is used without a null check.
kubi = GameObject.FindGameObjectWithTag("zadi");
	kubi.transform.position=new Vector3(-1000, -1000, -1050);
	po=po+1;
 if (po>=3)
 po=0;

if (po==0)
{
i.sprite=sprite1;
BB.GetComponent<add>().kaj=0;
palka.SetActive(false);
}
 if (po==1)
 {
i.sprite=sprite2;
BB.GetComponent<add>().kaj=1;
palka.SetActive(true);
}
 if (po==2)
 {
i.sprite=sprite3;
BB.GetComponent<add>().kaj=2;
palka.SetActive(true);
}
 }
   
}
