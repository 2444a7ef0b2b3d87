/*
 * Handles mouse clicks on a placed block. A left click that presses and releases on the same
 * block, with no UI element involved, records the block in the add component on BB. When add.slo
 * is 4, it also places the marker objects One to Four, Upper and Ao on the free neighbouring
 * cells. A right click released over a block removes its entry from add.playerInventory and
 * add.types and destroys the block. OnMouseEnter and OnMouseExit track whether the pointer is on
 * the block, and both clicks depend on that.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

[Serializable]
public class mouse : MonoBehaviour
{
	public GameObject seeamuobj;

	public GameObject kno;

	public GameObject Upper;

	public GameObject One;

	public GameObject Two;

	public GameObject Three;

	public GameObject Four;

	public int trr;

	public int once;

	public GameObject Fo;

	public GameObject Ao;

	public GameObject Co;

	public GameObject BB;

	public GameObject FF;

	public ParticleEmitter particleEmitter;

	public GameObject cheo;

	public GameObject _player;

	public Transform _target;

	public Transform amu;

	public Vector3 trana;

	public int ss;

	public int adds;

	public int saz;

	public int taz;

	public float adax;

	public float aday;

	public float adaz;

	public int tama;

	public int onme;

	public int neo;

	public int pzaa;

	public int timee;

	public int plas;

	public int clicka;

	public int clickd;

	public mouse()
	{
	}

	public virtual void Start()
	{
		// The starting scale is kept so OnMouseUp can restore it.
		trana = base.transform.localScale;
		cheo = GameObject.FindGameObjectWithTag("zadi");
		// A Player-tagged object must exist when Start runs, because its transform is read at
		// once.
		_player = GameObject.FindGameObjectWithTag("Player");
		kno = GameObject.FindGameObjectWithTag("scroll");
		_target = _player.transform;
	}

	public virtual void OnMouseDown()
	{
		// Presses that land on a UI element are ignored. The block's position goes into seeamu so
		// OnMouseUp can check that the release belongs to this same press.
		if (!EventSystem.current.IsPointerOverGameObject())
		{
			((add)BB.GetComponent(typeof(add))).seeamu = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
			clicka = 1;
			kno = GameObject.FindGameObjectWithTag("scroll");
			// Only when no scroll-tagged object exists and zadi is parked at (-1000, -1000, -1000)
			// does Fo move to BB and every marker get parked at that same point.
			if (kno == null && cheo.transform.position == new Vector3(-1000, -1000, -1000))
			{
				pzaa++;
				MonoBehaviour.print(timee + " " + pzaa);
				Fo.transform.position = BB.transform.position;
				Upper.transform.position = new Vector3(-1000, -1000, -1000);
				One.transform.position = new Vector3(-1000, -1000, -1000);
				Two.transform.position = new Vector3(-1000, -1000, -1000);
				Three.transform.position = new Vector3(-1000, -1000, -1000);
				Four.transform.position = new Vector3(-1000, -1000, -1000);
				Ao.transform.position = new Vector3(-1000, -1000, -1000);
			}
		}
	}

	public virtual void OnMouseUp()
	{
		pzaa++;
		// Four conditions must hold: nothing is selected in the EventSystem, the pointer is not
		// over UI, OnMouseDown recorded a press, and seeamu still matches this block. A press on
		// another block would have overwritten seeamu.
		if (EventSystem.current.currentSelectedGameObject == null && !EventSystem.current.IsPointerOverGameObject() && clicka == 1 && ((add)BB.GetComponent(typeof(add))).seeamu == new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z))
		{
			// onme requires the pointer to still be over this block at release.
			if (onme == 1)
			{
				((add)BB.GetComponent(typeof(add))).sdvx = (int)gameObject.transform.position.x;
				((add)BB.GetComponent(typeof(add))).sdvz = (int)gameObject.transform.position.z;
				// Just above, x and z are cast to int, which truncates toward zero: 3.7 becomes 3
				// and -0.5 becomes 0.
				clicka = 0;
				transform.localScale = trana;
				((add)BB.GetComponent(typeof(add))).seeamuobj = gameObject;
				// Nothing further happens for blocks within one unit of the player, or while zadi
				// sits at (-100, -100, -100).
				if (!(Vector3.Distance(transform.position, _player.transform.position) < 1) && cheo.transform.position != new Vector3(-100, -100, -100))
				{
					trr++;
					((add)BB.GetComponent(typeof(add))).amu = transform.position;
					// Door-tagged blocks get no markers, and markers appear only when slo is 4.
					// Each marker first goes to BB's position, then moves next to the block only
					// if that neighbouring cell is absent from playerInventory.
					if (tag != "dor" && ((add)BB.GetComponent(typeof(add))).slo == 4)
					{
						Ao.transform.position = gameObject.transform.position;
						One.transform.position = BB.transform.position;
						Two.transform.position = BB.transform.position;
						Three.transform.position = BB.transform.position;
						Four.transform.position = BB.transform.position;
						Upper.transform.position = BB.transform.position;
						tama = 0;
						// neo ends as 1 if any of the four side cells or the cell below is free;
						// Ao's cell above does not count.
						neo = 0;
						add.posa = gameObject.transform.position;
						int num = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, (gameObject.transform.position.y + 1), gameObject.transform.position.z));
						if (num < 0)
						{
							Ao.transform.position = gameObject.transform.position;
							Vector3 position = Ao.transform.position;
							position.y = gameObject.transform.position.y + 1;
							Ao.transform.position = position;
						}
						else
						{
							Ao.transform.position = BB.transform.position;
						}
						int num4 = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x + 1, gameObject.transform.position.y, gameObject.transform.position.z));
						if (num4 < 0)
						{
							One.transform.position = gameObject.transform.position;
							Vector3 position = One.transform.position;
							position.x = gameObject.transform.position.x + 1;
							One.transform.position = position;
							neo = 1;
						}
						int num7 = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - 1));
						if (num7 < 0)
						{
							Two.transform.position = gameObject.transform.position;
							Vector3 position = Two.transform.position;
							position.x = gameObject.transform.position.x;
							Two.transform.position = position;
							Vector3 position2 = Two.transform.position;
							position2.z = gameObject.transform.position.z - 1;
							Two.transform.position = position2;
							neo = 1;
						}
						int num12 = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x - 1, gameObject.transform.position.y, gameObject.transform.position.z));
						if (num12 < 0)
						{
							Three.transform.position = gameObject.transform.position;
							Vector3 position = Three.transform.position;
							position.x = gameObject.transform.position.x - 1;
							Three.transform.position = position;
							Vector3 position2 = Three.transform.position;
							position2.z = gameObject.transform.position.z;
							Three.transform.position = position2;
							neo = 1;
						}
						int num17 = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + 1));
						if (num17 < 0)
						{
							Four.transform.position = gameObject.transform.position;
							Vector3 position = Four.transform.position;
							position.x = gameObject.transform.position.x;
							Four.transform.position = position;
							Vector3 position2 = Four.transform.position;
							position2.z = gameObject.transform.position.z + 1;
							Four.transform.position = position2;
							neo = 1;
						}
						// Upper is placed on the cell below the block.
						int num22 = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 1, gameObject.transform.position.z));
						if (num22 < 0)
						{
							Upper.transform.position = gameObject.transform.position;
							Vector3 position = Upper.transform.position;
							position.y = gameObject.transform.position.y - 1;
							Upper.transform.position = position;
							neo = 1;
						}
					}
				}
			}
			plas = 0;
		}
	}

	public virtual void OnMouseOver()
	{
		// clickd records a right press on this block; OnMouseExit clears it, so the release counts
		// only if the pointer never left the block.
		if (Input.GetMouseButtonDown(1))
		{
			clickd = 1;
		}
		if (clickd == 1 && Input.GetMouseButtonUp(1))
		{
			((add)BB.GetComponent(typeof(add))).Explode.transform.position = gameObject.transform.position;
			// Explode ends up one unit below the block's position.
			Vector3 position = ((add)BB.GetComponent(typeof(add))).Explode.transform.position;
			position.y = gameObject.transform.position.y - 1;
			((add)BB.GetComponent(typeof(add))).Explode.transform.position = position;
			ss = 1;
			// playerInventory and types are parallel lists, so the same index is removed from both
			// to keep them aligned.
			if (add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z)) >= 0)
			{
				int index = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z));
				add.playerInventory.RemoveAt(index);
				add.types.RemoveAt(index);
				// Destroy takes effect at the end of the frame, so the transform can still be read
				// for the door lookup below.
				UnityEngine.Object.Destroy(gameObject);
				// A door also occupies the cell above it, and that entry is removed from both
				// lists the same way.
				if (tag == "dor")
				{
					index = add.playerInventory.IndexOf(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1, gameObject.transform.position.z));
					add.playerInventory.RemoveAt(index);
					add.types.RemoveAt(index);
				}
				// All markers are parked at (-1000, -1000, -1000), which clears any selection
				// shown around the removed block.
				One.transform.position = new Vector3(-1000, -1000, -1000);
				Two.transform.position = new Vector3(-1000, -1000, -1000);
				Three.transform.position = new Vector3(-1000, -1000, -1000);
				Four.transform.position = new Vector3(-1000, -1000, -1000);
				Upper.transform.position = new Vector3(-1000, -1000, -1000);
				Ao.transform.position = new Vector3(-1000, -1000, -1000);
			}
		}
	}

	public virtual void OnMouseEnter()
	{
		// onme gates the left-click action in OnMouseUp.
		onme = 1;
	}

	public virtual void OnMouseExit()
	{
		onme = 0;
		clickd = 0;
	}

	public virtual void Main()
	{
		((add)BB.GetComponent(typeof(add))).noo = 0;
	}
}
