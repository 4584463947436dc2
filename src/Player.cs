/*
 * Holds a player's name, score and database row ID. Save inserts a new scores row when PlayerID is
 * 0 and keeps the generated ID; otherwise it updates the score in that row.
 */
using UnityEngine;
[System.Serializable]
public class Player : Connection
{
	/// <summary>
	/// Zero means the player is not yet stored.
	/// </summary>
	public int PlayerID;
	public string Name;
	public int Score;
	public Player(string name)
	{
		Name = name;
		Score = 0;
		PlayerID = 0;
	}

	public Player(string name, int score)
	{
		Name = name;
		Score = score;
		PlayerID = 0;
	}

	/// <summary>
	/// The only constructor that takes an ID; the other two leave it 0, so Save inserts.
	/// </summary>
	public Player(int playerid, string name, int score)
	{
		Name = name;
		Score = score;
		PlayerID = playerid;
	}

	public virtual void Save()
	{
		try
		{
			DbConnection = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString);
			((MySql.Data.MySqlClient.MySqlConnection)DbConnection).Open();
			MySql.Data.MySqlClient.MySqlCommand Command = null;
			if (PlayerID == 0)
			{
				Command = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO scores (ID, PlayerName, PlayerScore) VALUES (?ID, ?PlayerName, ?PlayerScore);", (MySql.Data.MySqlClient.MySqlConnection)DbConnection);
				// A null ID leaves key assignment to the database, which is read back through
				// LastInsertedId.
				Command.Parameters.AddWithValue("?ID", null);
				Command.Parameters.AddWithValue("?PlayerName", Name);
				Command.Parameters.AddWithValue("?PlayerScore", Score);
				Command.ExecuteNonQuery();
				PlayerID = (int) Command.LastInsertedId;
			}
			else
			{
				Command = new MySql.Data.MySqlClient.MySqlCommand("UPDATE scores SET PlayerScore = ?PlayerScore WHERE ID = ?ID;", (MySql.Data.MySqlClient.MySqlConnection)DbConnection);
				Command.Parameters.AddWithValue("?PlayerScore", Score);
				Command.Parameters.AddWithValue("?ID", PlayerID);
				Command.ExecuteNonQuery();
			}
		}
		catch (System.Exception e)
		{
			// Errors are only logged, so a failed insert leaves PlayerID at 0 and the next Save
			// tries to insert again.
			Debug.Log(e.ToString());
		}
		finally
		{
			((MySql.Data.MySqlClient.MySqlConnection)DbConnection).Close();
			((MySql.Data.MySqlClient.MySqlConnection)DbConnection).Dispose();
		}
	}

	public virtual string Stringify()
	{
		// E.g. name "Alpha" with score 7 gives "Alpha 7".
		return (Name + " " + Score);
	}
}
