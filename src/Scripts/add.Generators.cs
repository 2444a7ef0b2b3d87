/*
 * Builds the block world: it fills grid layers with cloned cubes until a block budget runs out,
 * grows trees at given or random spots, and sets up the scene at start. Each placed block is a
 * clone of a template found by name, tagged "clone" and named from the running counter gcnt. Its
 * position goes into playerInventory and a type code goes into types, so the two lists grow in
 * step and share indexes. The tree builders skip any position already in playerInventory. Main
 * resets shared state and then either starts the prefload coroutine or builds directly, while
 * Update runs every frame.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using System.Collections.Generic;

public partial class add : MonoBehaviour {
	/// <summary>
	/// Places Cube3 clones in layers 51 by 51, with x and z each running from -25 to 25 and y
	/// rising from 0, counting mu down to zero (the loop is skipped if mu starts at zero or below).
	/// Example: mu 800 gives 15 full rows of 51 plus 35 more blocks, all in layer y 0. Every block
	/// is recorded with type 6.
	/// </summary>
	public virtual void Startra()
	{
		a = -25;
		i = -25;
		z = 0;
		// i is the z coordinate and a is x. Past 25, i wraps to -25 and a advances, and when a
		// passes 25 the height z rises. The second check runs in the same pass, so a double wrap
		// happens before placement.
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
			// The template is looked up by name on every iteration, so a Cube3 object must exist
			// in the scene.
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
			gcnt++;
			gameObject.name = "clone" + gcnt;
			gameObject.tag = "clone";
			// transform.position returns a copy of the struct, so each axis is changed on a local
			// Vector3 and then written back.
			Vector3 vector3 = gameObject.transform.position;
			vector3.z = i;
			gameObject.transform.position = vector3;
			Vector3 vector31 = gameObject.transform.position;
			vector31.x = a;
			gameObject.transform.position = vector31;
			Vector3 vector32 = gameObject.transform.position;
			vector32.y = z;
			gameObject.transform.position = vector32;
			// Stored as (a, z, i), so the entry matches the x, y and z just given to the
			// transform.
			playerInventory.Add(new Vector3(a, z, i));
			types.Add(6);
			mu--;
			// k keeps counting across builds and is not reset here.
			k++;
			i++;
		}
		// gcnt restarts at zero, so clone names after this point count from 1 again.
		gcnt = 0;
		// schet is one past the block count at this point. The extra cube added below raises Count
		// to exactly schet.
		schet = playerInventory.Count + 1;
		// Moves CC to (0, 50, 0), well above the grid.
		Vector3 vector33 = CC.transform.position;
		vector33.y = 50;
		CC.transform.position = vector33;
		Vector3 vector34 = CC.transform.position;
		vector34.z = 0;
		CC.transform.position = vector34;
		Vector3 vector35 = CC.transform.position;
		vector35.x = 0;
		CC.transform.position = vector35;
		// One more Cube3 goes at (0, 1, 0), one step above the grid origin, and is recorded with
		// type 6.
		GameObject gameObject1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
		gcnt++;
		gameObject1.name = "clone" + gcnt;
		gameObject1.tag = "clone";
		Vector3 vector36 = gameObject1.transform.position;
		vector36.z = 0;
		gameObject1.transform.position = vector36;
		Vector3 vector37 = gameObject1.transform.position;
		vector37.x = 0;
		gameObject1.transform.position = vector37;
		Vector3 vector38 = gameObject1.transform.position;
		vector38.y = 1;
		gameObject1.transform.position = vector38;
		playerInventory.Add(new Vector3(0f, 1f, 0f));
		types.Add(6);
	}

	/// <summary>
	/// Places Cube2 clones, type 3, in layers 12 by 12 until mu reaches zero, then moves CC to (0,
	/// 50, 0) and sets GUIEnabled to false. Because i is raised before placing, z runs from 1 to 12
	/// while x runs from 0 to 11. Example: mu 441 gives three full layers of 144 plus 9 blocks in
	/// layer y 3 at x 0, z 1 to 9.
	/// </summary>
	public virtual void Startrap()
	{
		a = 0;
		i = 0;
		z = 0;
		while (mu > 0)
		{
			// Uses >= for the wrap, and because of the increment below, z never takes the value 0.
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
			gcnt++;
			gameObject.name = "clone" + gcnt;
			gameObject.tag = "clone";
			Vector3 vector3 = gameObject.transform.position;
			vector3.z = i;
			gameObject.transform.position = vector3;
			Vector3 vector31 = gameObject.transform.position;
			vector31.x = a;
			gameObject.transform.position = vector31;
			Vector3 vector32 = gameObject.transform.position;
			vector32.y = z;
			gameObject.transform.position = vector32;
			playerInventory.Add(new Vector3(a, z, i));
			types.Add(3);
			mu--;
			k++;
		}
		gcnt = 0;
		schet = playerInventory.Count + 1;
		Vector3 vector33 = CC.transform.position;
		vector33.y = 50;
		CC.transform.position = vector33;
		Vector3 vector34 = CC.transform.position;
		vector34.z = 0;
		CC.transform.position = vector34;
		Vector3 vector35 = CC.transform.position;
		vector35.x = 0;
		CC.transform.position = vector35;
		GUIEnabled = false;
	}

	/// <summary>
	/// Each frame, GUIEnabled is turned off once kno is active in the hierarchy, and Explode is
	/// lifted.
	/// </summary>
	public virtual void Update()
	{
		if (GUIEnabled && kno.activeInHierarchy == true)
		{
			GUIEnabled = false;
		}
		// Explode rises 0.1 units every frame, so its speed depends on the frame rate.
		Vector3 vector3 = Explode.transform.position;
		vector3.y += 0.1f;
		Explode.transform.position = vector3;
	}

	public virtual void OnMouseDown()
	{
	}

	/// <summary>
	/// Grows a tree at the current xd, zd and yd: a Cube5 trunk (type 8) and then a kva canopy
	/// (type 5). Each spot is placed only if playerInventory has no entry there.
	/// </summary>
	public virtual void derevo()
	{
		// Random.Range with ints excludes the upper bound, so sica is 0 to 4 and the trunk fills
		// heights zd+1 up to zd+5+sica, built from the top down.
		sica = UnityEngine.Random.Range(0, 5);
		mus = 5 + sica;
		while (mus > 0)
		{
			// A negative index means no block is recorded at that spot, so overlapping trees or
			// terrain are not doubled.
			ik = playerInventory.IndexOf(new Vector3(xd, mus + zd, yd));
			if (ik < 0)
			{
				GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube5"));
				gcnt++;
				gameObject.name = "clone" + gcnt;
				gameObject.tag = "clone";
				Vector3 vector3 = gameObject.transform.position;
				vector3.z = yd;
				gameObject.transform.position = vector3;
				Vector3 vector31 = gameObject.transform.position;
				vector31.x = xd;
				gameObject.transform.position = vector31;
				Vector3 vector32 = gameObject.transform.position;
				vector32.y = mus + zd;
				gameObject.transform.position = vector32;
				playerInventory.Add(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z));
				types.Add(8);
			}
			mus--;
		}
		// The canopy takes 8 steps and starts at height zd+8+sica, three above the trunk top. io
		// is the diagonal offset, and each time it passes tica it drops back to 0 and the layer
		// moves down one.
		mus = 8;
		io = 0;
		zo = 8 + zd + sica;
		// tica is 1 or 2. With tica 1, io goes 1,0,1,0,1,0,1,0 and zo falls by one at each 0,
		// ending four below the start. With tica 2, io goes 1,2,0,1,2,0,1,2 and zo ends two below
		// the start.
		tica = UnityEngine.Random.Range(1, 3);
		while (mus > 0)
		{
			io++;
			if (io > tica)
			{
				io = 0;
				zo--;
			}
			// Puts the four diagonal corners (xd plus or minus io, yd plus or minus io) at height
			// zo. When io is 0 all four are the same spot, so only the first is placed. With tica
			// 1, the sixth step falls on the trunk top itself and is skipped.
			ik = playerInventory.IndexOf(new Vector3(xd - io, zo, yd + io));
			if (ik < 0)
			{
				GameObject gameObject1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("kva"));
				gcnt++;
				gameObject1.name = "clone" + gcnt;
				gameObject1.tag = "clone";
				Vector3 vector36 = gameObject1.transform.position;
				vector36.z = yd + io;
				gameObject1.transform.position = vector36;
				Vector3 vector37 = gameObject1.transform.position;
				vector37.x = xd - io;
				gameObject1.transform.position = vector37;
				Vector3 vector38 = gameObject1.transform.position;
				vector38.y = zo;
				gameObject1.transform.position = vector38;
				playerInventory.Add(new Vector3(gameObject1.transform.position.x, gameObject1.transform.position.y, gameObject1.transform.position.z));
				types.Add(5);
			}
			ik = playerInventory.IndexOf(new Vector3(xd + io, zo, yd + io));
			if (ik < 0)
			{
				GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("kva"));
				gcnt++;
				gameObject2.name = "clone" + gcnt;
				gameObject2.tag = "clone";
				Vector3 vector39 = gameObject2.transform.position;
				vector39.z = yd + io;
				gameObject2.transform.position = vector39;
				Vector3 vector310 = gameObject2.transform.position;
				vector310.x = xd + io;
				gameObject2.transform.position = vector310;
				Vector3 vector311 = gameObject2.transform.position;
				vector311.y = zo;
				gameObject2.transform.position = vector311;
				playerInventory.Add(new Vector3(gameObject2.transform.position.x, gameObject2.transform.position.y, gameObject2.transform.position.z));
				types.Add(5);
			}
			ik = playerInventory.IndexOf(new Vector3(xd + io, zo, yd - io));
			if (ik < 0)
			{
				GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("kva"));
				gcnt++;
				gameObject3.name = "clone" + gcnt;
				gameObject3.tag = "clone";
				Vector3 vector312 = gameObject3.transform.position;
				vector312.z = yd - io;
				gameObject3.transform.position = vector312;
				Vector3 vector313 = gameObject3.transform.position;
				vector313.x = xd + io;
				gameObject3.transform.position = vector313;
				Vector3 vector314 = gameObject3.transform.position;
				vector314.y = zo;
				gameObject3.transform.position = vector314;
				playerInventory.Add(new Vector3(gameObject3.transform.position.x, gameObject3.transform.position.y, gameObject3.transform.position.z));
				types.Add(5);
			}
			ik = playerInventory.IndexOf(new Vector3(xd - io, zo, yd - io));
			if (ik < 0)
			{
				GameObject gameObject4 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("kva"));
				gcnt++;
				gameObject4.name = "clone" + gcnt;
				gameObject4.tag = "clone";
				Vector3 vector315 = gameObject4.transform.position;
				vector315.z = yd - io;
				gameObject4.transform.position = vector315;
				Vector3 vector316 = gameObject4.transform.position;
				vector316.x = xd - io;
				gameObject4.transform.position = vector316;
				Vector3 vector317 = gameObject4.transform.position;
				vector317.y = zo;
				gameObject4.transform.position = vector317;
				playerInventory.Add(new Vector3(gameObject4.transform.position.x, gameObject4.transform.position.y, gameObject4.transform.position.z));
				types.Add(5);
			}
			mus--;
		}
	}

	/// <summary>
	/// Same trunk and canopy shape as derevo, but at a random spot and with a Cube3 canopy of type
	/// 6. It writes the random position into the shared xd and yd fields, so later tree calls start
	/// from there. zd is left as it was.
	/// </summary>
	public virtual void derevol()
	{
		sica = UnityEngine.Random.Range(0, 5);
		mus = 5 + sica;
		// The integer range gives xd and yd from -400 to 199.
		xd = UnityEngine.Random.Range(-400, 200);
		yd = UnityEngine.Random.Range(-400, 200);
		while (mus > 0)
		{
			ik = playerInventory.IndexOf(new Vector3(xd, mus + zd, yd));
			if (ik < 0)
			{
				GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube5"));
				gcnt++;
				gameObject.name = "clone" + gcnt;
				gameObject.tag = "clone";
				Vector3 vector3 = gameObject.transform.position;
				vector3.z = yd;
				gameObject.transform.position = vector3;
				Vector3 vector31 = gameObject.transform.position;
				vector31.x = xd;
				gameObject.transform.position = vector31;
				Vector3 vector32 = gameObject.transform.position;
				vector32.y = mus + zd;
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
			ik = playerInventory.IndexOf(new Vector3(xd - io, zo, yd + io));
			if (ik < 0)
			{
				GameObject gameObject1 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
				gcnt++;
				gameObject1.name = "clone" + gcnt;
				gameObject1.tag = "clone";
				Vector3 vector36 = gameObject1.transform.position;
				vector36.z = yd + io;
				gameObject1.transform.position = vector36;
				Vector3 vector37 = gameObject1.transform.position;
				vector37.x = xd - io;
				gameObject1.transform.position = vector37;
				Vector3 vector38 = gameObject1.transform.position;
				vector38.y = zo;
				gameObject1.transform.position = vector38;
				playerInventory.Add(new Vector3(gameObject1.transform.position.x, gameObject1.transform.position.y, gameObject1.transform.position.z));
				types.Add(6);
			}
			ik = playerInventory.IndexOf(new Vector3(xd + io, zo, yd + io));
			if (ik < 0)
			{
				GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
				gcnt++;
				gameObject2.name = "clone" + gcnt;
				gameObject2.tag = "clone";
				Vector3 vector39 = gameObject2.transform.position;
				vector39.z = yd + io;
				gameObject2.transform.position = vector39;
				Vector3 vector310 = gameObject2.transform.position;
				vector310.x = xd + io;
				gameObject2.transform.position = vector310;
				Vector3 vector311 = gameObject2.transform.position;
				vector311.y = zo;
				gameObject2.transform.position = vector311;
				playerInventory.Add(new Vector3(gameObject2.transform.position.x, gameObject2.transform.position.y, gameObject2.transform.position.z));
				types.Add(6);
			}
			ik = playerInventory.IndexOf(new Vector3(xd + io, zo, yd - io));
			if (ik < 0)
			{
				GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
				gcnt++;
				gameObject3.name = "clone" + gcnt;
				gameObject3.tag = "clone";
				Vector3 vector312 = gameObject3.transform.position;
				vector312.z = yd - io;
				gameObject3.transform.position = vector312;
				Vector3 vector313 = gameObject3.transform.position;
				vector313.x = xd + io;
				gameObject3.transform.position = vector313;
				Vector3 vector314 = gameObject3.transform.position;
				vector314.y = zo;
				gameObject3.transform.position = vector314;
				playerInventory.Add(new Vector3(gameObject3.transform.position.x, gameObject3.transform.position.y, gameObject3.transform.position.z));
				types.Add(6);
			}
			ik = playerInventory.IndexOf(new Vector3(xd - io, zo, yd - io));
			if (ik < 0)
			{
				GameObject gameObject4 = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Cube3"));
				gcnt++;
				gameObject4.name = "clone" + gcnt;
				gameObject4.tag = "clone";
				Vector3 vector315 = gameObject4.transform.position;
				vector315.z = yd - io;
				gameObject4.transform.position = vector315;
				Vector3 vector316 = gameObject4.transform.position;
				vector316.x = xd - io;
				gameObject4.transform.position = vector316;
				Vector3 vector317 = gameObject4.transform.position;
				vector317.y = zo;
				gameObject4.transform.position = vector317;
				playerInventory.Add(new Vector3(gameObject4.transform.position.x, gameObject4.transform.position.y, gameObject4.transform.position.z));
				types.Add(6);
			}
			mus--;
		}
	}

	/// <summary>
	/// Resets GUI and build state, hides headz, and moves zi down to y -300. It sets a default
	/// budget of 800 blocks and then chooses a path based on intro.
	/// </summary>
	public virtual void Main()
	{
		GUIEnabled = false;
		selGridInt = -1;
		headz.enabled = false;
		Vector3 vector3 = zi.transform.position;
		vector3.y = -300f;
		zi.transform.position = vector3;
		caf = 50;
		caf1 = 50;
		onlycube = 0;
		mu = 800;
		justcube = 0;
		koeff = 350;
		deva = 1;
		// When intro is nonzero, cnvs is hidden and platon is set before the prefload coroutine
		// starts. When it is zero, ttlo is hidden, the budget drops to 441 with justcube set to 1,
		// and Startr builds at once.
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
		/// <summary>
		/// The add instance whose fields and methods the preload sequence works with.
		/// </summary>
		internal add self;

		public PrefloadGenerator(add self_)
		{
			self = self_;
		}

		/// <summary>
		/// Each call creates a new Enumerator bound to the same self, so every enumeration gets its
		/// own enumerator object but shares the add instance's state.
		/// </summary>
		public override IEnumerator<WWW> GetEnumerator()
		{
			return new Enumerator(self);
		}
	}
}
