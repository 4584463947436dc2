/*
 * Spawns PedestalAmount pedestals at a random x between screen pixels 400 and width minus 20, 1.5
 * units above the bottom edge.
 */
using UnityEngine;
[System.Serializable]
public class PedestalController : MonoBehaviour
{
	public Rigidbody Pedestal;
	public int PedestalAmount;
	public virtual void Start()
	{
		for (var ii = 0; ii < PedestalAmount; ii++)
		{
			float PedestalX;
			float BottomY;
			PedestalX = Camera.main.ScreenToWorldPoint(new Vector3(Random.Range(400, Screen.width - 20), 0, 0)).x;
			BottomY = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).y;
			Instantiate(Pedestal, new Vector3(PedestalX, BottomY + 1.5f, 5), Quaternion.identity);
		}
	}

	public virtual void Update()
	{
	}
}
