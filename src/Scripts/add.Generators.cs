using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using System.Collections.Generic;

public partial class add : MonoBehaviour {
	public virtual void Startra()
	{
		float single;
		a = -25;
		i = -25;
		z = 0;
		while (mu > 0)
		{
			if (i == 26)
			{
				i = -25;
				a++;
			}
			if (a == 26)
			{
				i = -25;
				a = -25;
				z++;
			}
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
			int num = gcnt + 1;
			gcnt = num;
			gameObject.name = RuntimeServices.op_Addition("clone", num);
			gameObject.tag = "clone";
			int num1 = i;
			Vector3 vector3 = gameObject.transform.position;
			float single1 = (float)num1;
			vector3.z = single1;
			gameObject.transform.position = vector3;
			int num2 = a;
			Vector3 vector31 = gameObject.transform.position;
			single1 = (float)num2;
			vector31.x = single1;
			gameObject.transform.position = vector31;
			int num3 = z;
			Vector3 vector32 = gameObject.transform.position;
			single1 = (float)num3;
			vector32.y = single1;
			gameObject.transform.position = vector32;
			playerInventory.Add(new Vector3((float)a, (float)z, (float)i));
			types.Add(6);
			mu--;
			k++;
			i++;
		}
		gcnt = 0;
		schet = playerInventory.Count + 1;
		int num4 = 50;
		Vector3 vector33 = CC.transform.position;
		single = (float)num4;
		vector33.y = single;
		CC.transform.position = vector33;
		int num5 = 0;
		Vector3 vector34 = CC.transform.position;
		single = (float)num5;
		vector34.z = single;
		CC.transform.position = vector34;
		int num6 = 0;
		Vector3 vector35 = CC.transform.position;
		single = (float)num6;
		vector35.x = single;
		CC.transform.position = vector35;
		GameObject gameObject1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
		int num7 = gcnt + 1;
		gcnt = num7;
		gameObject1.name = RuntimeServices.op_Addition("clone", num7);
		gameObject1.tag = "clone";
		int num8 = 0;
		Vector3 vector36 = gameObject1.transform.position;
		single = (float)num8;
		vector36.z = single;
		gameObject1.transform.position = vector36;
		int num9 = 0;
		Vector3 vector37 = gameObject1.transform.position;
		single = (float)num9;
		vector37.x = single;
		gameObject1.transform.position = vector37;
		int num10 = 1;
		Vector3 vector38 = gameObject1.transform.position;
		single = (float)num10;
		vector38.y = single;
		gameObject1.transform.position = vector38;
		playerInventory.Add(new Vector3(0f, 1f, 0f));
		types.Add(6);
	}

	public virtual void Startrap()
	{
		float single;
		a = 0;
		i = 0;
		z = 0;
		while (mu > 0)
		{
			if (i >= 12)
			{
				i = 0;
				a++;
			}
			if (a >= 12)
			{
				i = 0;
				a = 0;
				z++;
			}
			i++;
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube2"));
			int num = gcnt + 1;
			gcnt = num;
			gameObject.name = RuntimeServices.op_Addition("clone", num);
			gameObject.tag = "clone";
			int num1 = i;
			Vector3 vector3 = gameObject.transform.position;
			float single1 = (float)num1;
			vector3.z = single1;
			gameObject.transform.position = vector3;
			int num2 = a;
			Vector3 vector31 = gameObject.transform.position;
			single1 = (float)num2;
			vector31.x = single1;
			gameObject.transform.position = vector31;
			int num3 = z;
			Vector3 vector32 = gameObject.transform.position;
			single1 = (float)num3;
			vector32.y = single1;
			gameObject.transform.position = vector32;
			playerInventory.Add(new Vector3((float)a, (float)z, (float)i));
			types.Add(3);
			mu--;
			k++;
		}
		gcnt = 0;
		schet = playerInventory.Count + 1;
		int num4 = 50;
		Vector3 vector33 = CC.transform.position;
		single = (float)num4;
		vector33.y = single;
		CC.transform.position = vector33;
		int num5 = 0;
		Vector3 vector34 = CC.transform.position;
		single = (float)num5;
		vector34.z = single;
		CC.transform.position = vector34;
		int num6 = 0;
		Vector3 vector35 = CC.transform.position;
		single = (float)num6;
		vector35.x = single;
		CC.transform.position = vector35;
		GUIEnabled = false;
	}

