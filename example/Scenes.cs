using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene in code, as an editor's scene would hold it: each script on its object, and
/// each unset public field of a script filled with the scene's object of that name (or its
/// component, or a material or texture of that name), ignoring case. Only what the names don't
/// join is set by hand.
/// </summary>
public static class Scenes
{
	public static Dictionary<string, Material> materials;
	static Dictionary<string, Texture> textures;
	static int places;

	public static void Build(int level)
	{
		Console.WriteLine("level " + level);
		materials = new Dictionary<string, Material>(StringComparer.OrdinalIgnoreCase);
		textures = new Dictionary<string, Texture>(StringComparer.OrdinalIgnoreCase);
		places = 0;
		if (level == 0) MainMenu();
		Wire();
	}

	static void MainMenu()
	{
		Off("GUISettings", "SwithLoadLevel_1", "ContinueOn", "ContinueOff", "NewGameOn", "ExitOn", "SettingsOn",
			"strelkiPovorotOn", "exitSettingsOn", "GUIlanguageOnRu", "GUIlanguageOnEn",
			"GUI_Loading", "GUI_Loading1", "GUI_Loading2", "GUI_Loading3");
		Gui("ContinueOff", "NewGameOff", "ExitOff", "SettingsOff", "strelkiPovorotOff", "exitSettingsOff", "GUIlanguageOffRu");
		Add<Preload>("Preload");
		Add<Menu>("GUImenu");
		Menu_settings settings = Add<Menu_settings>("GUISettings");
		settings.GUI_settings = Obj("GUISettings");
		settings.GUI_menu = Obj("GUImenu");
		Android_buttin_escape_menu escape = Add<Android_buttin_escape_menu>("Android_buttin_escape_menu");
		escape.GUImainMenu = Obj("GUImenu");
		escape.GUIsettingsMenu = Obj("GUISettings");
		Add<Script_swith_language_menu>("Script_swith_language_menu");
		GoogleMobileAdsScriptMenu ads = Add<GoogleMobileAdsScriptMenu>("GoogleMobileAdsScriptMenu");
		ads.SwithLoadLevel = Obj("SwithLoadLevel_1");
		ads.LoadLevelName = 1;
		Add<GoogleMobileAdsScriptMenuContinue>("GoogleMobileAdsScriptMenuContinue");
	}

	static GameObject Obj(string name) { return Engine.Find(name) ?? new GameObject(name); }

	static T Add<T>(string name) where T : Component, new() { return Obj(name).AddComponent<T>(); }

	static void Off(params string[] names) { foreach (string name in names) Obj(name).SetActive(false); }

	/// <summary>Gives each named object a picture in a place of its own on the screen.</summary>
	static void Gui(params string[] names)
	{
		foreach (string name in names)
		{
			GUITexture picture = Obj(name).guiTexture ?? Obj(name).AddComponent<GUITexture>();
			picture.pixelInset = new Rect(100 * (places % 10), 100 * (places / 10), 100, 100);
			places++;
		}
	}

	static void Wire()
	{
		foreach (GameObject o in Engine.scene.ToArray())
			foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>())
				foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (f.GetValue(script) == null) f.SetValue(script, Find(f.FieldType, f.Name));
	}

	static object Find(Type type, string name)
	{
		if (type == typeof(GameObject)) return Obj(name);
		if (type == typeof(Material))
			return materials.TryGetValue(name, out Material m) ? m : materials[name] = new Material { name = name };
		if (type == typeof(Texture))
			return textures.TryGetValue(name, out Texture t) ? t : textures[name] = new Texture { name = name };
		if (!typeof(Component).IsAssignableFrom(type)) return null;
		if (type == typeof(GUITexture)) Gui(name);
		GameObject o = Obj(name);
		foreach (Component c in o.components) if (type.IsInstanceOfType(c)) return c;
		return o.AddComponent(type);
	}
}
