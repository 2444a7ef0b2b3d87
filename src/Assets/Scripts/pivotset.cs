/*
 * At start, copies sdvx and sdvz of the add component on BB into fsdvx and fsdvz, and moves ble to
 * that x and z while keeping its y.
 */
using System;
using UnityEngine;

[Serializable]
public class pivotset : MonoBehaviour
{
	public GameObject BB;

	public GameObject ble;

	public virtual void Start()
	{
		((add)BB.GetComponent(typeof(add))).fsdvx = ((add)BB.GetComponent(typeof(add))).sdvx;
		((add)BB.GetComponent(typeof(add))).fsdvz = ((add)BB.GetComponent(typeof(add))).sdvz;
		// Each axis is written through a copy because transform.position returns a Vector3 by
		// value.
		Vector3 position = ble.transform.position;
		position.x = ((add)BB.GetComponent(typeof(add))).sdvx;
		ble.transform.position = position;
		Vector3 position2 = ble.transform.position;
		position2.z = ((add)BB.GetComponent(typeof(add))).sdvz;
		ble.transform.position = position2;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
