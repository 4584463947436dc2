/*
 * Drives the game end to end through Host.Run commands, then checks the scene, the GUI output and
 * the MySQL scores table. xUnit makes a new instance for each test, so the constructor empties the
 * table, clears the quit flag and loads scene 0 before every test starts from the main menu.
 * Engine, GUI, Input and InputGUI.ThePlayer are static and shared, which is why the assembly
 * attribute turns off parallel runs. Play feeds commands in order, each running its frames, and
 * Sql reads rows back for the current player.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the scenes and the host's commands, against the database from db/start.
public class GameTests
{
	public GameTests()
	{
		// Rows left by earlier tests would break the Single and top-ten checks.
		Sql("DELETE FROM scores;");
		// A test that clicks Quit leaves this static flag set for the next test.
		Application.Quitting = false;
		Scenes.Register();
		Engine.Load(0);
	}

	/// <summary>
	/// Runs SQL on the game's database, ?ID standing for the current player's row.
	/// </summary>
	static object Sql(string sql)
	{
		using var Connection = new MySqlConnection(new Connection().ConnectionString);
		Connection.Open();
		var Command = new MySqlCommand(sql, Connection);
		// The player is read when the query runs, so ?ID follows whichever player was last stored
		// in InputGUI.ThePlayer.
		Command.Parameters.AddWithValue("?ID", InputGUI.ThePlayer?.PlayerID);
		return Command.ExecuteScalar();
	}

	static void Play(params string[] lines)
	{
		foreach (var Line in lines)
		{
			Host.Run(Line);
		}
	}

	static void StartGame()
	{
		// The Start click asks for scene 2, which loads at the end of that frame; the empty
		// command matches no case and runs one more frame, in which the game scene's scripts get
		// their Start and Update.
		Play("click New Game", "type Ann", "click Start", "");
	}

	static GameObject[] Tagged(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag);
	}

	static Transform Named(string name)
	{
		return GameObject.Scene.Find(Object => Object.name == name).transform;
	}

	[Fact]
	public void SaveInsertsThenUpdatesTheRowAndTheScoreListReadsItBack()
	{
		// Uses Player and ScoreManager directly, without any scene.
		InputGUI.ThePlayer = new Player("Ann");
		InputGUI.ThePlayer.Save();
		InputGUI.ThePlayer.Score = 5;
		InputGUI.ThePlayer.Save();
		Assert.Equal(5, Sql("SELECT PlayerScore FROM scores WHERE ID = ?ID;"));
		var List = (UnityScript.Lang.Array) new ScoreManager().RetrieveScoreList();
		Assert.Equal("Ann 5", ((Player) Assert.Single(List.ToArray())).Stringify());
	}

	[Fact]
	public void MainMenuLoadsTheNameEntryAndTheTopScoresAndQuits()
	{
		Play("click New Game");
		Assert.Equal(1, Application.loadedLevel);
		Engine.Load(0);
		Play("click Top Scores");
		Assert.Equal(3, Application.loadedLevel);
		Engine.Load(0);
		Play("click Quit");
		Assert.True(Application.Quitting);
	}

	[Fact]
	public void NameEntryStoresANewPlayerWithScoreZeroAndLoadsTheGame()
	{
		Play("click New Game", "type Ann", "click Start");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("Ann", Sql("SELECT PlayerName FROM scores WHERE ID = ?ID;"));
		Assert.Equal(0, Sql("SELECT PlayerScore FROM scores WHERE ID = ?ID;"));
	}

	[Fact]
	public void TheGameStartsWithABallThreeBoxedPedestalsThePaddleAndThePlanes()
	{
		StartGame();
		var Ball = Assert.Single(Tagged("Ball"));
		Assert.Equal(new Vector3(0, 0, 5), Ball.transform.position);
		Assert.Equal(10, Ball.rigidbody.velocity.x, 3);
		Assert.Equal(-10, Ball.rigidbody.velocity.y, 3);
		Assert.Equal(3, Tagged("Pedestal").Length);
		// Each pedestal carries a box 2 units above it at the same x.
		Assert.All(Tagged("Pedestal"), Pedestal => Assert.Contains(Tagged("Box"), Box => Box.transform.position.x == Pedestal.transform.position.x && Box.transform.position.y == Pedestal.transform.position.y + 2));
		Assert.Equal(-6.406f, Named("Paddle").position.x, 3);
		Assert.Equal(5, Named("TopPlane").position.y);
		Assert.Equal(-5, Named("BottomPlane").position.y);
		// 6.667 is the screen's right edge: ScreenToWorldPoint gives (1024 * 2 / 1024 - 1) * 5 *
		// 1024 / 768 with the camera at x 0, and the planes at 5 and -5 come likewise from
		// orthographicSize 5.
		Assert.Equal(6.667f, Named("RightPlane").position.x, 3);
	}

	[Fact]
	public void TheVerticalAxisMovesThePaddleUp()
	{
		StartGame();
		Play("axis 1");
		Assert.Equal(2, Named("Paddle").position.y, 3);
	}

	[Fact]
	public void ABoxScoresOnceAndOnlyOnItsPedestal()
	{
		StartGame();
		// Hit bounces the ball off Boxes[0], the first red box in scene order, and drops that box
		// to the bottom edge.
		Play("hit");
		var Ball = Tagged("Ball")[0];
		Assert.Equal(12, Ball.rigidbody.velocity.magnitude, 3);
		Assert.Equal(1, Sql("SELECT PlayerScore FROM scores WHERE ID = ?ID;"));
		// A red box hit twice scores once; a box knocked off by something else scores nothing.
		var Boxes = Tagged("Box");
		Boxes[2].transform.position = new Vector3(0, -4, 5);
		Play("");
		Ball.SendMessage("OnCollisionExit", new Collision { gameObject = Boxes[1] });
		Ball.SendMessage("OnCollisionExit", new Collision { gameObject = Boxes[1] });
		Ball.SendMessage("OnCollisionExit", new Collision { gameObject = Boxes[2] });
		// The 2 is the first hit plus one for Boxes[1].
		Assert.Equal(2, InputGUI.ThePlayer.Score);
	}

	[Fact]
	public void BoxesAreRedOnThePedestalGreenOnceKnockedOffAndFrozenAtTheBottom()
	{
		StartGame();
		var Boxes = Tagged("Box");
		Assert.All(Boxes, Box => Assert.Same(Scenes.Red, Box.renderer.material));
		Play("hit");
		// Hit moved this box to y -5, the bottom edge, before the command's frame ran.
		Assert.Same(Scenes.Green, Boxes[0].renderer.material);
		Assert.True(Boxes[0].rigidbody.isKinematic);
		Assert.Same(Scenes.Red, Boxes[1].renderer.material);
		Assert.False(Boxes[1].rigidbody.isKinematic);
	}

	[Fact]
	public void ClearingTheFieldBringsLevelTwoAndClearingThatTheWinScene()
	{
		StartGame();
		Play("hit", "hit", "hit");
		Assert.Empty(Tagged("Box"));
		Assert.Empty(Tagged("Pedestal"));
		// Two frames with no input pass before the second level's six pedestals are checked.
		Play("wait 2");
		Assert.Equal(6, Tagged("Pedestal").Length);
		Assert.Equal(6, Tagged("Box").Length);
		Play("hit", "hit", "hit", "hit", "hit", "hit", "");
		Assert.Equal(4, Application.loadedLevel);
		Play("click Start Over");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ALostBallCostsALifeAndBelowZeroLivesTheGameIsLost()
	{
		StartGame();
		var Ball = Tagged("Ball")[0];
		Play("out");
		Assert.Equal(2, ((PlayerHUDGUI) Camera.main.GetComponent("PlayerHUDGUI")).Lives);
		Assert.NotSame(Ball, Assert.Single(Tagged("Ball")));
		// Lives go from 2 to 0 and the game scene stays; the next loss takes them below zero and
		// loads the lose scene 5.
		Play("out", "out");
		Assert.Equal(2, Application.loadedLevel);
		Play("out");
		Assert.Equal(5, Application.loadedLevel);
		Play("click Start Over");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void KSavesTheBallsPositionAndTheNextKPutsItBackExactly()
	{
		StartGame();
		Play("hit", "key K");
		var Saved = Tagged("Ball")[0].transform.position;
		// PosY comes back as a double; narrowing it to float matches the Vector3 component.
		Assert.Equal(Saved.y, (float) (double) Sql("SELECT PosY FROM scores WHERE ID = ?ID;"));
		Play("hit", "key K");
		Assert.Equal(Saved, Tagged("Ball")[0].transform.position);
	}

	[Fact]
	public void TheHudShowsTheLivesAndThePlayersNameAndScore()
	{
		StartGame();
		Play("hit");
		// GUI.Drawn is cleared each frame, so it holds only the HUD of the last frame: 3 lives and
		// Ann with 1 point.
		Assert.Equal(new[] { "label Lives:3", "label Ann 1" }, GUI.Drawn);
	}

	[Fact]
	public void TopScoresListsTheTenHighestFirstAndBackLoadsTheMenu()
	{
		// Eleven players, P0 to P10, with scores 0 to 10; only the top ten show, so P0 is left
		// out.
		for (var ii = 0; ii <= 10; ii++)
		{
			new Player("P" + ii, ii).Save();
		}
		var Expected = new List<string>();
		for (var ii = 10; ii > 0; ii--)
		{
			// For ii 10 the rank is 11 - 10 = 1, giving "1. P10" followed by its score "10".
			Expected.Add("label " + (11 - ii) + ". P" + ii);
			Expected.Add("label " + ii);
		}
		Expected.Add("button Back");
		// The list is checked in the frame after the top scores scene loads.
		Play("click Top Scores", "");
		Assert.Equal(Expected, GUI.Drawn);
		Play("click Back");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TheTransparentBallFollowsTheMouseAndPassesThroughEveryBox()
	{
		StartGame();
		Play("mouse 768 576");
		var TransparentBall = Named("TransparentBall");
		// Mouse (768, 576) is three quarters across and up: x (768 * 2 / 1024 - 1) * 6.667 =
		// 3.333, y (576 * 2 / 768 - 1) * 5 = 2.5.
		Assert.Equal(3.333f, TransparentBall.position.x, 3);
		Assert.Equal(2.5f, TransparentBall.position.y, 3);
		// Each pair is stored as (transparent ball's collider, box's collider), in that order.
		Assert.All(Tagged("Box"), Box => Assert.Contains((TransparentBall.collider, Box.collider), Physics.Ignored));
	}
}
