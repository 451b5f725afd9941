using UnityEngine;

/// <summary>
/// Holds the world the garden shows and switches between worlds. currentWorld is static and starts
/// at the Forest on every launch; WorldManager.currentWorld reads it.
/// </summary>
public class WorldSelector : MonoBehaviour
{
	public static WorldSelector instance;

	public static eWorlds currentWorld = eWorlds.Forest;

	public delegate void WorldSelectorEvent();

	/// <summary>
	/// Raised after a world has been loaded; ambience and in-flight eggnergy particles listen.
	/// </summary>
	public static event WorldSelectorEvent NewWorldSelected;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// The world is set first, because WorldManager and the Garden read it while they load. A
	/// locked world still loads: the Garden then opens the world purchaser.
	/// </summary>
	public void LoadWorld(eWorlds world)
	{
		currentWorld = world;

		WorldManager.LoadNewWorld(world);
		Garden.instance.LoadChichenGarden(world);

		if (NewWorldSelected != null)
			NewWorldSelected();

		if (WorldManager.levelChanged != null)
			WorldManager.levelChanged((int)world);
	}

	/// <summary>
	/// Steps through the purchasable worlds only (one per WorldsPopulationLimit entry), wrapping
	/// from the last one back to the first.
	/// </summary>
	public void MoveNextWorld()
	{
		int next = (int)currentWorld + 1;

		if (next >= WorldManager.WorldsPopulationLimit.Length)
			next = 0;

		LoadWorld((eWorlds)next);
	}

	public void MovePreviousWorld()
	{
		int previous = (int)currentWorld - 1;

		if (previous < 0 || previous >= WorldManager.WorldsPopulationLimit.Length)
			previous = WorldManager.WorldsPopulationLimit.Length - 1;

		LoadWorld((eWorlds)previous);
	}
}
