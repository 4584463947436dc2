/*
 * On start, moves this object's y to the world y of the screen's bottom edge.
 */
using UnityEngine;
[System.Serializable]
public class BottomPlaneBehaviour : MonoBehaviour
{
	public float BottomMost;
	public virtual void Start()
	{
		BottomMost = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).y;
		var TMP = transform.position;
		TMP.y = BottomMost;
		transform.position = TMP;
	}

	public virtual void Update()
	{
	}
}
