/*
 * Moves a walker one grid unit at a time through cells not listed in add.playerInventory, leaving
 * a cloned block in each cell it leaves. kabo picks a random free neighbour, or a fall when the
 * cell below is free, and starts motion. Update then slides the walker 0.05 per frame until one
 * unit is covered, after which kubi records the old cell and kabo picks again.
 */
using UnityEngine;


 using System.Collections.Generic; 



[System.Serializable]
public class voda : MonoBehaviour

{
	public GameObject BB;
  /// <summary>
  /// These are parallel candidate lists: index i holds a direction code, a start cell, the start
  /// coordinate on the moving axis and a target cell. They are static and shared by every instance,
  /// so kabo fills them and reads them within one call.
  /// </summary>
  [System.NonSerialized]
  public static List<int> hren = new List<int>();
    [System.NonSerialized]
    public static List<Vector3> pasas = new List<Vector3>();
    [System.NonSerialized]
    public static List<float> zivas = new List<float>();
     [System.NonSerialized]
     public static List<Vector3> nasas = new List<Vector3>();
     
     public GameObject trgt;
    public GameObject cloner;
     public Vector3 pasa;
     public Vector3 nasa;
      public int anal;
     public int kuda;
     public int randa;
    public float ziva;
     public int mizda;
     public int lavi;
     public int koko;
     public GameObject clonelo;
     public string psi = "";
       public int clu;
      public int ik = -1;
      public int randl;
 public void Start()
	{
	
      kuda=0;
     mizda=0;
     lavi=0;
	 pasa = transform.position;
	 print(pasa.x+"!!!!!!!!!!");
	 kabo();
	}
 public void kubi()
 {
 // pasa is still the cell being left, because every caller updates pasa only after this call. A
 // clone is made only when that cell is not yet recorded, and adding to playerInventory and types
 // together keeps their indexes paired.
 ik=add.playerInventory.IndexOf(pasa);
	 if(ik< 0)
       {
clonelo = Instantiate(GameObject.Find(psi));
    BB.GetComponent<add>().schet=BB.GetComponent<add>().schet+1;
         clonelo.name="clone"+BB.GetComponent<add>().schet;
         clonelo.tag="clone";
        clonelo.transform.position=pasa;
        add.playerInventory.Add(pasa);
         add.types.Add(clu);
        
       
       }
 }
 public void Update()
 {
 if(kuda>0)
 {
   if(transform.position.y>-1)
 {
kuda=kuda+1;

// A move not finished within 300 frames is dropped, and a new direction is chosen from pasa.
if(kuda>300)
 {
 kuda=0;
 kabo();
  
 }
 
 if(anal==1)
 {
 psi="cbe-57";
 clu=57;
     var oldValue = transform.position.x+0.05f;
    var newValue = transform.position;
    newValue.x = oldValue;
    transform.position = newValue;

    transform.rotation = Quaternion.Euler(0, 90, 0);
   // At 0.05 per frame, a one-unit move takes about 20 frames. Snapping to nasa removes the drift
   // from summed floats, so later IndexOf lookups see whole-unit coordinates.
   if(transform.position.x>=ziva+1)
 {
 transform.position=nasa;
    kubi();
 pasa=nasa;
 kuda=0;
   
 kabo();
 }
   }
 if(anal==2)
 {
 psi="cbe-57";
 clu=57;
 var oldValue3 = transform.position.z-0.05f;
    var newValue3 = transform.position;
    newValue3.z = oldValue3;
    transform.position = newValue3;

    transform.rotation = Quaternion.Euler(0, 180, 0);
 if(transform.position.z<=ziva-1)
 {
 kubi();
 
 
 transform.position=nasa;
 pasa=nasa; 
  kuda=0;
   
 kabo();
 }
   }
 if(anal==3)
 {
  psi="cbe-57";
  clu=57;
 var oldValue5 = transform.position.x-0.05f;
    var newValue5 = transform.position;
    newValue5.x = oldValue5;
    transform.position = newValue5;

    transform.rotation = Quaternion.Euler(0, -90, 0);
   if(transform.position.x<=ziva-1)
 {
kubi();
 transform.position=nasa;
 pasa=nasa;
  kuda=0;
   
 kabo();
 }
   }
 if(anal==4)
 {
  psi="cbe-57";
  clu=57;
  var oldValue7 = transform.position.z+0.05f;
    var newValue7 = transform.position;
    newValue7.z = oldValue7;
    transform.position = newValue7;
    transform.rotation = Quaternion.Euler(0, 0, 0);

 if(transform.position.z>=ziva+1)
 {
 kubi();
 transform.position=nasa;
 pasa=nasa;
  kuda=0;
   
 kabo();
 }
   }
 if(anal==5)
 {
 psi="cbe-54";
 clu=54;
 var oldValue9 = transform.position.y-0.05f;
    var newValue9 = transform.position;
    newValue9.y = oldValue9;
    transform.position = newValue9;

    transform.rotation = Quaternion.Euler(0, 0, 0);

   if(transform.position.y<=ziva-1)
 {
 kubi();
 transform.position=nasa;
 pasa=nasa;
  kuda=0;
   
 kabo();
 }
 }
 
 // Example: falling from y 0, the first step reaches -0.05. That is short of the -1 target but
 // below 0, so the y 0 cell is recorded and the walker is destroyed.
 if(transform.position.y<0)
 {
 kubi();
 Destroy(gameObject);
 }
 }}
 }
 public void kabo()
 {
 hren.Clear();
   pasas.Clear();
    zivas.Clear();
    nasas.Clear();
     mizda = 0;
   lavi = 0;
  
     var tat1=add.playerInventory.IndexOf (new Vector3 (pasa.x+1, pasa.y, pasa.z));

     
      if(tat1< 0)
    {
      
     
         hren.Add(1);

          pasas.Add(pasa);
    zivas.Add(pasa.x);
    nasas.Add(new Vector3(pasa.x+1, pasa.y, pasa.z));
            }
      var tat2=add.playerInventory.IndexOf (new Vector3(pasa.x, pasa.y, pasa.z-1));
      if(tat2< 0)
    {
         hren.Add(2);

  pasas.Add(pasa);
    zivas.Add(pasa.z);
    nasas.Add(new Vector3(pasa.x, pasa.y, pasa.z-1));


   }
      var tat3=add.playerInventory.IndexOf (new Vector3(pasa.x-1, pasa.y, pasa.z));
      if(tat3< 0)
    {
  hren.Add(3);

  pasas.Add(pasa);
    zivas.Add(pasa.x);
    nasas.Add(new Vector3(pasa.x-1, pasa.y, pasa.z));
     }
      var tat4=add.playerInventory.IndexOf (new Vector3(pasa.x, pasa.y, pasa.z+1));
      if(tat4< 0)
    {
     hren.Add(4);

       pasas.Add(pasa);
    zivas.Add(pasa.z);
    nasas.Add(new Vector3(pasa.x, pasa.y, pasa.z+1));


   }  
      // A free cell below overrides the sideways options, because the lists are cleared so only
      // the fall remains.
      var tatg=add.playerInventory.IndexOf (new Vector3(transform.position.x, transform.position.y-1, transform.position.z));
      if(tatg< 0)
    {
    hren.Clear();
   pasas.Clear();
    zivas.Clear();
    nasas.Clear();
    hren.Add(5);

    pasas.Add(pasa);
    zivas.Add(pasa.y);
    nasas.Add(new Vector3(pasa.x, pasa.y-1, pasa.z));
     }
    koko=0;
   foreach (var hrs in hren) 
{
koko=koko+1;
}
    // Example: with +x and -z free, koko is 2 and Random.Range(0, 2) returns 0 or 1, choosing
    // direction 1 or 2. With no free neighbour, the walker records its cell and removes itself.
    if(koko>0)
   {
       randa= Random.Range(0, koko);
       anal=hren[randa];
       pasa=pasas[randa];
       nasa=nasas[randa];
        ziva=zivas[randa];
   }
   else
   {
   kubi();
   Destroy(gameObject);
   }
if(koko>0)
   {
   kuda=1;
   }
   if(mizda>0)
   {
   kuda=0;
   }
 	 
 }
}
