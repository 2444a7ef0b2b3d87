/*
 * Calls Play on the attached Animation every frame while the object stays above y = -1.
 */
using System;
using UnityEngine;

[Serializable]
public class playmisha : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!(base.transform.position.y <= -1))
		{
			GetComponent<Animation>().Play();
		}
	}

	public virtual void Main()
	{
	}
}
