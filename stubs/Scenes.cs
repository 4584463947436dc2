// Stands in for the six scene files of the build settings and the prefabs they hold: Register hands the
// engine their builder, so that Application.LoadLevel(n) builds scene n. The materials are blank placeholders.
using UnityEngine;

public static class Scenes
{
	public static Material Green = new Material("Green");
	public static Material Red = new Material("Red");
	public static Rigidbody BoxPrefab;
	public static Rigidbody BallPrefab;
	public static Rigidbody PedestalPrefab;

	static Scenes()
	{
		var TMP = Body("Box", "Box");
		TMP.renderer.material = Red;
		var Box = TMP.AddComponent<BoxBehaviour>();
		Box.GreenMaterial = Green;
		Box.RedMaterial = Red;
		BoxPrefab = TMP.rigidbody;
		TMP = Body("Ball", "Ball");
		TMP.rigidbody.useGravity = false;
		TMP.AddComponent<BallBehaviour>();
		TMP.AddComponent<LockZBehaviour>();
		BallPrefab = TMP.rigidbody;
		TMP = Body("Pedestal", "Pedestal");
		TMP.rigidbody.isKinematic = true;
		TMP.AddComponent<PedestalBehaviour>().Box = BoxPrefab;
		PedestalPrefab = TMP.rigidbody;
	}

	public static void Register()
	{
		Engine.SceneBuilder = Build;
	}

	/// <summary>
	/// Scenes in build order: 0 main menu, 1 name entry, 2 game, 3 top scores, 4 win, 5 lose.
	/// </summary>
	public static void Build(int index)
	{
		var Camera = new GameObject("Main Camera");
		GameObject.Scene.Add(Camera);
		Camera.tag = "MainCamera";
		Camera.transform.position = new Vector3(0, 0, -10);
		Camera.AddComponent<UnityEngine.Camera>().orthographicSize = 5;
		var Skin = new GUISkin();
		if (index == 0)
		{
			Camera.AddComponent<MainMenuScript>().Skin = Skin;
		}
		if (index == 1)
		{
			Camera.AddComponent<InputGUI>().Skin = Skin;
		}
		if (index == 3)
		{
			Camera.AddComponent<TopScoreGUI>().Skin = Skin;
		}
		if (index == 4)
		{
			Camera.AddComponent<WinGUI>().Skin = Skin;
		}
		if (index == 5)
		{
			Camera.AddComponent<LoseGUI>().Skin = Skin;
		}
		if (index != 2)
		{
			return;
		}
		Camera.AddComponent<PlayerHUDGUI>().Skin = Skin;
		Camera.AddComponent<LevelController>().BoxMaterial = Green;
		Camera.AddComponent<BallController>().Ball = BallPrefab;
		var Pedestals = Camera.AddComponent<PedestalController>();
		Pedestals.Pedestal = PedestalPrefab;
		Pedestals.PedestalAmount = 3;
		var TMP = Place("Paddle");
		TMP.AddComponent<PaddleBehaviour>();
		TMP.AddComponent<LockZBehaviour>();
		TMP.AddComponent<LockRotationBehavior>();
		TMP.AddComponent<Rigidbody>().isKinematic = true;
		TMP.AddComponent<Renderer>();
		Place("TopPlane").AddComponent<TopPlaneBehaviour>();
		Place("BottomPlane").AddComponent<BottomPlaneBehaviour>();
		Place("RightPlane").AddComponent<RightPlaneBehaviour>();
		TMP = Place("TransparentBall");
		TMP.AddComponent<TransparentBallBehavior>();
		TMP.AddComponent<Renderer>();
	}

	/// <summary>
	/// An object with a rigidbody, a collider and a renderer, kept outside the scene as a prefab.
	/// </summary>
	static GameObject Body(string name, string tag)
	{
		var TMP = new GameObject(name);
		TMP.tag = tag;
		TMP.AddComponent<Rigidbody>();
		TMP.AddComponent<Collider>();
		TMP.AddComponent<Renderer>();
		return TMP;
	}

	/// <summary>
	/// An object of the scene in the z 5 play plane, with a collider.
	/// </summary>
	static GameObject Place(string name)
	{
		var TMP = new GameObject(name);
		TMP.transform.position = new Vector3(0, 0, 5);
		TMP.AddComponent<Collider>();
		GameObject.Scene.Add(TMP);
		return TMP;
	}
}
