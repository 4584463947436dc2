/*
 * Each frame, disables collisions between this object and every Box-tagged object, then moves it
 * to the world point under the mouse cursor.
 */
using UnityEngine;
[System.Serializable]
public class TransparentBallBehavior : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		GameObject[] BoxArray = null;
		BoxArray = GameObject.FindGameObjectsWithTag("Box");
		foreach (GameObject ThisBox in BoxArray)
		{
			// Rerun every frame so that boxes spawned later are covered too.
			Physics.IgnoreCollision(collider, ThisBox.collider);
		}
		var MouseX = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, 0, 0)).x;
		var TMP = transform.position;
		TMP.x = MouseX;
		transform.position = TMP;
		var MouseY = Camera.main.ScreenToWorldPoint(new Vector3(0, Input.mousePosition.y, 0)).y;
		var TMP3 = transform.position;
		TMP3.y = MouseY;
		transform.position = TMP3;
	}
}
