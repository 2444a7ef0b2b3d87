/*
 * Opens a fixed web page through Application.OpenURL when a mouse press that began on this
 * object's collider is released.
 */
using System;
using UnityEngine;

[Serializable]
public class opensite : MonoBehaviour
{
	public GameObject BB;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		Application.OpenURL("http://www.games-studio.example/en/games/");
	}

	public virtual void OnMouseOver()
	{
	}

	public virtual void OnMouseExit()
	{
	}

	public virtual void Main()
	{
	}
}
