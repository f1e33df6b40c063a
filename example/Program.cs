// The host's part: builds the scenes, plays frames, sends them the words typed on standard input.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Every scene gets a camera. Index 0 is the start scene, index 1 the menu plus a bare
	/// "PurchBtn" object, and any index of 2 or more is the game scene built below. Engine.Load
	/// calls this after it has cleared the object list.
	/// </summary>
	public static void Build(int index)
	{
		new GameObject("Camera").AddComponent<Camera>();
		if (index == 0)
			new GameObject("StartScene").AddComponent<STartScene>();
		if (index == 1)
		{
			new GameObject("Menu").AddComponent<MainMenu>();
			new GameObject("PurchBtn");
		}
		if (index < 2)
			return;
		var bg = new GameObject("Background").AddComponent<BgController>();
		bg.bgParent = new GameObject("BgParent").transform;
		// The background's lastPoint starts at BgParent's own transform.
		bg.lastPoint = bg.bgParent;
		for (int i = 0; i < 4; i++)
		{
			var segment = new GameObject("Segment" + i).AddComponent<BgObj>();
			// Each of the four segments has an end point 10 units to its right and 20 tall, two
			// fish and one respawn part. All of them start inactive.
			segment.endPoint = Part(segment, "EndPoint", 10, 0, 20).transform;
			segment.fishes.Add(Part(segment, "Fish", 1, 2, 1));
			segment.fishes.Add(Part(segment, "Fish", 5, -2, 1));
			Part(segment, "Respawn", 6, -4, 1);
			segment.gameObject.SetActive(false);
			bg.bgList.Add(segment);
		}

		var player = new GameObject("Player").AddComponent<Player>();
		player.gameObject.AddComponent<Collider2D>();
		player.maAnim = player.gameObject.AddComponent<Animator>();
		player.ausoPlayer = player.gameObject.AddComponent<AudioSource>();
		player.force = 3;
		player.bgController = bg;
		player.bubleParticle = new GameObject("Bubbles").AddComponent<ParticleSystem>();
		var popup = Label("Popup", "+10");
		popup.gameObject.AddComponent<CountObj>().textCount = popup.transform;
		popup.transform.localScale = new(0.5f, 0.5f, 0.5f);
		player.textCountObj = popup.gameObject;
		// These two objects leave Engine.Objects, so no frame updates them, collides them or finds
		// them by Active. They serve only as templates until Instantiate copies them, because the
		// copy's GameObject constructor registers the copy.
		Engine.Objects.Remove(player.bubleParticle.gameObject);
		Engine.Objects.Remove(popup.gameObject);

		new GameObject("TapArea").AddComponent<Tap>();
		var game = new GameObject("GameControll").AddComponent<GameControll>();
		game.mcPlayer = player;
		game.moveScore = 2;
		game.time = Label("Time", "");
		game.pausewindow = Label("PauseWindow", "Paused").gameObject;
		game.Gameover = new GameObject("GameOver");
		game.counttxtGO = Label("Score", "Score: ");
		game.counttxtGO.transform.parent = game.Gameover.transform;
		game.pausewindow.SetActive(false);
		game.Gameover.SetActive(false);
	}

	/// <summary>
	/// Each part's tag equals its name, so scripts can tell it apart with CompareTag. It sits at
	/// (x, y) relative to the segment and gets a collider 1 wide and the given height.
	/// </summary>
	static GameObject Part(BgObj segment, string tag, float x, float y, float height)
	{
		var part = new GameObject(tag) { tag = tag };
		part.transform.parent = segment.transform;
		part.transform.localPosition = new(x, y);
		part.AddComponent<Collider2D>().size = new(1, height);
		return part;
	}

	static Text Label(string name, string text)
	{
		var label = new GameObject(name).AddComponent<Text>();
		label.text = text;
		return label;
	}

	public static void Press(string word)
	{
		// The list is copied before sending, so a handler that creates or removes objects or loads
		// a scene does not disturb the loop. Behaviours without a method of that name ignore the
		// word.
		foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy).ToList())
			o.SendMessage(word);
	}

	static void Main()
	{
		Engine.Load(0);
		string line;
		// A line "wait 0.5" runs 25 frames of 0.02 s. Any other first word goes out as a message.
		// After each line the host prints the scene number, every active Text and the player's
		// height. The loop stops on Quit or at the end of input.
		while (!Engine.Quit && (line = System.Console.ReadLine()) != null)
		{
			var words = line.Split(' ');
			if (words[0] == "wait")
				Engine.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
			else
				Press(words[0]);
			var player = Engine.Active<Player>().Select(p => "player at " + p.transform.position.y.ToString("0.00"));
			System.Console.WriteLine(string.Join(" | ", Engine.Active<Text>().Select(t => t.text).Prepend("scene " + Engine.Scene).Concat(player)));
		}
	}
}
