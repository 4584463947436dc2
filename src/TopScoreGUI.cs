/*
 * Fetches the top-score list once on start. Each GUI pass lists it as numbered names with scores
 * beside them, plus a Back button that loads scene 0.
 */
using UnityEngine;
[System.Serializable]
public class TopScoreGUI : MonoBehaviour
{
	public object ScoreList;
	public GUISkin Skin;
	public virtual void Start()
	{
		ScoreManager Manager;
		Manager = new ScoreManager();
		ScoreList = Manager.RetrieveScoreList();
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = Skin;
		var PlayerPosition = 0;
		// The runtime enumerator is used because ScoreList is typed object.
		var PlayerEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(ScoreList);
		while (PlayerEnumerator.MoveNext())
		{
			Player pPlayer;
			pPlayer = (Player) PlayerEnumerator.Current;
			PlayerPosition += 1;
			// Rows step 30 pixels: entry 1 sits 20 above the centre and entry 2 sits 10 below.
			GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 30 * PlayerPosition - 50, 200, 30), "" + PlayerPosition + ". " + pPlayer.Name);
			GUI.Label(new Rect(Screen.width / 2 + 100, Screen.height / 2 + 30 * PlayerPosition - 50, 200, 30), pPlayer.Score.ToString());
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 30), "Back"))
		{
			Application.LoadLevel(0);
		}
	}
}
