/*
 * Hands out room prefabs from Resources/Rooms without repeats: ids from 0 to the pool limit minus
 * one are drawn at random and removed, and the list refills once it is empty. Each read of
 * roomToCreate draws a new room.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class RoomManager
{
	private static RoomData _roomToCreate;
	public static RoomData roomToCreate
	{
		get
		{
			_roomToCreate = GetRandomRoom(WorldManager.currentWorldData.RoomPoolLimit);
			return _roomToCreate;
		}
	}
	
	private static List<int> LevelIDS = new List<int>();
	private static string RoomNamePrefix = "Room_";
	public static RoomData GetRandomRoom(int maxRoomCount = 3)
	{
		if(LevelIDS.Count == 0)
			GenerateLevelIDS(maxRoomCount);

		int idToUse = UnityEngine.Random.Range(0,LevelIDS.Count);
		int roomId = LevelIDS[idToUse];

		LevelIDS.RemoveAt(idToUse);
		
		return Resources.Load<RoomData>("Rooms/" + RoomNamePrefix + roomId);
	}

	private static void GenerateLevelIDS(int maxRoomCount = 3)
	{
		for(int i = 0; i < maxRoomCount; i++)
		{
			LevelIDS.Add(i);
		}
	}
}