	public virtual void Update()
	{
		if ((!GUIEnabled ? false : kno.activeInHierarchy == true))
		{
			GUIEnabled = false;
		}
		float y = Explode.transform.position.y + 0.1f;
		Vector3 vector3 = Explode.transform.position;
		float single = y;
		vector3.y = single;
		Explode.transform.position = vector3;
	}

	public virtual void OnMouseDown()
	{
	}

	public virtual void derevo()
	{
		float single;
		sica = UnityEngine.Random.Range(0, 5);
		mus = 5 + sica;
		while (mus > 0)
		{
			ik = playerInventory.IndexOf(new Vector3((float)xd, (float)(mus + zd), (float)yd));
			if (ik < 0)
			{
				GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube5"));
				int num = gcnt + 1;
				gcnt = num;
				gameObject.name = RuntimeServices.op_Addition("clone", num);
				gameObject.tag = "clone";
				int num1 = yd;
				Vector3 vector3 = gameObject.transform.position;
				float single1 = (float)num1;
				vector3.z = single1;
				gameObject.transform.position = vector3;
				int num2 = xd;
				Vector3 vector31 = gameObject.transform.position;
				single1 = (float)num2;
				vector31.x = single1;
				gameObject.transform.position = vector31;
				int num3 = mus + zd;
				Vector3 vector32 = gameObject.transform.position;
				single1 = (float)num3;
				vector32.y = single1;
				gameObject.transform.position = vector32;
				playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z));
				types.Add(8);
			}
			mus--;
		}
		mus = 8;
		io = 0;
		zo = 8 + zd + sica;
		tica = UnityEngine.Random.Range(1, 3);
		while (mus > 0)
		{
			io++;
			if (io > tica)
			{
				io = 0;
				zo--;
			}
			ik = playerInventory.IndexOf(new Vector3((float)(xd - io), (float)zo, (float)(yd + io)));
			if (ik < 0)
			{
				GameObject gameObject1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("kva"));
				int num4 = gcnt + 1;
				gcnt = num4;
				gameObject1.name = RuntimeServices.op_Addition("clone", num4);
				gameObject1.tag = "clone";
				int num5 = yd + io;
				Vector3 vector36 = gameObject1.transform.position;
				single = (float)num5;
				vector36.z = single;
				gameObject1.transform.position = vector36;
				int num6 = xd - io;
				Vector3 vector37 = gameObject1.transform.position;
				single = (float)num6;
				vector37.x = single;
				gameObject1.transform.position = vector37;
				int num7 = zo;
				Vector3 vector38 = gameObject1.transform.position;
				single = (float)num7;
				vector38.y = single;
				gameObject1.transform.position = vector38;
				playerInventory.Add(new Vector3(gameObject1.transform.position.x, gameObject1.transform.position.y, gameObject1.transform.position.z));
				types.Add(5);
			}
			ik = playerInventory.IndexOf(new Vector3((float)(xd + io), (float)zo, (float)(yd + io)));
			if (ik < 0)
			{
				GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("kva"));
				int num8 = gcnt + 1;
				gcnt = num8;
				gameObject2.name = RuntimeServices.op_Addition("clone", num8);
				gameObject2.tag = "clone";
				int num9 = yd + io;
				Vector3 vector39 = gameObject2.transform.position;
				single = (float)num9;
				vector39.z = single;
				gameObject2.transform.position = vector39;
				int num10 = xd + io;
				Vector3 vector310 = gameObject2.transform.position;
				single = (float)num10;
				vector310.x = single;
				gameObject2.transform.position = vector310;
				int num11 = zo;
				Vector3 vector311 = gameObject2.transform.position;
				single = (float)num11;
				vector311.y = single;
				gameObject2.transform.position = vector311;
				playerInventory.Add(new Vector3(gameObject2.transform.position.x, gameObject2.transform.position.y, gameObject2.transform.position.z));
				types.Add(5);
			}
			ik = playerInventory.IndexOf(new Vector3((float)(xd + io), (float)zo, (float)(yd - io)));
			if (ik < 0)
			{
				GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("kva"));
				int num12 = gcnt + 1;
				gcnt = num12;
				gameObject3.name = RuntimeServices.op_Addition("clone", num12);
				gameObject3.tag = "clone";
				int num13 = yd - io;
				Vector3 vector312 = gameObject3.transform.position;
				single = (float)num13;
				vector312.z = single;
				gameObject3.transform.position = vector312;
				int num14 = xd + io;
				Vector3 vector313 = gameObject3.transform.position;
				single = (float)num14;
				vector313.x = single;
				gameObject3.transform.position = vector313;
				int num15 = zo;
				Vector3 vector314 = gameObject3.transform.position;
				single = (float)num15;
				vector314.y = single;
				gameObject3.transform.position = vector314;
				playerInventory.Add(new Vector3(gameObject3.transform.position.x, gameObject3.transform.position.y, gameObject3.transform.position.z));
				types.Add(5);
			}
			ik = playerInventory.IndexOf(new Vector3((float)(xd - io), (float)zo, (float)(yd - io)));
			if (ik < 0)
			{
				GameObject gameObject4 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("kva"));
				int num16 = gcnt + 1;
				gcnt = num16;
				gameObject4.name = RuntimeServices.op_Addition("clone", num16);
				gameObject4.tag = "clone";
				int num17 = yd - io;
				Vector3 vector315 = gameObject4.transform.position;
				single = (float)num17;
				vector315.z = single;
				gameObject4.transform.position = vector315;
				int num18 = xd - io;
				Vector3 vector316 = gameObject4.transform.position;
				single = (float)num18;
				vector316.x = single;
				gameObject4.transform.position = vector316;
				int num19 = zo;
				Vector3 vector317 = gameObject4.transform.position;
				single = (float)num19;
				vector317.y = single;
				gameObject4.transform.position = vector317;
				playerInventory.Add(new Vector3(gameObject4.transform.position.x, gameObject4.transform.position.y, gameObject4.transform.position.z));
				types.Add(5);
			}
			mus--;
		}
	}

	public virtual void derevol()
	{
		float single;
		sica = UnityEngine.Random.Range(0, 5);
		mus = 5 + sica;
		xd = UnityEngine.Random.Range(-400, 200);
		yd = UnityEngine.Random.Range(-400, 200);
		while (mus > 0)
		{
			ik = playerInventory.IndexOf(new Vector3((float)xd, (float)(mus + zd), (float)yd));
			if (ik < 0)
			{
				GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube5"));
				int num = gcnt + 1;
				gcnt = num;
				gameObject.name = RuntimeServices.op_Addition("clone", num);
				gameObject.tag = "clone";
				int num1 = yd;
				Vector3 vector3 = gameObject.transform.position;
				float single1 = (float)num1;
				vector3.z = single1;
				gameObject.transform.position = vector3;
				int num2 = xd;
				Vector3 vector31 = gameObject.transform.position;
				single1 = (float)num2;
				vector31.x = single1;
				gameObject.transform.position = vector31;
				int num3 = mus + zd;
				Vector3 vector32 = gameObject.transform.position;
				single1 = (float)num3;
				vector32.y = single1;
				gameObject.transform.position = vector32;
				playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z));
				types.Add(8);
			}
			mus--;
		}
		mus = 8;
		io = 0;
		zo = 8 + zd + sica;
		tica = UnityEngine.Random.Range(1, 3);
		while (mus > 0)
		{
			io++;
			if (io > tica)
			{
				io = 0;
				zo--;
			}
			ik = playerInventory.IndexOf(new Vector3((float)(xd - io), (float)zo, (float)(yd + io)));
			if (ik < 0)
			{
				GameObject gameObject1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
				int num4 = gcnt + 1;
				gcnt = num4;
				gameObject1.name = RuntimeServices.op_Addition("clone", num4);
				gameObject1.tag = "clone";
				int num5 = yd + io;
				Vector3 vector36 = gameObject1.transform.position;
				single = (float)num5;
				vector36.z = single;
				gameObject1.transform.position = vector36;
				int num6 = xd - io;
				Vector3 vector37 = gameObject1.transform.position;
				single = (float)num6;
				vector37.x = single;
				gameObject1.transform.position = vector37;
				int num7 = zo;
				Vector3 vector38 = gameObject1.transform.position;
				single = (float)num7;
				vector38.y = single;
				gameObject1.transform.position = vector38;
				playerInventory.Add(new Vector3(gameObject1.transform.position.x, gameObject1.transform.position.y, gameObject1.transform.position.z));
				types.Add(6);
			}
			ik = playerInventory.IndexOf(new Vector3((float)(xd + io), (float)zo, (float)(yd + io)));
			if (ik < 0)
			{
				GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
				int num8 = gcnt + 1;
				gcnt = num8;
				gameObject2.name = RuntimeServices.op_Addition("clone", num8);
				gameObject2.tag = "clone";
				int num9 = yd + io;
				Vector3 vector39 = gameObject2.transform.position;
				single = (float)num9;
				vector39.z = single;
				gameObject2.transform.position = vector39;
				int num10 = xd + io;
				Vector3 vector310 = gameObject2.transform.position;
				single = (float)num10;
				vector310.x = single;
				gameObject2.transform.position = vector310;
				int num11 = zo;
				Vector3 vector311 = gameObject2.transform.position;
				single = (float)num11;
				vector311.y = single;
				gameObject2.transform.position = vector311;
				playerInventory.Add(new Vector3(gameObject2.transform.position.x, gameObject2.transform.position.y, gameObject2.transform.position.z));
				types.Add(6);
			}
			ik = playerInventory.IndexOf(new Vector3((float)(xd + io), (float)zo, (float)(yd - io)));
			if (ik < 0)
			{
				GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
				int num12 = gcnt + 1;
				gcnt = num12;
				gameObject3.name = RuntimeServices.op_Addition("clone", num12);
				gameObject3.tag = "clone";
				int num13 = yd - io;
				Vector3 vector312 = gameObject3.transform.position;
				single = (float)num13;
				vector312.z = single;
				gameObject3.transform.position = vector312;
				int num14 = xd + io;
				Vector3 vector313 = gameObject3.transform.position;
				single = (float)num14;
				vector313.x = single;
				gameObject3.transform.position = vector313;
				int num15 = zo;
				Vector3 vector314 = gameObject3.transform.position;
				single = (float)num15;
				vector314.y = single;
				gameObject3.transform.position = vector314;
				playerInventory.Add(new Vector3(gameObject3.transform.position.x, gameObject3.transform.position.y, gameObject3.transform.position.z));
				types.Add(6);
			}
			ik = playerInventory.IndexOf(new Vector3((float)(xd - io), (float)zo, (float)(yd - io)));
			if (ik < 0)
			{
				GameObject gameObject4 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
				int num16 = gcnt + 1;
				gcnt = num16;
				gameObject4.name = RuntimeServices.op_Addition("clone", num16);
				gameObject4.tag = "clone";
				int num17 = yd - io;
				Vector3 vector315 = gameObject4.transform.position;
				single = (float)num17;
				vector315.z = single;
				gameObject4.transform.position = vector315;
				int num18 = xd - io;
				Vector3 vector316 = gameObject4.transform.position;
				single = (float)num18;
				vector316.x = single;
				gameObject4.transform.position = vector316;
				int num19 = zo;
				Vector3 vector317 = gameObject4.transform.position;
				single = (float)num19;
				vector317.y = single;
				gameObject4.transform.position = vector317;
				playerInventory.Add(new Vector3(gameObject4.transform.position.x, gameObject4.transform.position.y, gameObject4.transform.position.z));
				types.Add(6);
			}
			mus--;
		}
	}

	public virtual void Main()
	{
		GUIEnabled = false;
		selGridInt = -1;
		headz.enabled = false;
		float single = -300f;
		Vector3 vector3 = zi.transform.position;
		float single1 = single;
		vector3.y = single1;
		zi.transform.position = vector3;
		caf = 50;
		caf1 = 50;
		onlycube = 0;
		mu = 800;
		justcube = 0;
		koeff = 350;
		deva = 1;
		if (intro != 0)
		{
			cnvs.SetActive(false);
			platon = "423.txt";
			StartCoroutine(prefload());
		}
		else
		{
			ttlo.SetActive(false);
			mu = 441;
			justcube = 1;
			sgmnt = 10;
			Startr();
		}
	}

	[Serializable]
	internal sealed partial class PrefloadGenerator : GenericGenerator<WWW>
	{
		internal add self;

		public PrefloadGenerator(add self_)
		{
			self = self_;
		}

		public override IEnumerator<WWW> GetEnumerator()
		{
			return new Enumerator(self);
		}
	}
}
