/*
 * Reads the ten highest-scoring rows from the scores table and returns them as a UnityScript Array
 * of Player objects built from name and score. On any error it logs and returns null.
 */
using UnityEngine;
[System.Serializable]
public class ScoreManager : Connection
{
	public object Players;
	public virtual object RetrieveScoreList()
	{
		try
		{
			DbConnection = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString);
			((MySql.Data.MySqlClient.MySqlConnection) DbConnection).Open();
			// A new array is made on each call, so repeated calls do not accumulate.
			Players = new UnityScript.Lang.Array();
			Command = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM blockfield.scores ORDER BY PlayerScore DESC LIMIT 10;", (MySql.Data.MySqlClient.MySqlConnection) DbConnection);
			DataReader = ((MySql.Data.MySqlClient.MySqlCommand) Command).ExecuteReader();
			while (((MySql.Data.MySqlClient.MySqlDataReader) DataReader).Read())
			{
				Player ThePlayer;
				// Player IDs are left at 0 here.
				ThePlayer = new Player(((MySql.Data.MySqlClient.MySqlDataReader) DataReader)["PlayerName"].ToString(), int.Parse(((MySql.Data.MySqlClient.MySqlDataReader) DataReader)["PlayerScore"].ToString()));
				((UnityScript.Lang.Array) Players).Add(ThePlayer);
			}
			return Players;
		}
		catch (System.Exception e)
		{
			Debug.Log(e.ToString());
		}
		finally
		{
			((MySql.Data.MySqlClient.MySqlConnection) DbConnection).Close();
			((MySql.Data.MySqlClient.MySqlConnection) DbConnection).Dispose();
		}
		// Reached only after an exception, since the success path returns inside try.
		return null;
	}
}
