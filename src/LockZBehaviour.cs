using UnityEngine;
[System.Serializable]
public class LockZBehaviour : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Pins the object to z 5, the plane the ball and boxes move in.
		var CameraPosition = 5;
		var TMP = transform.position;
		TMP.z = CameraPosition;
		transform.position = TMP;
	}
}
