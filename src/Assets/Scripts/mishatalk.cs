/*
 * Walks this object across a unit grid one cell at a time, steering around cells listed in
 * add.playerInventory and dropping whenever the cell beneath it is free. kabo looks at the four
 * horizontal neighbours and the cell below, picks one open direction, and stores its code in anal,
 * the target cell in nasa and the start coordinate on the moving axis in ziva. Update slides the
 * transform 0.03 units per frame along that axis until it has covered one unit, snaps it to nasa
 * and calls kabo again. kuda is both the running flag and a frame counter that forces a new choice
 * after 300 frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class mishatalk : MonoBehaviour
{
	public GameObject BB;

	public GameObject trgt;

	public GameObject cloner;

	public Vector3 pasa;

	public Vector3 nasa;

	/// <summary>
	/// Current direction code, numbered as in hren.
	/// </summary>
	public int anal;

	public int kuda;

	public int randa;

	public float ziva;

	public int mizda;

	/// <summary>
	/// Direction codes of the open moves found by the last kabo call: 1 is +x, 2 is -z, 3 is -x, 4
	/// is +z and 5 is a fall in -y. It is static, so all instances share it; kabo clears, fills and
	/// reads it within a single call.
	/// </summary>
	[NonSerialized]
	public static List<int> hren = new List<int>();

	/// <summary>
	/// Parallel to hren, so entry i here, in zivas and in nasas belongs to direction hren[i]: pasas
	/// holds the start cell, zivas its coordinate on the moving axis and nasas the target cell.
	/// </summary>
	[NonSerialized]
	public static List<Vector3> pasas = new List<Vector3>();

	[NonSerialized]
	public static List<float> zivas = new List<float>();

	[NonSerialized]
	public static List<Vector3> nasas = new List<Vector3>();

	public int lavi;

	public int ims;

	public int koko;

	public GameObject clonelo;

	public mishatalk()
	{
	}

	public virtual void Start()
	{
		ims = 0;
		kuda = 0;
		mizda = 0;
		lavi = 0;
		// pasa is the cell the walk starts from; kabo probes the cells around it.
		pasa = base.transform.position;
		MonoBehaviour.print(pasa.x + "!!!!!!!!!!");
		kabo();
	}

	public virtual void kubi()
	{
	}

	public virtual void Update()
	{
		// kuda stays 0 until kabo finds at least one open direction, so an object with nowhere to
		// go does not move.
		if (kuda > 0)
		{
			// Nothing runs once the object has sunk to y <= -1.
			if (!(base.transform.position.y <= -1))
			{
				kuda++;
				// Timeout: after 300 frames in one move, kabo chooses again from pasa, which still
				// holds the start cell of that move.
				if (kuda > 300)
				{
					kuda = 0;
					kabo();
				}
				if (anal == 1)
				{
					Vector3 position = base.transform.position;
					position.x += 0.03f;
					base.transform.position = position;
					Quaternion rotation = base.transform.rotation;
					// Raw quaternion components are written here, not Euler angles.
					rotation.y = -0.01f;
					base.transform.rotation = rotation;
					Quaternion rotation2 = base.transform.rotation;
					rotation2.y = 0.99f;
					base.transform.rotation = rotation2;
					// ziva is the start x, so the move ends once x is one unit past it; starting
					// at x = 2, 34 steps of 0.03 reach 3.02, and the snap to nasa removes the
					// overshoot.
					if (!(base.transform.position.x < (ziva + 1f)))
					{
						// Making nasa the new pasa lets the next kabo probe around the cell just
						// reached.
						base.transform.position = nasa;
						kubi();
						pasa = nasa;
						kuda = 0;
						kabo();
					}
				}
				if (anal == 2)
				{
					Vector3 position = base.transform.position;
					position.z -= 0.03f;
					base.transform.position = position;
					Quaternion rotation = base.transform.rotation;
					rotation.y = 1.8f;
					base.transform.rotation = rotation;
					// Mirror of the +x test: the move ends once z has dropped one unit below its
					// start.
					if (!(base.transform.position.z > (ziva - 1f)))
					{
						kubi();
						base.transform.position = nasa;
						pasa = nasa;
						kuda = 0;
						kabo();
					}
				}
				if (anal == 3)
				{
					Vector3 position = base.transform.position;
					position.x -= 0.03f;
					base.transform.position = position;
					Quaternion rotation = base.transform.rotation;
					rotation.y = -0.01f;
					base.transform.rotation = rotation;
					Quaternion rotation2 = base.transform.rotation;
					rotation2.y = -0.99f;
					base.transform.rotation = rotation2;
					if (!(base.transform.position.x > (ziva - 1f)))
					{
						kubi();
						base.transform.position = nasa;
						pasa = nasa;
						kuda = 0;
						kabo();
					}
				}
				if (anal == 4)
				{
					Vector3 position = base.transform.position;
					position.z += 0.03f;
					base.transform.position = position;
					Quaternion rotation = base.transform.rotation;
					rotation.y = 0;
					base.transform.rotation = rotation;
					if (!(base.transform.position.z < (ziva + 1f)))
					{
						kubi();
						base.transform.position = nasa;
						pasa = nasa;
						kuda = 0;
						kabo();
					}
				}
				if (anal == 5)
				{
					Vector3 position = base.transform.position;
					position.y -= 0.03f;
					base.transform.position = position;
					Quaternion rotation = base.transform.rotation;
					rotation.y = -0.01f;
					base.transform.rotation = rotation;
					// For a fall, ziva holds the start y, so the drop stops after one unit and
					// kabo then checks whether the next cell down is free too.
					if (!(base.transform.position.y > (ziva - 1f)))
					{
						kubi();
						base.transform.position = nasa;
						pasa = nasa;
						kuda = 0;
						kabo();
					}
				}
				// A fall that carries the object below y = 0 destroys it, after calling kubi,
				// which is empty here.
				if (!(base.transform.position.y >= (0)))
				{
					kubi();
					UnityEngine.Object.Destroy(gameObject);
				}
			}
		}
	}

	/// <summary>
	/// A neighbour counts as open only when its exact Vector3 is absent from add.playerInventory,
	/// because IndexOf compares the components exactly.
	/// </summary>
	public virtual void kabo()
	{
		hren.Clear();
		pasas.Clear();
		zivas.Clear();
		nasas.Clear();
		mizda = 0;
		lavi = 0;
		int num2 = add.playerInventory.IndexOf(new Vector3((pasa.x + 1), pasa.y, pasa.z));
		if (num2 < 0)
		{
			hren.Add(1);
			pasas.Add(pasa);
			zivas.Add(pasa.x);
			nasas.Add(new Vector3((pasa.x + 1), pasa.y, pasa.z));
		}
		int num3 = add.playerInventory.IndexOf(new Vector3(pasa.x, pasa.y, (pasa.z - 1)));
		if (num3 < 0)
		{
			hren.Add(2);
			pasas.Add(pasa);
			zivas.Add(pasa.z);
			nasas.Add(new Vector3(pasa.x, pasa.y, (pasa.z - 1)));
		}
		int num4 = add.playerInventory.IndexOf(new Vector3((pasa.x - 1), pasa.y, pasa.z));
		if (num4 < 0)
		{
			hren.Add(3);
			pasas.Add(pasa);
			zivas.Add(pasa.x);
			nasas.Add(new Vector3((pasa.x - 1), pasa.y, pasa.z));
		}
		int num5 = add.playerInventory.IndexOf(new Vector3(pasa.x, pasa.y, (pasa.z + 1)));
		if (num5 < 0)
		{
			hren.Add(4);
			pasas.Add(pasa);
			zivas.Add(pasa.z);
			nasas.Add(new Vector3(pasa.x, pasa.y, (pasa.z + 1)));
		}
		// The cell below is tested from the current transform, not from pasa; if it is free, every
		// horizontal option is dropped, so falling always wins.
		int num6 = add.playerInventory.IndexOf(new Vector3(base.transform.position.x, (base.transform.position.y - 1), base.transform.position.z));
		if (num6 < 0)
		{
			hren.Clear();
			pasas.Clear();
			zivas.Clear();
			nasas.Clear();
			hren.Add(5);
			pasas.Add(pasa);
			zivas.Add(pasa.y);
			nasas.Add(new Vector3(pasa.x, (pasa.y - 1), pasa.z));
		}
		koko = 0;
		ims = 0;
		// koko ends as the candidate count, and ims becomes 1 when the current direction anal is
		// still among the candidates.
		foreach (int direction in hren)
		{
			koko++;
			if (hren[koko - 1] == anal)
			{
				ims = 1;
			}
		}
		if (koko > 0)
		{
			// randa carries over from the previous call. The old index is kept only if it is still
			// in range and still holds anal; otherwise a fresh index in 0..koko-1 is drawn. For
			// example, with hren = [2, 4], anal = 4 and randa = 1, the walker keeps going +z.
			if (ims == 0)
			{
				randa = UnityEngine.Random.Range(0, koko);
			}
			if (randa > (koko - 1))
			{
				randa = UnityEngine.Random.Range(0, koko);
			}
			if (anal != hren[randa])
			{
				randa = UnityEngine.Random.Range(0, koko);
			}
			anal = hren[randa];
			pasa = pasas[randa];
			nasa = nasas[randa];
			ziva = zivas[randa];
		}
		else
		{
			// With no open cell, kubi is called and kuda keeps its value; after the reset in
			// Update that value is 0, so the object stays still.
			kubi();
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

	public virtual void Main()
	{
	}
}
