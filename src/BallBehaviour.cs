/*
 * Launches the ball, holds its speed at 12 after each bounce and scores boxes it leaves. When the
 * ball leaves view it costs a life below level 3, then either loads scene 5 or respawns the ball
 * through BallController.
 */
using UnityEngine;
[System.Serializable]
public class BallBehaviour : MonoBehaviour
{
	public virtual void Start()
	{
		rigidbody.AddForce(new Vector3(1, -1, 0) * 500);
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter()
	{
	}

	public virtual void OnCollisionExit(Collision otherObject)
	{
		// Keeps the direction but resets the speed to 12 after every collision.
		rigidbody.velocity = rigidbody.velocity.normalized * 12;
		if (otherObject.gameObject.tag == "Box")
		{
			BoxBehaviour ThisBox;
			ThisBox = otherObject.gameObject.GetComponent("BoxBehaviour") as BoxBehaviour;
			// Each box scores once, and only while it is not green.
			if (!(ThisBox.HasScored) && !(ThisBox.IsGreen))
			{
				InputGUI.ThePlayer.Score += 1;
				ThisBox.HasScored = true;
				InputGUI.ThePlayer.Save();
			}
			var TMP = otherObject.gameObject.transform.position;
			TMP.z = 6;
			otherObject.gameObject.transform.position = TMP;
		}
	}

	public virtual void OnBecameInvisible()
	{
		try
		{
			PlayerHUDGUI PlayerScript;
			PlayerScript = Camera.main.GetComponent("PlayerHUDGUI") as PlayerHUDGUI;
			if (PlayerScript.Lives >= 0)
			{
				LevelController LevelScript;
				LevelScript = Camera.main.GetComponent("LevelController") as LevelController;
				if (LevelScript.Level < 3)
				{
					PlayerScript.Lives -= 1;
				}
			}
			// Lives below zero end the run; otherwise BallController.Start clears the balls and
			// spawns a fresh one.
			if (PlayerScript.Lives < 0)
			{
				Application.LoadLevel(5);
			}
			else
			{
				BallController ThisBallController;
				ThisBallController = Camera.main.GetComponent("BallController") as BallController;
				ThisBallController.Start();
			}
			Destroy(gameObject);
		}
		catch (System.Exception)
		{
		}
	}
}
