/*
 * Main menu: destroys every Ball-tagged object on start. It then draws three buttons stacked 35
 * pixels apart that load scene 1 for a new game, load scene 3 for top scores, or quit the
 * application.
 */
using UnityEngine;
[System.Serializable]
public class MainMenuScript : MonoBehaviour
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
		if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2, 200, 30), "New Game"))
		{
			Application.LoadLevel(1);
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 35, 200, 30), "Top Scores"))
		{
			Application.LoadLevel(3);
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 70, 200, 30), "Quit"))
		{
			Application.Quit();
		}
	}
}
