/*
 * A per-world asset holding value ranges, terrain and floor visuals, and the creature kinds that
 * can appear. It picks creature data at random, by id or by index, and sorts kinds into unlocked
 * and locked lists using ChichenLog.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(menuName = "New World")]
public class WorldData : ScriptableObject {
	
	[SerializeField]
	public Range SpawnRange;
	[SerializeField]
	public Range GoldRange;
	[SerializeField]
	public Range HPRange;

	[SerializeField]
	public Ferr2DT_Material terrainMaterial;
	
	[SerializeField]
	public Sprite FloorSprite;
	
	[SerializeField]
	public Texture Decal;
	
	
	
	public List<ChichenRawData> chichensOnLevel = new List<ChichenRawData>();
	public List<ChichenRawData> unlockedChichens = new List<ChichenRawData>();
	public List<ChichenRawData> lockedChichens = new List<ChichenRawData>();

	public int RoomPoolLimit = 3;

	/// <summary>
	/// Draws from every creature on the level, locked or not. The unlocked list only gains entries,
	/// and the locked list holds each creature still locked once.
	/// </summary>
	public ChichenRawData getRandomChichenData(){
		// Both lists are refreshed on every call, before the draw.
		for(int i = 0; i < chichensOnLevel.Count; i++){
			if(ChichenLog.isChichenUnlocked(chichensOnLevel[i].UniqueId)){
				if(!unlockedChichens.Contains(chichensOnLevel[i]))
					unlockedChichens.Add(chichensOnLevel[i]);
				lockedChichens.Remove(chichensOnLevel[i]);
			} else if(!lockedChichens.Contains(chichensOnLevel[i])) {
				lockedChichens.Add(chichensOnLevel[i]);
			}
		}

		// The draw is uniform over chichensOnLevel, so each kind has an equal chance whatever its
		// rarity.
		return chichensOnLevel[Random.Range(0,chichensOnLevel.Count)];
	}

	public ChichenRawData GetDataByUniqueId(int ID){
		for(int i = 0; i < chichensOnLevel.Count; i++){
			if(chichensOnLevel[i].UniqueId == ID){
				return chichensOnLevel[i];
			}
		}
		// An unknown id falls back to the first creature on the level.
		return chichensOnLevel[0];
	}

	public ChichenRawData getUnlockedChichenData(){
		for(int i = 0; i < chichensOnLevel.Count; i++){
			if(ChichenLog.isChichenUnlocked(chichensOnLevel[i].UniqueId)){
				if(!unlockedChichens.Contains(chichensOnLevel[i]))
					unlockedChichens.Add(chichensOnLevel[i]);
				lockedChichens.Remove(chichensOnLevel[i]);
			} else if(!lockedChichens.Contains(chichensOnLevel[i])) {
				lockedChichens.Add(chichensOnLevel[i]);
			}
		}

		// This needs at least one unlocked creature; when there is exactly one, it is returned
		// directly.
		if(unlockedChichens.Count == 1 )return unlockedChichens[0];
		return unlockedChichens[Random.Range(0,unlockedChichens.Count)];
	}

	public ChichenRawData getBasicChichenData(int index){
		// The index is used as given, so it must lie within chichensOnLevel.
		return chichensOnLevel[(index)];
	}

	private eChichenRarity EvaluateSeed(int Seed)
	{
		if(Seed < 25)
			return eChichenRarity.common;
		if(Seed < 50)
			return eChichenRarity.uncommon;
		if(Seed < 75)
			return eChichenRarity.rare;
		
		return eChichenRarity.epic;
	}

	public int GetChichenHPValue(){
		return HPRange.GetRandomInRange();
	}
}
