// Plays Unity's part for the game's scripts: builds the scenes as their scene files would, runs the frames and passes on what the player does.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	// The build's scene list: the menu at index 0, then the missions.
	public static readonly Action[] Build = { Menu, Mission, Mission, Mission };

	/// <summary>
	/// The object is hidden before any component is added, so the stub skips Awake for scripts put
	/// on it, and they only start once shown.
	/// </summary>
	static GameObject New(string name, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.SetActive(active);
		return o;
	}

	static T Add<T>(string name, bool active = true) where T : Component, new() { return New(name, active).AddComponent<T>(); }

	static void Menu()
	{
		GameObject manager = New("MM_Manager");
		manager.AddComponent<MM_manager>().OBLevelselection.LoadingSlder = new[] { Add<Slider>("LoadingSlider1"), Add<Slider>("LoadingSlider2"), Add<Slider>("LoadingSlider3") };
		MM_Animation animation = manager.AddComponent<MM_Animation>();
		// Every public GAui field of MM_Animation gets a hidden object named after that field,
		// which is how host commands and Find reach a panel. Awake has already run, so only Start
		// and later calls see these fields.
		foreach (FieldInfo panel in typeof(MM_Animation).GetFields().Where(f => f.FieldType == typeof(GAui)))
		{
			panel.SetValue(animation, Add<GAui>(panel.Name, false));
		}
		animation.m_Canvas = Add<Canvas>("Canvas");
		animation.Fire = New("Fire");
		animation.Exit_window = New("Exit_window", false);
		AllMissionInfo info = manager.AddComponent<AllMissionInfo>();
		// Index i is mission i + 1: the tests expect LoadLevel 2 to give "Defuse the bomb",
		// "Market" and 15.
		info.MissionTask = new[] { "Clear the docks", "Defuse the bomb", "Hold the bridge" };
		info.MissionName = new[] { "Harbour", "Market", "Bridge" };
		info.TotalKillInMission = new[] { 10, 15, 20 };
		manager.AddComponent<Loading>().info = info;
		QudaoScript qudao = Add<QudaoScript>("Qudao");
		qudao.lxkf = New("lxkf");
		qudao.gdjc = New("gdjc");
		qudao.ysxy = New("ysxy");
		Add<RotateGameobject>("Gun");
	}

	static void Mission()
	{
		Add<StartLevel_info>("StartLevel");
		// At start the camera faces +z, toward the Wall, and the bomb lies 3 units behind it, so
		// the camera must turn to aim at the bomb.
		Add<Camera>("Weapon Camera").transform.position = new Vector3(0f, 1f, 0f);
		Add<SphereCollider>("Wall").transform.position = new Vector3(0f, 1f, 3f);
		GameObject bomb = New("Bomb");
		bomb.tag = "timeBomb";
		bomb.transform.position = new Vector3(0f, 1f, -3f);
		bomb.AddComponent<SphereCollider>();
		bomb.AddComponent<AudioSource>();
		TimeBomb timeBomb = bomb.AddComponent<TimeBomb>();
		timeBomb.TxtTimeBump = Add<TextMesh>("Timer");
		timeBomb.Bar = Add<TextMesh>("Bar");
		timeBomb.SparkEffect = New("Spark", false);
		timeBomb.TxtDiffuse = New("Defused", false);
		timeBomb.MMIcon = Add<bl_MiniMapItem>("MiniMapIcon");
		GameObject gp = New("GP_Manager");
		GP_animation gpAnimation = gp.AddComponent<GP_animation>();
		gpAnimation.ExtraTaskComplete = Add<GAui>("ExtraTaskComplete", false);
		// The text sits on the popup's own object, so it shows whenever the popup does.
		gpAnimation.TxtExtraTask = gpAnimation.ExtraTaskComplete.gameObject.AddComponent<Text>();
		gp.AddComponent<GP_manager>().MissionComplete = New("MissionComplete", false);
		Add<TimeManager>("TimeManager");
	}
}

public static class Program
{
	static void Main()
	{
		SceneManager.scenes = Scenes.Build;
		SceneManager.LoadScene(0);
		// One frame lets every shown script run Start before the first print.
		Application.RunFrames(Application.FrameTime);
		Print();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			// The third word keeps its spaces: "Qudao QudaoReward 3" sends QudaoReward with "3".
			string[] w = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			// These lookups run before the command is known; key, wait and aim are then tested
			// ahead of objects, so they win over objects with the same names.
			GameObject target = w.Length > 1 ? GameObject.Find(w[0]) : null, camera = GameObject.Find("Weapon Camera"), aimed = w.Length == 2 ? GameObject.Find(w[1]) : null;
			if (w.Length == 0)
			{
				continue;
			}
			else if (w.Length == 2 && w[0] == "key" && Enum.TryParse(w[1], out KeyCode key))
			{
				// No frame runs here, so only the first frame of a later wait sees the release.
				Input.ReleaseKey(key);
			}
			else if (w.Length == 2 && w[0] == "wait" && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			{
				// The time is rounded to 0.02 s frames: wait 1 runs 50 frames, and wait 0.01
				// rounds half to even, which gives none.
				Application.RunFrames(seconds);
			}
			else if (w.Length == 2 && w[0] == "aim" && camera && (aimed || w[1] == "away"))
			{
				if (aimed)
				{
					camera.transform.LookAt(aimed.transform);
				}
				else
				{
					camera.transform.eulerAngles = new Vector3();
				}
			}
			else if (target)
			{
				// The third word is passed as a string, and the stub converts it to the receiver's
				// parameter type.
				target.SendMessage(w[1], w.Length > 2 ? w[2] : null);
			}
			else
			{
				Console.WriteLine("unknown: " + line);
				continue;
			}
			Print();
		}
	}

	static void Print()
	{
		// Lists active objects in creation order, then the mission fields that the menu hands on.
		Console.WriteLine("scene: " + string.Join(", ", GameObject.Scene.Where(o => o.activeSelf).Select(Describe))
			+ " | mission " + PlayerPref.MissionNo + " \"" + PlayerPref.MissionName + "\": " + PlayerPref.MissionTask + ", " + PlayerPref.TotalEnemy + " to kill, from menu " + PlayerPref.IsComeFromMenu);
	}

	static string Describe(GameObject o)
	{
		// A TextMesh text wins over a UI Text, any text wins over a slider value, and a slider
		// wins over a nonzero yaw, e.g. " y=20".
		string text = o.GetComponent<TextMesh>()?.text ?? o.GetComponent<Text>()?.text;
		Slider slider = o.GetComponent<Slider>();
		float y = o.transform.eulerAngles.y;
		return o.name + (text != null ? " \"" + text + "\"" : slider ? " " + slider.value : y != 0f ? " y=" + y.ToString("0.#") : "");
	}
}
