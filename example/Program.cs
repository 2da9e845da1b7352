// Plays Unity's part for one level on the stand-in engine: builds the level's scene in code, as its
// scene file would, then reads commands from standard input, one a line, and runs them as frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Program
{
	public static PlayerRotation player;
	public static PlayerProperties properties;
	static GameObject mainCamera;
	static GameObject apache;
	public static List<GameObject> targets;
	/// <summary>
	/// Thirty-one tags: eleven Heli, thirteen Commando and seven others; Build makes one target per
	/// tag in this order, and the order fixes each target's place on the ring.
	/// </summary>
	static string[] tags = { "Heli11", "Heli21", "Heli22", "Heli31", "Heli32", "Heli33", "Heli41", "Heli42", "Heli43", "Heli44", "Heli45",
		"Commando21", "Commando22", "Commando31", "Commando32", "Commando33", "Commando34", "Commando35",
		"Commando41", "Commando42", "Commando43", "Commando44", "Commando45", "Commando46",
		"Container", "Health", "Tower", "HouseObject", "Terrain", "Wood", "Untagged" };

	/// <summary>
	/// Build must run first, since Command reads the static fields it fills; reading stops at end
	/// of input.
	/// </summary>
	public static void Main()
	{
		Build();
		string line;
		while((line = Console.ReadLine()) != null)
			Command(line);
	}

	// A prefab is an asset, not part of the scene: only its clones are.
	static GameObject Prefab(string name)
	{
		// The GameObject constructor adds every object to the scene, so removing it keeps Frame
		// from running its behaviours and Raycast from hitting it; Instantiate puts each clone
		// into the scene.
		GameObject prefab = new GameObject(name);
		GameObject.scene.Remove(prefab);
		return prefab;
	}

	static GameObject Moving(GameObject prefab)
	{
		// Frame moves an object with a Rigidbody by its velocity each frame.
		prefab.AddComponent<Rigidbody>();
		return prefab;
	}

	static GameObject Animated(string name, string clip)
	{
		GameObject animated = new GameObject(name);
		animated.AddComponent<Animation>().states[clip] = new AnimationState();
		return animated;
	}

	static GameObject Hidden(string name)
	{
		GameObject hidden = new GameObject(name);
		// Frame, Raycast and GameObject.Find all skip an inactive object until it is activated.
		hidden.SetActive(false);
		return hidden;
	}

	public static void Build()
	{
		// Engine.Reset clears the static scene, schedule, clock and prefs, so each Build starts
		// from nothing; the prefs must be set after it, or Reset would wipe them.
		Engine.Reset();
		PlayerPrefs.SetString("SoundOn", "True");
		PlayerPrefs.SetString("AdsFree", "False");

		// Camera.main finds the camera by this tag; it sits at height 2, the height of every
		// target, so aiming at any one of them is level.
		mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
		mainCamera.AddComponent<Camera>();
		mainCamera.transform.position = new Vector3(0, 2, 0);

		GameObject playerObject = new GameObject("Player");
		playerObject.AddComponent<AudioSource>();
		properties = playerObject.AddComponent<PlayerProperties>();
		properties.AKGun = Animated("AKGun", "Reload");
		properties.RL = Hidden("RL");
		properties.GunMachine = new GameObject("GunMachine");

		player = playerObject.AddComponent<PlayerRotation>();
		player.SPlayerProperties = properties;
		player.character = playerObject.AddComponent<CharacterController>();
		// Fills every public Texture or AudioClip field of PlayerRotation with one named after the
		// field, so none is left null.
		foreach(FieldInfo field in typeof(PlayerRotation).GetFields())
		{
			if(field.FieldType == typeof(Texture))
				field.SetValue(player, new Texture { name = field.Name, width = 64, height = 64 });
			if(field.FieldType == typeof(AudioClip))
				field.SetValue(player, new AudioClip { name = field.Name });
		}
		player.guiSkin = new GUISkin { customStyles = Enumerable.Range(0, 5).Select(i => new GUIStyle()).ToArray() };
		player.uiText = new GameObject("UIText").AddComponent<GUIText>();
		player.prefebFireEffect = Prefab("FireEffect");
		player.prefebMetal = Prefab("MetalEffect");
		player.prefebWood = Prefab("WoodEffect");
		player.prefebTerrain = Prefab("TerrainEffect");
		player.prefabExplosion = Prefab("Explosion");
		player.gunFireFlame = Prefab("GunFlame");
		player.gunBullet = Moving(Prefab("Bullet"));
		player.Shell = Moving(Prefab("Shell"));
		// Unlike the other projectiles, the rocket is a scene object and not a prefab, so it can
		// be shown or hidden, and Show reports it.
		player.rlRocket = Moving(new GameObject("Rocket"));
		player.prefebRLPartical = Hidden("RocketParticle");
		player.gunFireFlamePos = new GameObject("FlamePosLeft");
		player.gunFireFlamePos2 = new GameObject("FlamePosRight");
		player.ShellOutPositionL = new GameObject("ShellOutLeft");
		player.ShellOutPositionR = new GameObject("ShellOutRight");
		player.GunLeft = Animated("GunLeft", "Shoot");
		player.GunRight = Animated("GunRight", "Shoot");
		player.enemyFirePos = new GameObject("EnemyFirePos");
		player.wayPoint = new GameObject("WayPoint");
		player.usedTerrain = new GameObject("UsedTerrain");
		player.cameraPos = new GameObject("CameraPos");
		player.PauseGO = new GameObject("PauseGO");
		player.levelFailedGO = Hidden("LevelFailed");
		player.LevelCompleteGO = Hidden("LevelComplete");
		// One entry per Heli tag, eleven in all, each starting at 3.
		player.gunheliPower = Enumerable.Repeat(3, 11).ToArray();

		targets = new List<GameObject>();
		for(int i = 0; i < tags.Length; i++)
		{
			GameObject target = tags[i].StartsWith("Commando") ? Animated(tags[i], "Die") : new GameObject(tags[i]);
			target.tag = tags[i];
			// Targets stand evenly on a ring of radius 30 around the camera. Target 0 is at (0, 2,
			// 30), and each next one is 2π/31 further round, about 6.1 units from its neighbour,
			// so a ray aimed at one misses the radius-1 colliders beside it.
			target.transform.position = new Vector3(30 * MathF.Sin(i * 2 * MathF.PI / tags.Length), 2, 30 * MathF.Cos(i * 2 * MathF.PI / tags.Length));
			target.AddComponent<Collider>();
			targets.Add(target);
		}

		GameObject apachePrefab = Prefab("Apache");
		apachePrefab.AddComponent<AudioSource>().enabled = false;
		// The clone copies the prefab's disabled AudioSource, which Show reports as the Apache
		// sound.
		apache = (GameObject)GameObject.Instantiate(apachePrefab, new Vector3(0, 40, 60), Quaternion.identity);
		// This one frame runs every behaviour's Start, so the level is in its opening state,
		// crosshair drawn, before the first command.
		Engine.Frame();
	}

	public static void Command(string line)
	{
		// Blank lines and lines whose first word starts with # do nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0 || words[0].StartsWith("#"))
			return;
		string argument = words.Length > 1 ? words[1] : "";
		// Each word after the command becomes a number, or NaN if it does not parse in the
		// invariant culture: click 1150 100 gives [1150, 100] and counts as numeric, while aim
		// Tower gives [NaN] and does not.
		float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
		bool numeric = numbers.Length > 0 && !numbers.Any(float.IsNaN);
		// A command whose arguments fit no branch falls through to the unknown-command message.
		// Aim with an unknown tag is caught first, so the camera only ever turns toward a target
		// that exists.
		if(words[0] == "platform" && (argument == "android" || argument == "desktop"))
			Application.platform = argument == "android" ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		else if(words[0] == "sound" && (argument == "on" || argument == "off"))
			PlayerPrefs.SetString("SoundOn", argument == "on" ? "True" : "False");
		else if(words[0] == "aim" && !targets.Any(t => t.tag == argument))
			Console.WriteLine("no target is tagged " + argument);
		else if(words[0] == "aim")
			mainCamera.transform.rotation = Quaternion.LookRotation(targets.Find(t => t.tag == argument).transform.position - mainCamera.transform.position);
		else if(words[0] == "click" && numeric && numbers.Length == 2)
		{
			// Coordinates are screen pixels; Frame clears mouseDown at its end, so each click is
			// held for exactly one frame.
			Input.mouse = new Vector3(numbers[0], numbers[1], 0);
			Input.mouseDown = true;
			Engine.Frame();
		}
		else if(words[0] == "touch" && numeric && numbers.Length == 2)
		{
			// Frame clears the touch list when it ends, so the touch lasts one frame.
			Input.touches.Add(new Touch { position = new Vector2(numbers[0], numbers[1]) });
			Engine.Frame();
		}
		else if(words[0] == "key" && argument == "Escape")
		{
			// Escape is the only key accepted; like a click, it is held for one frame.
			Input.keysDown.Add(KeyCode.Escape);
			Engine.Frame();
		}
		else if(words[0] == "damage" && numeric && numbers.Length == 1)
			properties.playerHealth -= (int)numbers[0];
		else if(words[0] == "wait" && numeric && numbers.Length == 1)
		{
			// Seconds become frames at 30 a second, rounded: wait 0.2 runs 6 frames, wait 0.1 runs
			// 3, and zero or a negative value runs none.
			for(int frame = 0; frame < MathF.Round(numbers[0] * 30); frame++)
				Engine.Frame();
		}
		else if(words[0] == "show" && words.Length == 1)
			Show();
		else
			Console.WriteLine("unknown command: " + line);
	}

	static void Show()
	{
		string weapon = player.SelWeapon == player.WEAPON_GUN ? "gun" : player.SelWeapon == player.WEAPON_RL ? "rocket launcher" : "none";
		Console.WriteLine("time {0:F2}, health {1} (bar {2}), weapon {3}, paused {4}", Time.time, properties.playerHealth, player.currentHealth, weapon, player.isPause ? "yes" : "no");
		GameObject[] shown = { player.PauseGO, player.wayPoint, properties.GunMachine, properties.RL, player.rlRocket };
		Console.WriteLine("active: " + string.Join(", ", shown.Select(g => g.name + (g.activeSelf ? " on" : " off"))));
		Console.WriteLine("gunheliPower " + string.Join(" ", player.gunheliPower) + ", shoot3 " + HeliInstantiate.shoot3 + ", heliPower " + PlayerRotation.heliPower);
		Console.WriteLine("targets down: " + string.Join(", ", targets.Where(t => !t.activeSelf).Select(t => t.name)));
		// Clones are grouped by name with a count, for example Bullet(Clone) x2.
		Console.WriteLine("clones: " + string.Join(", ", GameObject.scene.Where(g => g.name.EndsWith("(Clone)")).GroupBy(g => g.name).Select(g => g.Key + " x" + g.Count())));
		Console.WriteLine("Apache sound " + (apache.audio.enabled ? "on" : "off"));
		Console.WriteLine("drawn: " + string.Join(", ", GUI.drawn));
		// Reset sets loadedLevel to -1, so this line appears only once a level has been asked for.
		if(Application.loadedLevel >= 0)
			Console.WriteLine("level asked: " + Application.loadedLevel);
	}
}
