/*
 * Stores lives, starting at 3, and each GUI pass draws them at the lower left of the screen with
 * the current player's name and score.
 */
using UnityEngine;
[System.Serializable]
public class PlayerHUDGUI : MonoBehaviour
{
	public GUISkin Skin;
	public int Lives;
	public virtual void Start()
	{
		Lives = 3;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = Skin;
		GUI.Label(new Rect(15, Screen.height - 80, 200, 50), "Lives:" + Lives);
		GUI.Label(new Rect(15, Screen.height - 50, 200, 50), InputGUI.ThePlayer.Name + " " + InputGUI.ThePlayer.Score);
	}
}
