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
		int sdvx = ((add)BB.GetComponent(typeof(add))).sdvx;
		Vector3 vector = default(Vector3);
		Vector3 vector2 = ble.transform.position;
		float num = (vector2.x = sdvx);
		vector = (ble.transform.position = vector2);
		int sdvz = ((add)BB.GetComponent(typeof(add))).sdvz;
		Vector3 vector3 = default(Vector3);
		Vector3 vector4 = ble.transform.position;
		float num2 = (vector4.z = sdvz);
		vector3 = (ble.transform.position = vector4);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
