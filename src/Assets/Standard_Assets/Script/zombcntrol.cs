using UnityEngine;

using System.Collections.Generic;

[System.Serializable]
public class zombcntrol : MonoBehaviour
{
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
		pasa = transform.position;
		print(pasa.x + "!!!!!!!!!!");
		kabo();
	}

	public virtual void Update()
	{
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
				Quaternion rotation = transform.rotation;
				rotation.y = 0.7f;
				transform.rotation = rotation;
				anim.Play("angry");
				Quaternion rotation2 = transform.rotation;
				rotation2.y = 0.7f;
				transform.rotation = rotation2;
			}
			if (mizda == 2)
			{
				Quaternion rotation3 = transform.rotation;
				rotation3.y = 1.8f;
				transform.rotation = rotation3;
				anim.Play("angry");
				Quaternion rotation4 = transform.rotation;
				rotation4.y = 1.8f;
				transform.rotation = rotation4;
			}
			if (mizda == 3)
			{
				Quaternion rotation5 = transform.rotation;
				rotation5.y = -0.7f;
				transform.rotation = rotation5;
				anim.Play("angry");
				Quaternion rotation6 = transform.rotation;
				rotation6.y = -0.7f;
				transform.rotation = rotation6;
			}
			if (mizda == 4)
			{
				Quaternion rotation7 = transform.rotation;
				rotation7.y = 0;
				transform.rotation = rotation7;
				anim.Play("angry");
				Quaternion rotation8 = transform.rotation;
				rotation8.y = 0;
				transform.rotation = rotation8;
			}
		}
		if (kuda <= 0)
		{
			return;
		}
		kuda++;
		if (kuda > 300)
		{
			kuda = 0;
			kabo();
		}
		if (anal == 1)
		{
			anim.Play("zombe");
			Vector3 position = transform.position;
			position.x += 0.01f;
			transform.position = position;
			Quaternion rotation9 = transform.rotation;
			rotation9.y = 0.7f;
			transform.rotation = rotation9;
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
			Quaternion rotation10 = transform.rotation;
			rotation10.y = 1.8f;
			transform.rotation = rotation10;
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
			Quaternion rotation11 = transform.rotation;
			rotation11.y = -0.7f;
			transform.rotation = rotation11;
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
			Quaternion rotation12 = transform.rotation;
			rotation12.y = 0;
			transform.rotation = rotation12;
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
		koko = 0;
		foreach (int direction in hren)
		{
			koko++;
		}
		if (koko > 0)
		{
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
