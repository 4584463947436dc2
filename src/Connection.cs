/*
 * Base class holding a MySQL connection string and untyped slots for the connection, command and
 * reader.
 */
using UnityEngine;
[System.Serializable]
public class Connection
{
	public string ConnectionString = "Server=localhost;Database=blockfield;UserID=root;Password=YOUR_DB_PASSWORD;Pooling=true;";
	public object DbConnection;
	public object Command;
	public object DataReader;
}
