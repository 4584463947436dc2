/*
 * Loss screen: on start destroys every Ball-tagged object. Each GUI pass then draws "You Lose!"
 * near the screen centre and a Start Over button that loads scene 0.
 */
using UnityEngine;
[System.Serializable]
public class LoseGUI : MonoBehaviour
{
	public GUISkin Skin;
	public virtual void Start()
	{
		GameObject[] BallArray = null;
		BallArray = GameObject.FindGameObjectsWithTag("Ball");
		foreach (GameObject ThisBall in BallArray)
		{
			Destroy(ThisBall);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = Skin;
		GUI.Label(new Rect(Screen.width / 2 - 105, Screen.height / 2, 210, 50), "You Lose!");
		if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 150, 200, 30), "Start Over"))
		{
			Application.LoadLevel(0);
		}
	}
}
