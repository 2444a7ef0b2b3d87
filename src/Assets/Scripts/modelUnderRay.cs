/*
 * Each frame, casts a ray from the main camera through the mouse position and overwrites hit, even
 * when nothing is struck.
 */
using System;
using UnityEngine;

[Serializable]
public class modelUnderRay : MonoBehaviour
{
	public Ray ray;

	public RaycastHit hit;

	public GUIText targetGuiText;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Physics.Raycast(ray, out hit);
	}

	public virtual void Main()
	{
	}
}
