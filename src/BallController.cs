/*
 * Clears every Ball-tagged object, then spawns the Ball prefab at the world point under the screen
 * centre, at z 5. BallBehaviour calls Start again to respawn the ball.
 */
using UnityEngine;
[System.Serializable]
public class BallController : MonoBehaviour
{
	public Rigidbody Ball;
	public virtual void Start()
	{
		try
		{
			GameObject[] BallArray = null;
			BallArray = GameObject.FindGameObjectsWithTag("Ball");
			foreach (GameObject ThisBall in BallArray)
			{
				Destroy(ThisBall);
			}
			float XPosition;
			float YPosition;
			// X comes from the mid-width screen point and y from the mid-height one.
			XPosition = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, 0, 0)).x;
			YPosition = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height / 2, 0)).y;
			Instantiate(Ball, new Vector3(XPosition, YPosition, 5), Quaternion.identity);
		}
		catch (System.Exception)
		{
		}
	}

	public virtual void Update()
	{
	}
}
