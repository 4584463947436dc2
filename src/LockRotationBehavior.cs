/*
 * Each frame, zeroes the x and y components of the rotation quaternion, keeping z and w.
 */
using UnityEngine;
[System.Serializable]
public class LockRotationBehavior : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		var TMP = transform.rotation;
		TMP.y = 0;
		transform.rotation = TMP;
		var TMP2 = transform.rotation;
		TMP2.x = 0;
		transform.rotation = TMP2;
	}
}
