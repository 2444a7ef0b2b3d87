/*
 * Moves the object one grid unit at a time in a random free horizontal direction, treating
 * positions listed in add.playerInventory as blocked. Start records the current cell in pasa and
 * calls kabo, which picks a free neighbour and sets the direction anal, target nasa and start
 * coordinate ziva. Update slides the object toward nasa, snaps to it on arrival and calls kabo for
 * the next step.
 */
using UnityEngine;

using System.Collections.Generic;

[System.Serializable]
public class zombcntrol : MonoBehaviour
{
	/// <summary>
	/// Direction codes of the free neighbours from the latest kabo call; pasas, zivas and nasas
	/// hold matching entries at the same index. These lists are static, so all instances share
	/// them, and each kabo call clears and refills them.
	/// </summary>
	[System.NonSerialized]
	public static List<int> hren = new List<int>();

	public GameObject BB;

	public GameObject trgt;

	public Vector3 pasa;

	public Vector3 nasa;

	public int anal;

	public int kuda;

	public int randa;

	public float ziva;

	public int mizda;

	public int lavi;

	public int koko;

	public Animator anim;

	[System.NonSerialized]
	public static List<Vector3> pasas = new List<Vector3>();

	[System.NonSerialized]
	public static List<float> zivas = new List<float>();

	[System.NonSerialized]
	public static List<Vector3> nasas = new List<Vector3>();

	public virtual void Start()
	{
		anim = (Animator)GetComponent(typeof(Animator));
		anim.Play("angry");
		kuda = 0;
		mizda = 0;
		lavi = 0;
		// pasa is the cell kabo searches around; Update changes it only when a step completes.
		pasa = transform.position;
		print(pasa.x + "!!!!!!!!!!");
		kabo();
	}

	public virtual void Update()
	{
		// While mizda is positive and the object is above y -10, lavi counts frames and triggers
		// kabo after 300, and the object faces the yaw for mizda.
		if (!(transform.position.y <= -10) && mizda > 0)
		{
			if (lavi > 300)
			{
				lavi = 0;
				kabo();
			}
			lavi++;
			if (mizda == 1)
			{
				transform.rotation = Quaternion.Euler(0, 90, 0);
				anim.Play("angry");
				transform.rotation = Quaternion.Euler(0, 90, 0);
			}
			if (mizda == 2)
			{
				transform.rotation = Quaternion.Euler(0, 180, 0);
				anim.Play("angry");
				transform.rotation = Quaternion.Euler(0, 180, 0);
			}
			if (mizda == 3)
			{
				transform.rotation = Quaternion.Euler(0, -90, 0);
				anim.Play("angry");
				transform.rotation = Quaternion.Euler(0, -90, 0);
			}
			if (mizda == 4)
			{
				transform.rotation = Quaternion.Euler(0, 0, 0);
				anim.Play("angry");
				transform.rotation = Quaternion.Euler(0, 0, 0);
			}
		}
		// kuda 0 means no step is running, so the object stays still until kabo starts one.
		if (kuda <= 0)
		{
			return;
		}
		// kabo starts kuda at 1, so a step not finished within about 300 frames is re-planned.
		kuda++;
		if (kuda > 300)
		{
			kuda = 0;
			kabo();
		}
		// Codes 1 to 4 move along +x, -z, -x and +z, with yaw 90, 180, -90 and 0.
		if (anal == 1)
		{
			anim.Play("zombe");
			Vector3 position = transform.position;
			position.x += 0.01f;
			transform.position = position;
			transform.rotation = Quaternion.Euler(0, 90, 0);
			// From x 5 at 0.01 per frame, x reaches 6 after about 100 frames; snapping to nasa
			// then removes float drift.
			if (!(transform.position.x < ziva + 1f))
			{
				transform.position = nasa;
				pasa = nasa;
				kuda = 0;
				kabo();
			}
		}
		if (anal == 2)
		{
			anim.Play("zombe");
			Vector3 position2 = transform.position;
			position2.z -= 0.01f;
			transform.position = position2;
			transform.rotation = Quaternion.Euler(0, 180, 0);
			if (!(transform.position.z > ziva - 1f))
			{
				transform.position = nasa;
				pasa = nasa;
				kuda = 0;
				kabo();
			}
		}
		if (anal == 3)
		{
			anim.Play("zombe");
			Vector3 position3 = transform.position;
			position3.x -= 0.01f;
			transform.position = position3;
			transform.rotation = Quaternion.Euler(0, -90, 0);
			if (!(transform.position.x > ziva - 1f))
			{
				transform.position = nasa;
				pasa = nasa;
				kuda = 0;
				kabo();
			}
		}
		if (anal == 4)
		{
			anim.Play("zombe");
			Vector3 position4 = transform.position;
			position4.z += 0.01f;
			transform.position = position4;
			transform.rotation = Quaternion.Euler(0, 0, 0);
			if (!(transform.position.z < ziva + 1f))
			{
				transform.position = nasa;
				pasa = nasa;
				kuda = 0;
				kabo();
			}
		}
	}

	public virtual void kabo()
	{
		hren.Clear();
		pasas.Clear();
		zivas.Clear();
		nasas.Clear();
		mizda = 0;
		lavi = 0;
		// A negative IndexOf means this neighbour is not in add.playerInventory, so it counts as
		// free.
		int num2 = add.playerInventory.IndexOf(new Vector3(pasa.x + 1, pasa.y, pasa.z));
		if (num2 < 0)
		{
			hren.Add(1);
			pasas.Add(pasa);
			zivas.Add(pasa.x);
			nasas.Add(new Vector3(pasa.x + 1, pasa.y, pasa.z));
		}
		int num3 = add.playerInventory.IndexOf(new Vector3(pasa.x, pasa.y, pasa.z - 1));
		if (num3 < 0)
		{
			hren.Add(2);
			pasas.Add(pasa);
			zivas.Add(pasa.z);
			nasas.Add(new Vector3(pasa.x, pasa.y, pasa.z - 1));
		}
		int num4 = add.playerInventory.IndexOf(new Vector3(pasa.x - 1, pasa.y, pasa.z));
		if (num4 < 0)
		{
			hren.Add(3);
			pasas.Add(pasa);
			zivas.Add(pasa.x);
			nasas.Add(new Vector3(pasa.x - 1, pasa.y, pasa.z));
		}
		int num5 = add.playerInventory.IndexOf(new Vector3(pasa.x, pasa.y, pasa.z + 1));
		if (num5 < 0)
		{
			hren.Add(4);
			pasas.Add(pasa);
			zivas.Add(pasa.z);
			nasas.Add(new Vector3(pasa.x, pasa.y, pasa.z + 1));
		}
		// koko ends as the number of free neighbours; at zero, anal, nasa, ziva and kuda keep
		// their previous values.
		koko = 0;
		foreach (int direction in hren)
		{
			koko++;
		}
		if (koko > 0)
		{
			// The int overload of Random.Range excludes its upper bound, so randa is a valid index
			// into all four lists.
			randa = UnityEngine.Random.Range(0, koko);
			anal = hren[randa];
			pasa = pasas[randa];
			nasa = nasas[randa];
			ziva = zivas[randa];
		}
		if (koko > 0)
		{
			kuda = 1;
		}
		if (mizda > 0)
		{
			kuda = 0;
		}
	}
}
