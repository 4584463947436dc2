using UnityEngine;
[System.Serializable]
public class LockRotationBehavior : MonoBehaviour
{
	public virtual void Start()
	{
	}

	/// <summary>
	/// Zeroes the x and y parts of the quaternion so the object turns only about z.
	/// </summary>
	public virtual void Update()
	{
		var XValue = 0;
		var TMP = transform.rotation;
		TMP.y = XValue;
		transform.rotation = TMP;
		var YValue = 0;
		var TMP2 = transform.rotation;
		TMP2.x = YValue;
		transform.rotation = TMP2;
	}
}
