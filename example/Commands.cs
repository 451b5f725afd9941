// The player's input: one command a line, as the README lists them, turned into what a user
// does on the phone (touch the world, press a button, type, slide, the back key, answer a dialog...).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using SA.Android.App;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Commands
{
	public const string Help =
		"commands: tap X Y | tap NAME | click NAME | type NAME TEXT | slide NAME VALUE | back | answer yes|no | " +
		"wait SECONDS | focus off|on | screen | quit   (extras: tap NAME, key KEY)";

	/// <summary>
	/// Runs one command line. Returns false when the app has ended (quit), true otherwise; problems are
	/// reported as one "error: ..." line.
	/// </summary>
	public static bool Execute(string line, TextWriter output)
	{
		line = (line ?? "").Trim();
		if (line.Length == 0 || line.StartsWith("#"))
			return true;

		// The verb is the text up to the first space, lowercased; rest is everything after it,
		// trimmed.
		string verb = line.Split(' ')[0].ToLowerInvariant();
		string rest = line.Substring(verb.Length).Trim();

		// Any exception a command throws, such as a FormatException from "wait abc" or an
		// ArgumentException from an unknown key, becomes one error line and the app keeps running.
		try
		{
			switch (verb)
			{
				case "tap": Tap(rest, output); break;
				case "click": Click(rest, output); break;
				case "type": TypeText(rest, output); break;
				case "slide": Slide(rest, output); break;
				case "back":
					Host.PressKey(KeyCode.Escape);
					Host.Frame();
					break;
				case "answer": Answer(rest, output); break;
				case "wait": Host.Run(Number(rest)); break;
				case "focus":
					if (rest == "off") Host.Focus(false);
					else if (rest == "on") Host.Focus(true);
					else output.WriteLine("error: focus off|on");
					break;
				case "screen": Screen(output); break;
				case "quit":
					Host.Quit();
					return false;
				case "key":
					Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true));
					Host.Frame();
					break;
				case "help": output.WriteLine(Help); break;
				default:
					output.WriteLine("error: unknown command '" + verb + "' (" + Help + ")");
					break;
			}
		}
		catch (Exception e)
		{
			output.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
		}
		return true;
	}

	static float Number(string text)
	{
		// Parsing uses the invariant culture, so "0.5" parses on any device locale and "0,5"
		// fails.
		return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
	}

	// ------------------------------------------------------------ tap

	/// <summary>
	/// Touches the world at a world point (or at the named object) for one frame: the point goes
	/// through the main camera to the screen, as a finger on the glass.
	/// </summary>
	static void Tap(string args, TextWriter output)
	{
		Vector3 world;
		string[] parts = args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		// Exactly two numbers mean a world point. Anything else, spaces included, is one object
		// name, so a name that parses as two numbers cannot be tapped by name.
		if (parts.Length == 2 && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			&& float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
		{
			world = new Vector3(x, y, 0f);
		}
		else
		{
			GameObject target = FindActive(args);
			if (target == null)
			{
				output.WriteLine("error: tap X Y, or tap NAME of an active object; no '" + args + "'");
				return;
			}
			world = target.transform.position;
		}

		Camera camera = Camera.main;
		if (camera == null)
		{
			output.WriteLine("error: no camera to tap through");
			return;
		}
		// A named object's z is dropped, so it is projected as if it sat on the z = 0 plane, the
		// same as a typed X Y point.
		Vector3 screen = camera.WorldToScreenPoint(new Vector3(world.x, world.y, 0f));
		Host.PointerOverUI = false;
		Host.Touch(new Vector2(screen.x, screen.y));
		Host.Frame();
	}

	// ------------------------------------------------------------ UI

	static void Click(string name, TextWriter output)
	{
		Button found = null;
		bool notInteractable = false;
		foreach (Button button in UnityEngine.Object.FindObjectsOfType<Button>())
		{
			if (button.gameObject.name != name || !button.IsActive())
				continue;
			// A matching button that is not interactable does not end the search, and another
			// active one of that name may still be clicked. "not interactable" is reported only
			// when none was.
			if (button.IsInteractable())
			{
				found = button;
				break;
			}
			notInteractable = true;
		}
		if (found == null)
		{
			output.WriteLine(notInteractable
				? "error: button '" + name + "' is not interactable"
				: "error: no active button '" + name + "'");
			return;
		}
		// A new PointerEventData has the left button, the only one Button.OnPointerClick acts on.
		found.OnPointerClick(new PointerEventData(EventSystem.current));
	}

	static void TypeText(string args, TextWriter output)
	{
		int space = args.IndexOf(' ');
		string name = space < 0 ? args : args.Substring(0, space);
		// Everything after the first space is the text, inner spaces kept. "type Name" alone
		// empties the field.
		string text = space < 0 ? "" : args.Substring(space + 1);
		foreach (TMP_InputField field in UnityEngine.Object.FindObjectsOfType<TMP_InputField>())
		{
			// Unlike Click, the first active field of that name decides, and a non-interactable
			// one ends the command.
			if (field.gameObject.name != name || !field.IsActive())
				continue;
			if (!field.IsInteractable())
			{
				output.WriteLine("error: input '" + name + "' is not interactable");
				return;
			}
			field.text = text;
			// onEndEdit is raised here as when the user finishes editing, so listeners bound to it
			// run.
			field.onEndEdit.Invoke(text);
			return;
		}
		output.WriteLine("error: no active input field '" + name + "'");
	}

	static void Slide(string args, TextWriter output)
	{
		string[] parts = args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length != 2)
		{
			output.WriteLine("error: slide NAME VALUE");
			return;
		}
		foreach (Slider slider in UnityEngine.Object.FindObjectsOfType<Slider>())
		{
			if (slider.gameObject.name != parts[0] || !slider.IsActive())
				continue;
			if (!slider.IsInteractable())
			{
				output.WriteLine("error: slider '" + parts[0] + "' is not interactable");
				return;
			}
			// Setting value clamps it to the slider's range and raises onValueChanged.
			slider.value = Number(parts[1]);
			return;
		}
		output.WriteLine("error: no active slider '" + parts[0] + "'");
	}

	/// <summary>
	/// Answers what the phone is asking: the open Android dialog, else a permission request.
	/// </summary>
	static void Answer(string args, TextWriter output)
	{
		// Compared as typed: the verb was lowercased but the rest was not, so "YES" is refused.
		if (args != "yes" && args != "no")
		{
			output.WriteLine("error: answer yes|no");
			return;
		}
		bool yes = args == "yes";
		AndroidDialog dialog = AndroidDialog.Open;
		// An open dialog is answered before any pending permission request.
		if (dialog != null)
		{
			output.WriteLine("dialog \"" + dialog.title + "\": " + (yes ? dialog.yes : dialog.no));
			AndroidDialog.Answer(yes);
			return;
		}
		AN_Permission[] pending = PermissionsManager.Pending;
		if (pending != null)
		{
			output.WriteLine("permission " + string.Join(", ", pending) + ": " + (yes ? "allowed" : "denied"));
			PermissionsManager.AnswerRequest(yes);
			return;
		}
		output.WriteLine("error: nothing to answer");
	}

	// ------------------------------------------------------------ screen

	/// <summary>
	/// What a user reads: each active object that shows something (text, input, slider value, a bar's
	/// fill, a button, a tappable thing's position), in scene order, then the game's own figures.
	/// </summary>
	static void Screen(TextWriter output)
	{
		for (int i = 0; i < SceneManager.sceneCount; i++)
		{
			Scene scene = SceneManager.GetSceneAt(i);
			if (!scene.isLoaded)
				continue;
			foreach (GameObject root in scene.GetRootGameObjects())
				Describe(root, output);
		}
		output.WriteLine(Summary());
	}

	static void Describe(GameObject go, TextWriter output)
	{
		// activeSelf is checked at every level, so an inactive object hides its whole subtree.
		if (!go.activeSelf)
			return;

		List<string> parts = new List<string>();

		TMP_InputField input = go.GetComponent<TMP_InputField>();
		if (input != null)
			parts.Add("input \"" + Clean(input.text) + "\"");
		TMP_Text tmp = go.GetComponent<TMP_Text>();
		if (tmp != null && tmp.text.Length > 0)
			parts.Add("\"" + Clean(tmp.text) + "\"");
		Text text = go.GetComponent<Text>();
		if (text != null && text.text.Length > 0)
			parts.Add("\"" + Clean(text.text) + "\"");
		Button button = go.GetComponent<Button>();
		Slider slider = go.GetComponent<Slider>();
		if (slider != null)
			parts.Add("value " + slider.value.ToString("0.00", CultureInfo.InvariantCulture));
		Image image = go.GetComponent<Image>();
		// A button's own image is not listed as an image.
		if (image != null && image.sprite != null && button == null)
			parts.Add("image " + image.sprite.name);
		if (image != null && (image.type == Image.Type.Filled || image.fillAmount != 1f))
			parts.Add("fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
		if (button != null)
			parts.Add(button.IsInteractable() ? "[button]" : "[button, off]");
		Collider2D collider = go.GetComponent<Collider2D>();
		if (collider != null && collider.enabled)
		{
			Vector3 p = go.transform.position;
			// This is printed with two decimals in the invariant culture, so the pair can be fed
			// straight back: "at 1.50 -2.50" is hit by "tap 1.50 -2.50".
			parts.Add("at " + p.x.ToString("0.00", CultureInfo.InvariantCulture) + " " + p.y.ToString("0.00", CultureInfo.InvariantCulture));
		}

		if (parts.Count > 0)
			output.WriteLine(go.name + " " + string.Join(" ", parts));

		for (int i = 0; i < go.transform.childCount; i++)
			Describe(go.transform.GetChild(i).gameObject, output);
	}

	static readonly Regex sprite = new Regex("<sprite=(\\d+)>");
	static readonly Regex tag = new Regex("<[^>]*>");

	/// <summary>Rich text as read: inline sprites by name ([coin], [gem]), tags dropped, one line.</summary>
	static string Clean(string text)
	{
		// Inline sprites are named before tags are stripped, because the tag pass would delete
		// them. A number that is not an eEmoji value reads as [spriteN].
		text = sprite.Replace(text, m =>
		{
			int index = int.Parse(m.Groups[1].Value);
			return "[" + (Enum.IsDefined(typeof(eEmoji), index) ? ((eEmoji)index).ToString() : "sprite" + index) + "]";
		});
		text = tag.Replace(text, "");
		return text.Replace("\r", "").Replace("\n", " / ").Trim();
	}

	/// <summary>The game's own figures: coins, gems, eggnergy/limit, world, population.</summary>
	public static string Summary()
	{
		if (Garden.instance == null)
			return "(loading)";
		eWorlds world = WorldManager.currentWorld;
		string line = "coins " + Inventory.GetCoinCount()
			+ " | gems " + Inventory.GetGemCount()
			+ " | eggnergy " + UserStats.eggnergy + "/" + UserStats.GetLimitEggnergy()
			+ " | world " + world + (WorldManager.isWorldUnlocked(world) ? "" : " (locked)")
			+ " | population " + WorldManager.GetWorldPopulation(world) + "/10";
		if (UserStats.hasWeapon)
			line += " | weapon " + UserStats.weapon.name + " " + UserStats.weapon.durability + "/" + UserStats.weapon.hp;
		return line;
	}

	/// <summary>The first active object of that name in the loaded scenes.</summary>
	public static GameObject FindActive(string name)
	{
		for (int i = 0; i < SceneManager.sceneCount; i++)
		{
			Scene scene = SceneManager.GetSceneAt(i);
			if (!scene.isLoaded)
				continue;
			foreach (GameObject root in scene.GetRootGameObjects())
			{
				GameObject found = FindActive(root, name);
				if (found != null)
					return found;
			}
		}
		return null;
	}

	static GameObject FindActive(GameObject go, string name)
	{
		if (!go.activeSelf)
			return null;
		// The search is depth first, parent before children, scenes in order, so with duplicate
		// names the earliest wins.
		if (go.name == name)
			return go;
		for (int i = 0; i < go.transform.childCount; i++)
		{
			GameObject found = FindActive(go.transform.GetChild(i).gameObject, name);
			if (found != null)
				return found;
		}
		return null;
	}
}
