/*
 * On start, moves this object's x to the world x of the screen's right edge.
 */
using UnityEngine;
[System.Serializable]
public class RightPlaneBehaviour : MonoBehaviour
{
	public float RightMost;
	public virtual void Start()
	{
		RightMost = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
		var TMP = transform.position;
		TMP.x = RightMost;
		transform.position = TMP;
	}

	public virtual void Update()
	{
	}
}
