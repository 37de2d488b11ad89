// Level 0 of the game, built in code as the Unity scene held it: its objects, their components and the inspector's
// values. The scene and the art are not in the repository: textures, skins and sounds are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the level: named objects are created in a fixed order, each tagged, placed and given its
/// components, and scripts that must start idle are switched off. The flags choose the icon-mode
/// scripts for the game object and put the prefs object first. Once every object exists, each
/// script's public fields are filled by reflection. Art fields get empty placeholders named after
/// the field, and object or component fields come from the object whose name matches.
/// </summary>
public static class Level
{
	// inspector fields that point at an object of another name
	static readonly Dictionary<string, string> objectOfField = new Dictionary<string, string>
	{
		{ "rampenL", "rampeL" }, { "rampenR", "rampeR" }, { "cam", "Main Camera" }
	};

	/// <summary>
	/// Matched by exact type, so a field of a subclass, or an array of these types, is not treated
	/// as art.
	/// </summary>
	static readonly Type[] placeholders = { typeof(Texture), typeof(GUISkin), typeof(AudioClip), typeof(Material) };

	public static void Build(bool icons, bool clearPrefs)
	{
		if (clearPrefs)
			Add("prefs", null, Vector3.zero, typeof(deleteAllPlayerPrefs), typeof(delAllPreferneces));
		Add("Main Camera", "MainCamera", new Vector3(0, 0.19f, -1.4f), typeof(Camera), typeof(CameraAspect1), typeof(cameraMove));
		Add("renderCam", null, new Vector3(0, 0.19f, -1.4f), typeof(Camera), typeof(CameraAspect));
		if (icons)
			Add("game", null, Vector3.zero, typeof(AudioSource), typeof(ringForces_FOR_ICONS), typeof(thankYou));
		else
		{
			GameObject game = Add("game", null, Vector3.zero, typeof(AudioSource), typeof(EULA_Short), typeof(EULA), typeof(ringForces),
				typeof(thankYou), typeof(hardwareButtons), typeof(applicationPaused), typeof(menu));
			game.GetComponent<EULA_Short>().checkVersion = 109;
			game.GetComponent<EULA>().checkVersion = 109;
			// Components start enabled, so those that must begin off are switched off right after
			// Add, before any frame runs.
			game.GetComponent<EULA>().enabled = false;
			game.GetComponent<menu>().enabled = false;
		}
		// Both variants of game carry thankYou, so this sits outside the branch and finds
		// whichever game object was just added.
		GameObject.Find("game").GetComponent<thankYou>().enabled = false;
		Add("pumpe", "pumpe", new Vector3(0, -0.1f, 0), typeof(movePumpe));
		Add("blubber", "blubber", new Vector3(0, -0.1f, 0), typeof(ParticleEmitter));
		Add("teller1", null, new Vector3(-0.1f, -0.1f, 0));
		Add("teller2", null, new Vector3(0.1f, -0.1f, 0));
		for (int i = 0; i < 6; i++)
		{
			// Rings are 0.06 apart starting at x = -0.15: ring0 sits at -0.15 and ring5 at 0.15.
			GameObject ring = Add("ring" + i, null, new Vector3(-0.15f + 0.06f * i, -0.05f, 0), typeof(Rigidbody), typeof(Collider),
				typeof(ParticleEmitter), typeof(AudioSource), typeof(triggerEvent), typeof(emptyTrigger), typeof(emptyTascheTrigger),
				typeof(emptyPumpForceTrigger), typeof(hitSound));
			ring.GetComponent<emptyTrigger>().enabled = false;
			ring.GetComponent<emptyTascheTrigger>().enabled = false;
		}
		Add("becken", "becken", Vector3.zero, typeof(Collider), typeof(bubbleForce), typeof(beckenColliderTmpOff), typeof(scaleByAspect));
		Add("beckenRender", null, Vector3.zero);
		Add("basis", null, new Vector3(0, -0.12f, 0));
		Add("rampeL", null, new Vector3(-0.2f, -0.1f, 0));
		Add("rampeR", null, new Vector3(0.18f, -0.1f, 0));
		Add("basisTopPosition", null, new Vector3(0, 0.03f, 0));
		foreach (string zone in new[] { "lanze", "tasche", "pumpForceTrigger" })
			Add(zone, zone, new Vector3(0, -0.05f, 0), typeof(Collider));
		Add("caustics", null, new Vector3(0, 0.5f, 0), typeof(caustics), typeof(rotateCaustics));
		Add("fps", null, Vector3.zero, typeof(GUIText), typeof(FPS));
		Add("soundButton", null, Vector3.zero, typeof(AudioSource), typeof(audio));
		Add("button", null, Vector3.zero, typeof(buttonPos));
		// Runs after every object exists, so a field can resolve to an object added later than its
		// own script.
		foreach (MonoBehaviour script in Player.objects.SelectMany(o => o.components).OfType<MonoBehaviour>())
			Inspect(script);
	}

	static GameObject Add(string name, string tag, Vector3 position, params Type[] components)
	{
		GameObject gameObject = new GameObject(name);
		// A null tag keeps the default tag the object started with.
		gameObject.tag = tag ?? gameObject.tag;
		gameObject.transform.position = position;
		foreach (Type type in components)
			gameObject.AddComponent(type);
		return gameObject;
	}

	// a placeholder named after each art field; each object field points at the object that its name says
	static void Inspect(MonoBehaviour script)
	{
		foreach (var field in script.GetType().GetFields())
		{
			// The mapped name, else the field's own name, picks the object: field cam looks for
			// Main Camera. Without a match the field keeps its value, and a component the object
			// lacks gives null.
			GameObject found = GameObject.Find(objectOfField.GetValueOrDefault(field.Name, field.Name));
			if (placeholders.Contains(field.FieldType))
			{
				UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				placeholder.name = field.Name;
				field.SetValue(script, placeholder);
			}
			else if (found && field.FieldType == typeof(GameObject))
				field.SetValue(script, found);
			else if (found && typeof(Component).IsAssignableFrom(field.FieldType))
				field.SetValue(script, found.GetComponent(field.FieldType));
		}
	}
}
