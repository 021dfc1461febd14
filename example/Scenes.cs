using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Object = UnityEngine.Object;

/// <summary>
/// Builds each scene in code, as Unity would load it from its scene file. Build list: Main Menu (index 0),
/// Levels, World1, then Level1.1 to Level1.N with N = LockLevel.levels.
/// </summary>
public static class Scenes
{
	/// <summary>Starts the game anew with its prefs kept in the named file, and runs the Main Menu's first frame.</summary>
	public static void Start(string prefsFile)
	{
		string[] list = new[] { "Main Menu", "Levels", "World1" }
			.Concat(Enumerable.Range(1, LockLevel.levels).Select(j => "Level1." + j)).ToArray();
		Host.Begin(list, Build, prefsFile);
		Host.Frame();
	}

	static void Build(string scene)
	{
		if (scene == "Main Menu")
		{
			Add<MainMenu>();
			Add<soundmute>();
		}
		else if (scene == "Levels")
		{
			Add<Levels>();
		}
		else if (scene == "World1")
		{
			Add<LockLevel>();
		}
		else
		{
			Level();
		}
	}

	static void Level()
	{
		GameMenu menu = Add<GameMenu>();
		menu.speedinc = 1;
		menu.checkspeed = 3;
		BalloonSpawner spawner = new GameObject("BalloonSpawner").AddComponent<BalloonSpawner>();
		foreach (FieldInfo field in typeof(BalloonSpawner).GetFields().Where(f => f.Name.StartsWith("buttonPrefab")))
		{
			field.SetValue(spawner, Balloon(field.Name));
		}
		Wire(spawner);
		Add<lights>();
		Add<FireLightScript>();
		// WaterTile's fields stay empty, so that it finds the renderer's parts on its parent.
		var water = new GameObject("Water");
		water.AddComponent<PlanarReflection>();
		water.AddComponent<WaterBase>();
		new GameObject("WaterTile").AddComponent<WaterTile>().transform.SetParent(water.transform, false);
		Add<Suspension>();
		new GameObject("Camera").AddComponent<Camera>();
	}

	/// <summary>A balloon prefab: a Button with an Image, move, Animator, AudioSource and a child drops.</summary>
	static Button Balloon(string name)
	{
		var balloon = new GameObject(name);
		balloon.AddComponent<RectTransform>();
		Button button = balloon.AddComponent<Button>();
		balloon.AddComponent<Image>();
		balloon.AddComponent<Animator>();
		move script = balloon.AddComponent<move>();
		script.btn = button;
		script.source = balloon.AddComponent<AudioSource>();
		script.panelRectTransform = (RectTransform)balloon.transform;
		script.drops = new GameObject("drops");
		script.drops.transform.SetParent(balloon.transform, false);
		Wire(script);
		Host.Prefab(balloon);
		return button;
	}

	static T Add<T>() where T : MonoBehaviour
	{
		return Wire(new GameObject(typeof(T).Name).AddComponent<T>());
	}

	/// <summary>The inspector: every public object field left empty gets a new object named after the field.</summary>
	static T Wire<T>(T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (typeof(Object).IsAssignableFrom(field.FieldType) && !(Object)field.GetValue(script))
			{
				Object made = field.FieldType == typeof(GameObject) ? new GameObject(field.Name)
					: typeof(Component).IsAssignableFrom(field.FieldType) ? new GameObject(field.Name).AddComponent(field.FieldType)
					: (Object)Activator.CreateInstance(field.FieldType);
				made.name = field.Name;
				field.SetValue(script, made);
			}
		}
		return script;
	}
}
