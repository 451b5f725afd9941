/*
 * Holds one creature kind's sprite lists per animation, its rarity, id and gold value as an
 * editor-created asset, and picks a sprite either by action and frame index or at random.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "ChichensScriptables")]
public class ChichenRawData : ScriptableObject 
{
	[SerializeField]
	public List<Sprite> IdleSprites;
	[SerializeField]
	public List<Sprite> RunSprites;
	[SerializeField]
	public List<Sprite> EatSprites;
	[SerializeField]
	public List<Sprite> PopSprites;
	[SerializeField]
	public List<Sprite> SleepSprites;

	[SerializeField]
	public eChichenRarity rarity;
	[SerializeField]
	public int UniqueId;
	
	public int baseHP
	{
		get { return 999; }
	}

	public int BaseGold = 1;
	
	public Sprite GetSprite(eChichenAction action, int id)
	{
		switch (action) {
			// An index past the end falls back to frame 0; only Idle returns null for an empty
			// list, so the other actions need at least one sprite.
			case eChichenAction.Idle: if(id >= IdleSprites.Count){id = 0; }
									  if(IdleSprites.Count!=0)return IdleSprites[id]; return null;
			case eChichenAction.Run: if(id >= RunSprites.Count){id = 0; }
									  return RunSprites[id];
			// Scared reuses the run frames.
			case eChichenAction.Scared: if(id >= RunSprites.Count){id = 0; }
									  return RunSprites[id];
			case eChichenAction.Pop: if(id >= PopSprites.Count){id = 0; }
									  return PopSprites[id];
			case eChichenAction.Eat: if(id >= EatSprites.Count){id = 0; }
									  return EatSprites[id];
			case eChichenAction.Sleep: if(id >= SleepSprites.Count){id = 0; }
									  return SleepSprites[id];
			default : return IdleSprites[0];
		}
	}

	public Sprite GetRandomSprite()
	{
		// Seed 0–99 splits into four equal bands: below 25 idle, below 50 run, below 75 eat, else
		// sleep; pop sprites are never picked here.
		int seed = Random.Range(0,100);

		if(seed < 25) return IdleSprites[Random.Range(0,IdleSprites.Count)];
		if(seed < 50) return RunSprites[Random.Range(0,RunSprites.Count)];
		if(seed < 75) return EatSprites[Random.Range(0,EatSprites.Count)];
			return SleepSprites[Random.Range(0,SleepSprites.Count)];
	}
}
