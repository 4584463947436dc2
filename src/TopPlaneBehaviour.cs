using UnityEngine;
[System.Serializable]
public class TopPlaneBehaviour : MonoBehaviour
{
	public float TopMost;
	public virtual void Start()
	{
		// World y of the top screen edge.
		TopMost = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y;
		var TMP = transform.position;
		TMP.y = TopMost;
		transform.position = TMP;
	}

	public virtual void Update()
	{
	}
}
