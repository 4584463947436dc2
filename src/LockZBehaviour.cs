/*
 * Pins the object's z position to 5 every frame.
 */
using UnityEngine;
[System.Serializable]
public class LockZBehaviour : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		var TMP = transform.position;
		TMP.z = 5;
		transform.position = TMP;
	}
}
