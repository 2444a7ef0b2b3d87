using System;
using System.Collections;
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

	public int anal;

	public int kuda;

	public int randa;

	public float ziva;

	public int mizda;

	[NonSerialized]
	public static List<int> hren = new List<int>();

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
		pasa = base.transform.position;
		MonoBehaviour.print(pasa.x + "!!!!!!!!!!");
		kabo();
	}

	public virtual void kubi()
	{
	}

	public virtual void Update()
	{
		if (kuda > 0)
		{
			if (!(base.transform.position.y <= -1))
			{
				kuda++;
				if (kuda > 0x12C)
				{
					kuda = 0;
					kabo();
				}
				if (anal == 1)
				{
					Vector3 vector = default(Vector3);
					Vector3 vector2 = base.transform.position;
					float num = vector2.x + (0.03f);
					vector2.x = num;
					vector = (base.transform.position = vector2);
					Quaternion quaternion = default(Quaternion);
					Quaternion quaternion2 = base.transform.rotation;
					float num2 = -(0.01f);
					quaternion2.y = num2;
					quaternion = (base.transform.rotation = quaternion2);
					Quaternion quaternion3 = default(Quaternion);
					Quaternion quaternion4 = base.transform.rotation;
					float num3 = 0.99f;
					quaternion4.y = num3;
					quaternion3 = (base.transform.rotation = quaternion4);
					if (!(base.transform.position.x < (ziva + 1f)))
					{
						base.transform.position = nasa;
						kubi();
						pasa = nasa;
						kuda = 0;
						kabo();
					}
				}
				if (anal == 2)
				{
					Vector3 vector3 = default(Vector3);
					Vector3 vector4 = base.transform.position;
					float num4 = vector4.z - (0.03f);
					vector4.z = num4;
					vector3 = (base.transform.position = vector4);
					Quaternion quaternion5 = default(Quaternion);
					Quaternion quaternion6 = base.transform.rotation;
					float num5 = 1.8f;
					quaternion6.y = num5;
					quaternion5 = (base.transform.rotation = quaternion6);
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
					Vector3 vector5 = default(Vector3);
					Vector3 vector6 = base.transform.position;
					float num6 = vector6.x - (0.03f);
					vector6.x = num6;
					vector5 = (base.transform.position = vector6);
					Quaternion quaternion7 = default(Quaternion);
					Quaternion quaternion8 = base.transform.rotation;
					float num7 = -(0.01f);
					quaternion8.y = num7;
					quaternion7 = (base.transform.rotation = quaternion8);
					Quaternion quaternion9 = default(Quaternion);
					Quaternion quaternion10 = base.transform.rotation;
					float num8 = -0.99f;
					quaternion10.y = num8;
					quaternion9 = (base.transform.rotation = quaternion10);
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
					Vector3 vector7 = default(Vector3);
					Vector3 vector8 = base.transform.position;
					float num9 = vector8.z + (0.03f);
					vector8.z = num9;
					vector7 = (base.transform.position = vector8);
					Quaternion quaternion11 = default(Quaternion);
					Quaternion quaternion12 = base.transform.rotation;
					float num10 = (0);
					quaternion12.y = num10;
					quaternion11 = (base.transform.rotation = quaternion12);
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
					Vector3 vector9 = default(Vector3);
					Vector3 vector10 = base.transform.position;
					float num11 = vector10.y - (0.03f);
					vector10.y = num11;
					vector9 = (base.transform.position = vector10);
					Quaternion quaternion13 = default(Quaternion);
					Quaternion quaternion14 = base.transform.rotation;
					float num12 = -(0.01f);
					quaternion14.y = num12;
					quaternion13 = (base.transform.rotation = quaternion14);
					if (!(base.transform.position.y > (ziva - 1f)))
					{
						kubi();
						base.transform.position = nasa;
						pasa = nasa;
						kuda = 0;
						kabo();
					}
				}
				if (!(base.transform.position.y >= (0)))
				{
					kubi();
					UnityEngine.Object.Destroy(gameObject);
				}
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
