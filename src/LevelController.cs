/*
 * Tracks the level. A coroutine polls the boxes and, once all share BoxMaterial, clears boxes and
 * pedestals and raises Level. Update then reacts once per change, respawning six pedestals at
 * level 2 and loading scene 4 beyond level 2. The K key toggles a checkpoint: the first press
 * stores the ball's x and y in the player's scores row, and the next press restores them.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class LevelController : MonoBehaviour
{
	public int Level;
	/// <summary>
	/// Cleared by IsLevelSwap so that Update handles each level change once.
	/// </summary>
	public bool HasSwapped;
	public Material BoxMaterial;
	/// <summary>
	/// True means a position is stored and the next K press restores it.
	/// </summary>
	public bool HasCheckpoint;
	public virtual void Start()
	{
		Level = 1;
		HasSwapped = false;
		StartCoroutine(IsLevelSwap());
	}

	public virtual void Update()
	{
		// Declared outside try so that finally can close it.
		MySql.Data.MySqlClient.MySqlConnection Connection = null;
		try
		{
			if (!(HasSwapped))
			{
				if (Level == 2)
				{
					PedestalController PedScript;
					PedScript = Camera.main.GetComponent("PedestalController") as PedestalController;
					// Set before Start, which reads PedestalAmount as its spawn count.
					PedScript.PedestalAmount = 6;
					PedScript.Start();
				}
				if (Level > 2)
				{
					Application.LoadLevel(4);
				}
				HasSwapped = true;
			}
			if (Input.GetKeyUp(KeyCode.K))
			{
				var playerid = InputGUI.ThePlayer.PlayerID;
				var ConnectionString = "Server=localhost;Database=blockfield;UserID=root;Password=YOUR_DB_PASSWORD;Pooling=true;";
				Connection = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString);
				Connection.Open();
				MySql.Data.MySqlClient.MySqlCommand Command = null;
				if (!(HasCheckpoint))
				{
					Command = new MySql.Data.MySqlClient.MySqlCommand("UPDATE scores SET PosX = ?PosX, PosY = ?PosY WHERE ID = ?ID;", Connection);
					Command.Parameters.AddWithValue("?PosX", GameObject.FindWithTag("Ball").transform.position.x);
					Command.Parameters.AddWithValue("?PosY", GameObject.FindWithTag("Ball").transform.position.y);
					Command.Parameters.AddWithValue("?ID", playerid);
					Command.ExecuteNonQuery();
					HasCheckpoint = true;
				}
				else
				{
					Command = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM blockfield.scores WHERE ID = ?ID;", Connection);
					Command.Parameters.AddWithValue("?ID", playerid);
					MySql.Data.MySqlClient.MySqlDataReader DataReader;
					DataReader = Command.ExecuteReader();
					while (DataReader.Read())
					{
						float PositionX;
						float PositionY;
						PositionX = System.Convert.ToSingle(DataReader["PosX"]);
						PositionY = System.Convert.ToSingle(DataReader["PosY"]);
						GameObject.FindWithTag("Ball").transform.position = new Vector3(PositionX, PositionY, 5);
						break;
					}
					// Restoring clears the flag, so the next press saves anew.
					HasCheckpoint = false;
				}
			}
		}
		catch (System.Exception e)
		{
			Debug.Log(e.ToString());
		}
		finally
		{
			if (Connection != null)
			{
				Connection.Close();
				Connection.Dispose();
			}
		}
	}

	public virtual IEnumerator IsLevelSwap()
	{
		while (true)
		{
			GameObject[] Objects = null;
			Objects = GameObject.FindGameObjectsWithTag("Box");
			// With no boxes the check is skipped, so an empty field never counts as all green.
			if (Objects.Length > 0)
			{
				var AllGreen = true;
				foreach (GameObject ThisBox in Objects)
				{
					// Compares against sharedMaterial by reference; any box whose renderer uses
					// another material blocks the swap.
					if (BoxMaterial != ThisBox.renderer.sharedMaterial)
					{
						AllGreen = false;
					}
				}
				if (AllGreen)
				{
					foreach (GameObject ThisBox in Objects)
					{
						Destroy(ThisBox);
					}
					GameObject[] Pedestals = null;
					Pedestals = GameObject.FindGameObjectsWithTag("Pedestal");
					foreach (GameObject ThisPedestal in Pedestals)
					{
						Destroy(ThisPedestal);
					}
					HasSwapped = false;
					HasCheckpoint = false;
					Level += 1;
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
	}
}
