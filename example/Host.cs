// The start: a console host that does the engine's part. It loads scene 0, then runs one frame for each
// command typed on standard input and prints what the screen shows; README.md lists the commands.
using System.Globalization;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		Scenes.Register();
		Engine.Load(0);
		string Line;
		while (!Application.Quitting && (Line = System.Console.ReadLine()) != null)
		{
			Run(Line);
		}
	}

	/// <summary>
	/// Carries out one command, then runs its frames, printing the screen after each.
	/// </summary>
	public static void Run(string line)
	{
		var Words = line.Split(' ', 2);
		var Text = Words.Length > 1 ? Words[1] : "";
		var Frames = 1;
		var Ball = GameObject.FindWithTag("Ball");
		switch (Words[0])
		{
			case "click":
				GUI.Clicked = Text;
				break;
			case "type":
				GUI.Typed = Text;
				break;
			case "key":
				Input.KeyUp = System.Enum.Parse<KeyCode>(Text);
				break;
			case "axis":
				Input.Vertical = float.Parse(Text, CultureInfo.InvariantCulture);
				break;
			case "mouse":
				var Position = Text.Split(' ');
				Input.mousePosition = new Vector3(float.Parse(Position[0], CultureInfo.InvariantCulture), float.Parse(Position[1], CultureInfo.InvariantCulture), 0);
				break;
			case "hit":
				Hit(Ball);
				break;
			case "out":
				Ball?.SendMessage("OnBecameInvisible");
				break;
			case "wait":
				Frames = int.Parse(Text);
				break;
		}
		for (var ii = 0; ii < Frames; ii++)
		{
			Engine.Frame();
			Print();
		}
	}

	/// <summary>
	/// Physics: the ball bounces off the first box still red; then the box, off its pedestal, falls to the
	/// bottom edge of the screen.
	/// </summary>
	static void Hit(GameObject ball)
	{
		var Box = System.Array.Find(GameObject.FindGameObjectsWithTag("Box"), Object => ((BoxBehaviour) Object.GetComponent("BoxBehaviour")).IsRed);
		if (ball == null || Box == null)
		{
			return;
		}
		ball.transform.position = Box.transform.position;
		var TMP = new Collision();
		TMP.gameObject = Box;
		ball.SendMessage("OnCollisionExit", TMP);
		var Position = Box.transform.position;
		Position.y = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).y;
		Box.transform.position = Position;
	}

	static void Print()
	{
		System.Console.WriteLine("scene " + Application.loadedLevel);
		foreach (var Element in GUI.Drawn)
		{
			System.Console.WriteLine(Element);
		}
		foreach (var Object in GameObject.Scene)
		{
			if (Object.tag == "MainCamera")
			{
				continue;
			}
			var Position = Object.transform.position;
			var Line = string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00}, {3:0.00})", Object.name, Position.x, Position.y, Position.z);
			if (Object.renderer != null && Object.renderer.material != null)
			{
				Line += " " + Object.renderer.material.name;
			}
			if (Object.tag == "Ball")
			{
				Line += string.Format(CultureInfo.InvariantCulture, " speed {0:0.00}", Object.rigidbody.velocity.magnitude);
			}
			System.Console.WriteLine(Line);
		}
	}
}
