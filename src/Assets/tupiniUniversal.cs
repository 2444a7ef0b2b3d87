/*
 * When OnPointerUp is invoked, shows this object's sprite in i. It then turns the TypeBox value
 * already on BB's add component into a name string stored in prewcub, replaces TypeBox with inna,
 * and moves the object tagged zadi to a fixed point. The order matters, because the name comes
 * from the previous TypeBox and not from inna. Hovering sets noo to 1, and leaving sets it to 0.
 */
using UnityEngine;


using UnityEngine.UI;

[System.Serializable]
public class tupiniUniversal : MonoBehaviour

{
public GameObject BB;
public GameObject kubi;
 	public int inna;
        public Sprite sprite3;
        public Image i;
       public void Start()
	{
		
	}

	public void Update () 
	{

	}
      public void OnPointerUp()
      {
    
 // GetComponentInChildren checks this object before its children, so an Image found here is the
 // one used; at least one Image must exist.
 i.sprite=gameObject.GetComponentInChildren<Image>().sprite;
 
 var vb=BB.GetComponent<add>().TypeBox;   

// Values with no branch, such as 0 or anything above 33, leave prewcub unchanged.
if (vb==1)
{
BB.GetComponent<add>().prewcub="Cube";
}
else if (vb==2)
{
BB.GetComponent<add>().prewcub="Cube1";
}
else if (vb==3)
{
BB.GetComponent<add>().prewcub="Cube2";
}
else if (vb==4)
{
BB.GetComponent<add>().prewcub="Sphere";
}
else if (vb==5)
{
BB.GetComponent<add>().prewcub="kva";
}
else if (vb==6)
{
BB.GetComponent<add>().prewcub="Cube3";
}
else if (vb==7)
{
BB.GetComponent<add>().prewcub="Cube4";
}
else if (vb==8)
{
BB.GetComponent<add>().prewcub="Cube5";
}
else if (vb==9)
{
BB.GetComponent<add>().prewcub="Cube6";
}
else if (vb==10)
{
BB.GetComponent<add>().prewcub="Cube7";
}
else if (vb==12)
{
BB.GetComponent<add>().prewcub="Cube8";
}
else if (vb==13)
{
BB.GetComponent<add>().prewcub="Cube9";
}
else if (vb==14)
{
BB.GetComponent<add>().prewcub="Cube10";
}
else if (vb==15)
{
BB.GetComponent<add>().prewcub="travaza";
}
else if (vb==16)
{
BB.GetComponent<add>().prewcub="grz";
}
else if (vb==17)
{
BB.GetComponent<add>().prewcub="cbe-18";
}
else if (vb==18)
{
BB.GetComponent<add>().prewcub="cbe-18";
}
else if (vb==19)
{
BB.GetComponent<add>().prewcub="cbe-19";
}
else if (vb==20)
{
BB.GetComponent<add>().prewcub="cbe-20";
}
else if (vb==21)
{
BB.GetComponent<add>().prewcub="cbe-21";
}
else if (vb==22)
{
BB.GetComponent<add>().prewcub="cbe-22";
}
else if (vb==23)
{
BB.GetComponent<add>().prewcub="cbe-23";
}
else if (vb==24)
{
BB.GetComponent<add>().prewcub="cbe-24";
}
else if (vb==25)
{
BB.GetComponent<add>().prewcub="cbe-25";
}
else if (vb==26)
{
BB.GetComponent<add>().prewcub="cbe-26";
}
else if (vb==27)
{
BB.GetComponent<add>().prewcub="cbe-27";
}
else if (vb==28)
{
BB.GetComponent<add>().prewcub="cbe-28";
}
else if (vb==29)
{
BB.GetComponent<add>().prewcub="cbe-29";
}
else if (vb==30)
{
BB.GetComponent<add>().prewcub="cbe-30";
}
else if (vb==31)
{
BB.GetComponent<add>().prewcub="cbe-31";
}
else if (vb==32)
{
BB.GetComponent<add>().prewcub="cbe-32";
}
else if (vb==33)
{
BB.GetComponent<add>().prewcub="cbe-34";
}

// For example, TypeBox 4 and inna 7 give prewcub "Sphere", and TypeBox then becomes 7.
BB.GetComponent<add>().TypeBox=inna;
// Needs an active object tagged zadi, because the lookup result is used without a null check.
kubi = GameObject.FindGameObjectWithTag("zadi");

 kubi.transform.position=new Vector3(-1000, -1000, -1050);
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
