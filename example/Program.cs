// The start: plays Unity's part for the scripts.
using System;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Name of the level on screen; Load sets it from Application.levelToLoad.
	/// </summary>
	static string level;

	public static void Main() {
		Start();
		for (string line; (line = Console.ReadLine()) != null;)
			Console.WriteLine(Step(line));
	}

	public static void Start() {
		Application.LoadLevel("Menu");
		Load();
	}

	// Plays a line, one frame at least, and returns what is shown.
	public static string Step(string line) {
		var words = line.Split(' ');
		if (words[0] == "tap")
			Engine.Objects.Find(o => o.activeSelf && o.name == words[1])?.SendMessage("OnMouseDown");
		// A "wait" line runs its seconds divided by 0.02, rounded, as frames, so "wait 1.1" gives
		// 55 frames; any other line runs one frame.
		for (var i = words[0] == "wait" ? Math.Round(float.Parse(words[1]) / .02) : 1; i > 0; i--)
			Engine.Frame();
		// Loading after the frames lets a level asked for during them appear in this screen.
		Load();
		var screen = $"{level} timeScale={Time.timeScale} url={Application.openedURL}";
		foreach (var o in Engine.Objects)
			if (o.activeSelf && o.GetComponent<TextMesh>() is TextMesh text)
				screen += $" {o.name}={text.text}@{text.characterSize}";
		return screen;
	}

	// Shows the level asked for and plays its first frame.
	static void Load() {
		if (Application.levelToLoad == null)
			return;
		level = Application.levelToLoad;
		// Cleared so that later calls do not rebuild the same level.
		Application.levelToLoad = null;
		Engine.Objects.Clear();
		// Each inner array makes one object named after its last type, so [TextMesh, HighScore]
		// gives "HighScore" with a text mesh; any level but Menu and Game gets the Play2 scene.
		Type[][] scene = level == "Menu" ? [[typeof(Play)], [typeof(Games)], [typeof(TextMesh), typeof(HighScore)]]
			: level == "Game" ? [[typeof(BigMario)], [typeof(FlappyWeed)], [typeof(ShotSoccer)], [typeof(Menu)]]
			: [[typeof(Play2)], [typeof(TextMesh), typeof(Puntaje)]];
		foreach (var types in scene)
			new GameObject(types[^1].Name, types);
		if (level == "Level1") {
			var ball = new GameObject("Bola", typeof(Bola), typeof(Rigidbody2D), typeof(AudioSource));
			ball.transform.position = new Vector3(4, -4, 0);
			// Taken out of the loop so the ball only serves as the template Spawner copies.
			Engine.Objects.Remove(ball);
			new GameObject("Spawner", typeof(Spawner)).GetComponent<Spawner>().Ball = ball;
			var area = new GameObject("Area", typeof(Collider2D), typeof(Muerte));
			area.GetComponent<Collider2D>().extents = new Vector2(5, 5);
			(area.GetComponent<Muerte>().MenuA = new GameObject("Menu", typeof(Menu))).SetActive(false);
		}
		Engine.Frame();
	}
}
