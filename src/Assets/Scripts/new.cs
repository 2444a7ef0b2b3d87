/*
 * Shows a centred confirmation window for starting a new project; clicking this object toggles it.
 * While the window is drawn, the load and SaveBtn windows are switched off. CLEAR ALL destroys
 * clone-tagged objects and door-tagged objects at y >= 0, empties add.playerInventory and
 * add.types, and turns on the GUI of the add component on BB. The window closes by itself once kno
 * becomes active.
 */
using System;
using UnityEngine;

[Serializable]
public class @new : MonoBehaviour
{
	public GameObject lda;

	public GameObject pbl;

	public GameObject pik;

	public GameObject BB;

	public GameObject losik;

	public GameObject kno;

	public GameObject[] gigi;

	public GUITexture headz;

	public GameObject kubi;

	public bool GUIEnabled;

	private Rect windowRect0;

	public int screenWidth;

	public int screenHeight;

	public int windowWidth;

	public int windowHeight;

	public int windowX;

	public int windowY;

	public @new()
	{
		// The window is 300 by 180 and centred; on a 1920 by 1080 screen it sits at (810, 450).
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		windowWidth = 300;
		windowHeight = 180;
		windowX = (screenWidth - windowWidth) / 2;
		windowY = (screenHeight - windowHeight) / 2;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (GUIEnabled && kno.activeInHierarchy == true)
		{
			GUIEnabled = false;
		}
	}

	public virtual void OnGUI()
	{
		if (GUIEnabled)
		{
			// Recomputed on every draw so the window stays centred after a resolution change.
			screenWidth = Screen.width;
			screenHeight = Screen.height;
			windowWidth = 300;
			windowHeight = 180;
			windowX = (screenWidth - windowWidth) / 2;
			windowY = (screenHeight - windowHeight) / 2;
			windowRect0 = new Rect(windowX, windowY, windowWidth, windowHeight);
			GUILayout.Window(0, windowRect0, windowId => UserForm(), "Do you want to create new project?");
		}
	}

	public virtual void UserForm()
	{
		// Switching off the load and SaveBtn windows on every draw keeps this dialog the only one
		// shown.
		GUILayout.BeginVertical();
		((load)lda.GetComponent(typeof(load))).GUIEnabled = false;
		((SaveBtn)pbl.GetComponent(typeof(SaveBtn))).GUIEnabled = false;
		GUILayout.BeginHorizontal();
		GUILayout.Label("Tap CLEAR ALL to select new world for your project, Tap CANCEL to close this window without changes.", GUILayout.Width(280));
		GUILayout.EndHorizontal();
		if (GUILayout.Button("CANCEL"))
		{
			GUIEnabled = false;
		}
		GUILayout.BeginHorizontal();
		GUILayout.Label("  ", GUILayout.Width(80), GUILayout.Height(20));
		GUILayout.EndHorizontal();
		if (GUILayout.Button("CLEAR ALL"))
		{
			GUIEnabled = false;
			kno.SetActive(false);
			losik.SetActive(false);
			((add)BB.GetComponent(typeof(add))).GUIEnabled = true;
			((add)BB.GetComponent(typeof(add))).selGridInt = -1;
			// Every clone-tagged object is destroyed, but door-tagged objects below y = 0 are
			// kept, so a door at y = -1 survives.
			gigi = GameObject.FindGameObjectsWithTag("clone");
			int num = 0;
			int length = gigi.Length;
			while (num < length)
			{
				UnityEngine.Object.Destroy(gigi[num]);
				num++;
			}
			gigi = GameObject.FindGameObjectsWithTag("dor");
			for (num = 0; num < gigi.Length; num++)
			{
				if (gigi[num].transform.position.y < 0)
				{
					continue;
				}
				UnityEngine.Object.Destroy(gigi[num]);
			}
			// Both lists are cleared together, which keeps their indices aligned.
			add.playerInventory.Clear();
			add.types.Clear();
		}
		GUILayout.EndVertical();
	}

	public virtual void OnMouseDown()
	{
		kubi = GameObject.FindGameObjectWithTag("zadi");
		kubi.transform.position = new Vector3(-1000, -1000, -1050);
	}

	public virtual void OnMouseUp()
	{
		// Each release toggles the window, hides kno and parks the zadi object at (-1000, -1000,
		// -1050).
		kno.SetActive(false);
		kubi = GameObject.FindGameObjectWithTag("zadi");
		kubi.transform.position = new Vector3(-1000, -1000, -1050);
		if (GUIEnabled)
		{
			GUIEnabled = false;
		}
		else
		{
			GUIEnabled = true;
		}
	}

	/// <summary>
	/// noo is 1 only while the pointer is over this object.
	/// </summary>
	public virtual void OnMouseOver()
	{
		((add)BB.GetComponent(typeof(add))).noo = 1;
	}

	public virtual void OnMouseExit()
	{
		((add)BB.GetComponent(typeof(add))).noo = 0;
	}

	public virtual void Main()
	{
	}
}
