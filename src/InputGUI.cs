/*
 * Name-entry screen: Start builds a Player in the static ThePlayer that other scripts read, saves
 * it to get a database ID, then loads scene 2.
 */
using UnityEngine;
[System.Serializable]
public class InputGUI : MonoBehaviour
{
	public GUISkin Skin;

	/// <summary>
	/// Static, so it outlives scene loads.
	/// </summary>
	[System.NonSerialized]
	public static Player ThePlayer;
	public string PlayerName;
	public virtual void Start()
	{
		PlayerName = string.Empty;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = Skin;
		GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 30, 200, 30), "Player Name:");
		PlayerName = GUI.TextField(new Rect(Screen.width / 2 - 100, Screen.height / 2, 200, 30), PlayerName);
		if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 40, 200, 30), "Start"))
		{
			ThePlayer = new Player(PlayerName);
			ThePlayer.Save();
			Application.LoadLevel(2);
		}
	}
}
