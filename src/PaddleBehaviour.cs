/*
 * Places the paddle 20 pixels in from the left screen edge and moves it vertically with the
 * Vertical axis at 20 units per second.
 */
using UnityEngine;
[System.Serializable]
public class PaddleBehaviour : MonoBehaviour
{
	public virtual void Start()
	{
		float XOffset;
		XOffset = Camera.main.ScreenToWorldPoint(new Vector3(20, 0, 0)).x;
		var TMP = transform.position;
		TMP.x = XOffset;
		transform.position = TMP;
	}

	public virtual void Update()
	{
		transform.Translate(new Vector3(0, 1, 0) * Input.GetAxis("Vertical") * 20 * Time.deltaTime);
	}
}
