// Test helper: starts the game as the player does (example/'s scenes and commands) from fresh PlayerPrefs
// and fresh game statics, and drives it with the player's commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
	static List<KeyValuePair<FieldInfo, object>> statics;
	static HashSet<FieldInfo> startedFull = new HashSet<FieldInfo>();

	/// <summary>Fresh PlayerPrefs file, engine and stand-ins reset, the game's statics as at start.</summary>
	public static void Fresh()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "chichen-test-" + Guid.NewGuid().ToString("N") + ".json"));
		Restart(false);
	}

	/// <summary>Like a new launch of the app: the engine and statics are reset, the PlayerPrefs file stays.</summary>
	static void Restart(bool load)
	{
		Host.Reset();
		RestoreStatics();
		if (load)
			Launch();
	}

	/// <summary>Fresh prefs, then the splash and the garden as the player starts them.</summary>
	public static void Start()
	{
		Fresh();
		Launch();
	}

	static void Launch()
	{
		Scenes.Register();
		Host.LoadFirstScene();
		Host.Run(6f);
	}

	/// <summary>Quits the app (prefs saved) and launches it again on the same prefs, after the save is changed if asked.</summary>
	public static void Relaunch(Action changeSave = null)
	{
		Host.Quit();
		if (changeSave != null)
		{
			changeSave();
			PlayerPrefs.Save();
		}
		Restart(true);
	}

	/// <summary>Runs the player's commands, one a line, with the player's pause after each; a command that fails fails the test.</summary>
	public static void Do(params string[] lines)
	{
		foreach (string line in lines)
		{
			StringWriter output = new StringWriter();
			Commands.Execute(line, output);
			Assert.False(output.ToString().Contains("error:"), line + ": " + output);
			Host.Run(Program.StepSeconds);
		}
	}

	/// <summary>
	/// The garden scene loaded again, as Unity reloads a scene (its objects destroyed, then built anew);
	/// fails when a static event of the game or a stand-in still holds a destroyed object's handler.
	/// </summary>
	public static void ReloadGarden()
	{
		SceneManager.LoadScene(1);
		Host.Run(3f);
		foreach (Assembly assembly in new[] { typeof(Garden).Assembly, typeof(RensaVia.NetPromo.NetState).Assembly })
			foreach (Type type in assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (field.GetValue(null) is Delegate handlers)
						foreach (Delegate handler in handlers.GetInvocationList())
							Assert.False(handler.Target is UnityEngine.Object target && !target, type.Name + "." + field.Name + " keeps a destroyed " + handler.Method.DeclaringType.Name);
	}

	/// <summary>The notifications handed to Android and not yet cancelled.</summary>
	public static List<AndroidNotificationManager.ScheduledNotification> Scheduled
	{
		get { return SA.Common.Pattern.Singleton<AndroidNotificationManager>.Instance.Scheduled; }
	}

	public static GameObject Find(string name)
	{
		return Commands.FindActive(name);
	}

	static void RestoreStatics()
	{
		Assembly game = typeof(Garden).Assembly;
		if (statics == null)
		{
			statics = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Type type in game.GetTypes().Where(t => !t.ContainsGenericParameters))
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!field.IsLiteral && !field.IsInitOnly)
					{
						object value = field.GetValue(null);
						statics.Add(new KeyValuePair<FieldInfo, object>(field, value));
						if (value is ICollection collection && collection.Count > 0)
							startedFull.Add(field);
					}
		}
		foreach (var saved in statics)
		{
			saved.Key.SetValue(null, saved.Value);
			// Collections that started empty are emptied again (the game fills them as it runs).
			if (saved.Value is ICollection collection && collection.Count > 0 && !startedFull.Contains(saved.Key))
				saved.Value.GetType().GetMethod("Clear", Type.EmptyTypes)?.Invoke(saved.Value, null);
		}
	}
}
