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

	/// <summary>Fields whose names don't name the object that they point at, and that object.</summary>
	static readonly Dictionary<string, string> alias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
	{
		{ "GUImainMenu", "GUImenu" }, { "GUIsettingsMenu", "GUISettings" }, { "GUI_settings", "GUISettings" },
		{ "car", "volga" }, { "carPRM", "volga" }, { "volgaRigidbody", "volga" }, { "volgaaa", "volga" },
		{ "driverPos", "DriverFrontPos" }, { "scriptMobileInput", "Script_Mobile_Input" },
		{ "pedalGaza", "guiPedalGaza" }, { "pedalNazad", "guiPedalNazad" },
		{ "GUIpedalPravo", "pedalPravo" }, { "GUIpedalLevo", "pedalLevo" },
		{ "SvithRestartLevel", "SvithRestartLevel_1" }, { "RestartLevelSwith1", "SvithRestartLevel_1" },
		{ "swithLoadNewLevel", "SwithLoadLevel" },
		{ "myPribornayaPanel", "pribonaiaPanel" }, { "myFari", "fari" }, { "faraVolgi", "fari" },
		{ "MatStenaPodval", "stenaVpodvale" }, { "TexturestenaPodval", "texturaStenaVpodvale" },
		{ "guiTheendTexture_RU", "guiTheend_RU" }, { "guiTheendTexture_EN", "guiTheend_EN" },
	};

	public static void Build(int level)
	{
		Console.WriteLine("level " + level);
		materials = new Dictionary<string, Material>(StringComparer.OrdinalIgnoreCase);
		textures = new Dictionary<string, Texture>(StringComparer.OrdinalIgnoreCase);
		places = 0;
		if (level == 0) MainMenu();
		else Level(level);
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
		Add<Menu_settings>("GUISettings").GUI_menu = Obj("GUImenu");
		Add<Android_buttin_escape_menu>("Android_buttin_escape_menu");
		Add<Script_swith_language_menu>("Script_swith_language_menu");
		GoogleMobileAdsScriptMenu ads = Add<GoogleMobileAdsScriptMenu>("GoogleMobileAdsScriptMenu");
		ads.SwithLoadLevel = Obj("SwithLoadLevel_1");
		ads.LoadLevelName = 1;
		Add<GoogleMobileAdsScriptMenuContinue>("GoogleMobileAdsScriptMenuContinue");
	}

	/// <summary>The parts that levels 1 to 3 share, between the level's start script and its own parts.</summary>
	static void Level(int level)
	{
		Obj("Script_start_level" + level).AddComponent(Type.GetType("Script_start_level" + level + ", Game"));
		GameObject volga = Obj("volga");
		volga.AddComponent<Rigidbody>();
		volga.AddComponent<Car_speed>();
		volga.AddComponent<CarSound>();
		Add<JDisplaySpeed>("StrelkaSpidometra");
		Add<JDisplayRPM>("StrelkaTahometra");
		Add<Speed_Kill_Player>("Speed_Kill_Player");
		Add<Povorot_golovoi>("Povorot_golovoi");
		Off("GUIpauseMenu", "GUISettings", "RestartOn", "ExitOn", "ContinueOn", "SettingsOn", "strelkiPovorotOn",
			"exitSettingsOn", "SvithRestartLevel_1", "GUIavaria", "SwithLoadLevel", "GUI_Loading");
		Gui("RestartOff", "ExitOff", "ContinueOff", "SettingsOff", "strelkiPovorotOff", "exitSettingsOff", "pedalPravo", "pedalLevo");
		Add<Android_button_escape>("Android_button_escape");
		Add<Menu_pause>("GUIpauseMenu");
		Add<Menu_settings>("GUISettings").GUI_menu = Obj("GUIpauseMenu");
		Add<GoogleMobileAdsScriptMenuPause>("GoogleMobileAdsScriptMenuPause").loadLevel = level;
		Add<Swith_Restart_Level>("GUIavaria");
		Vkl("TriggerAvaria", "GUIavaria");
		Add<ScriptKnopkiPovorotov>("ScriptKnopkiPovorotov");
		Add<Script_accelerometer_filter>("Script_accelerometer_filter");
		Add<Script_swith_language>("Script_swith_language");
		Add<MobileInput>("Script_Mobile_Input");
		Add<Autosave>("TriggerAutosave").levelName = level;
		Add<Load_new_level>("TriggerLoadNewLevel");
		// The next level is saved before it loads, and its start wipes the car state of this one.
		Autosave next = Add<Autosave>("TriggerLoadNewLevel");
		next.levelName = (level + 1) % 4;
		next.delSave = 1;
		next.timeAutosave = 0.2f;
		Add<GoogleMobileAdsScriptMenu>("GoogleMobileAdsScriptMenu").LoadLevelName = (level + 1) % 4;
		Add<Autosave_LoadLevel>("Autosave_LoadLevel");
		if (level == 1) Obuchenie();
		if (level == 2) Himprom();
		if (level == 3) Vedma();
	}

	/// <summary>Scene 1, the tutorial: the engine is started by the battery gauge.</summary>
	static void Obuchenie()
	{
		Off("scriptStrelkaAkbObuchenie", "panelAkbObuchenie", "scriptStartEngineObuchenie", "scriptRestartEngineObuchenie",
			"DvigatelZapusk", "DvigatelZagloh", "Podskazka");
		Add<Script_start_obuchenie>("scriptStartObuchenie");
		Add<Script_strelka_AKB_obuchenie>("scriptStrelkaAkbObuchenie");
		Add<Script_start_engine_obuchenie>("scriptStartEngineObuchenie");
		Add<Script_restart_engine_obuchenie>("scriptRestartEngineObuchenie");
		Add<GUI_strelki_off>("TriggerGUIstrelkiOff");
		Vkl("TriggerVklObject", "Podskazka");
		Script_object_autoOFF hint = Add<Script_object_autoOFF>("Podskazka");
		hint.objectOFF = Obj("Podskazka");
		hint.sec = 3;
		Add<Ryka_teni>("RykaTeni");
	}

	/// <summary>
	/// Scene 2, the chemical plant: a trigger in the basement stops the engine, another brings the
	/// battery gauge; the basement's light, the wind zones, the gate and the door.
	/// </summary>
	static void Himprom()
	{
		Off("scriptIarkostFari", "ScriptStrelkaAKB", "panelAKB", "scriptIarkostFariVkl", "scriptRestartEngine", "DvigatelZapusk",
			"DvigatelZagloh", "pribonaiaPanel", "pribornaiaPanelStop", "fari", "ScriptSvetOn", "ScriptSvetOff", "ScriptDver");
		Obj("myCamera").AddComponent<Camera>();
		Obj("fari").AddComponent<Light>().range = 40;
		foreach (string sun in new[] { "SolnceKpp1", "SolnceKpp2", "SolnceKpp3", "SolnceKpp4" })
			Obj(sun).AddComponent<Light>().intensity = 0.2f;
		Obj("vorotaHimprom").transform.localPosition = new Vector3(1226.144f, 3.26184f, 142f);
		Add<Trigger_podval>("TriggerPodval");
		Vkl("TriggerPodval", "scriptIarkostFari");
		Add<Script_iarkost_fari>("scriptIarkostFari");
		Vkl("TriggerAKB", "ScriptStrelkaAKB");
		Add<StrelkaAKB>("ScriptStrelkaAKB");
		Add<Script_iarkost_fari_vkl>("scriptIarkostFariVkl");
		Add<Script_restart_engine>("scriptRestartEngine");
		Add<Autosave>("triggerAutosavePodvalProiden").levelName = 2;
		Add<Autosave_podval_proiden>("triggerAutosavePodvalProiden").podvalHimpromProiden = 1;
		Add<Script_podval_himprom_proiden>("Script_podval_himprom_proiden");
		Add<Trigger_zaezd_v_podval>("TriggerZaezdVPodval");
		Add<Trigger_viezd_iz_podvala>("TriggerViezdIzPodvala");
		Add<Script_svet_on>("ScriptSvetOn");
		Add<Script_svet_off>("ScriptSvetOff");
		Wind<Trigger_veter_himprom>("triggerVeterHimprom");
		Wind<Trigger_veter_himprom_cex4>("TriggerVeterHimpromCex4");
		Wind<Trigger_veter_himprom_off>("TriggerVeterHimpromOff");
		Wind<Trigger_veter_himprom_podval>("TriggerVeterHimpromPodval");
		Add<Script_veter_pil>("scriptVeterPil");
		Add<Trigger_vorota_himprom_close>("triggerVorotaHimprom");
		Vkl("TriggerDver", "ScriptDver");
		Add<ScriptDver>("ScriptDver");
		Add<lampa_migaet>("lampa");
	}

	/// <summary>A wind zone's trigger, with the speeds of its fade.</summary>
	static void Wind<T>(string trigger) where T : Component, new()
	{
		T zone = Add<T>(trigger);
		typeof(T).GetField("speedAlpha").SetValue(zone, 1f);
		typeof(T).GetField("speedVolume").SetValue(zone, 0.5f);
	}

	/// <summary>Scene 3, the witch's house: the slope, the funnel that ends the drive, and the end screen.</summary>
	static void Vedma()
	{
		Off("dereviaNaSklone", "spusk", "audioDverDomVedmi", "guiTheend_RU", "guiTheend_EN", "GUItheEnd");
		Gui("guiTheend_RU", "guiTheend_EN");
		Obj("guiTheend_RU").guiTexture.color = Obj("guiTheend_EN").guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		Obj("dverDomikVedmi").transform.rotation = Quaternion.Euler(270, 60, 0);
		Add<Trigger_vedma_tormoz_off>("TriggerVedmaTormozOff");
		Add<Spusk_on>("TriggerSpusk");
		Add<Trigger_voronka_stop>("TriggerVoronkaStop");
		Add<Trigger_the_end>("TriggerTheEnd");
		Add<Script_clear_autosave>("GUItheEnd");
		Add<Script_load_level_0>("GUItheEnd");
	}

	/// <summary>A trigger that turns objectOn on and itself off.</summary>
	static void Vkl(string trigger, string objectOn)
	{
		Trigger_vkl_object t = Add<Trigger_vkl_object>(trigger);
		t.Trigger = Obj(trigger);
		t.objectOn = Obj(objectOn);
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
					if (f.GetValue(script) == null) f.SetValue(script, Find(f.FieldType, alias.TryGetValue(f.Name, out string a) ? a : f.Name));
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
