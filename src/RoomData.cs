/*
 * Sets up one room from the current world's look and a per-type initializer, tracks its spawned
 * creatures by instance id, and opens a door once every creature is gone. Spawning registers a
 * Killed handler and adds the creature to spawnedChichens; the handler removes it and runs
 * CheckRoomStatus, which raises roomFinished once the dictionary is empty. InitRoom hooks
 * OpenDoors to that event, so clearing the room picks one door at random, waits for its tap and
 * then raises DoorSelected or WorldDoorSelected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RoomData : MonoBehaviour {
	static string roomDebugLine = string.Empty;
	private bool isRoomFinished = false;

	[SerializeField]
	public SpriteRenderer FloorRenderer;
	[SerializeField]
	public Material DecalMaterial;
	
	public delegate void RoomDelegate();
	public delegate void RoomDoorDelegate();
	public delegate void RoomDoorDelegateCaller();
	
	public event RoomDelegate roomFinished;
	
	public event RoomDoorDelegateCaller DoorSelected;
	public event RoomDoorDelegateCaller WorldDoorSelected;
	
	private Transform[] _targetNodes;
	public Dictionary<int, ChichenController> spawnedChichens = new Dictionary<int, ChichenController>();
	
	[HideInInspector]
	public Transform[] targetNodes {
		get {
			if(_targetNodes==null){
				// GetComponentsInChildren includes the parent's own Transform, so the parent
				// itself is one of the possible targets.
				_targetNodes = targetsParent.GetComponentsInChildren<Transform>(true);
			}
			return _targetNodes;
		}
	}
	[SerializeField]
	public Transform targetsParent;
	
	public GameObject Breakables;
	
	private Transform[] _chichenSpawners;
	
	[HideInInspector]
	public Transform[] chichenSpawners {
		get {
			if(_chichenSpawners==null){
				_chichenSpawners = chichenSpawnersParent.GetComponentsInChildren<Transform>(true);
			}
			return _chichenSpawners;
		}
	}
	[SerializeField]
	public Transform chichenSpawnersParent;
	
	[SerializeField]
	public Ferr2DT_PathTerrain terrain;
	[SerializeField]
	public RoomInitBase[] initializers;

	[SerializeField]
	public int MaxChichenSpawn = 10;

	public Transform doorsNode;

	private GameDoor[] _doors;
	public GameDoor[] Doors{
		get{
			// An empty cached array is rebuilt on access, not only a null one.
			if(_doors == null || _doors.Length==0)
				_doors = doorsNode.GetComponentsInChildren<GameDoor>(true);
			return _doors;
		}
	}

	private int BonusCoins = 0;
	
	public void InitRoom(eRoomType type = eRoomType.Normal){
		terrain.SetMaterial(WorldManager.currentWorldData.terrainMaterial);
		FloorRenderer.sprite = WorldManager.currentWorldData.FloorSprite;
		DecalMaterial.mainTexture = WorldManager.currentWorldData.Decal;

		// The room type's integer value indexes initializers; a null slot falls back to the
		// initializer at index 0.
		if(initializers[(int)type] != null)
			initializers[(int)type].InitRoom(this);
		else{
			initializers[0].InitRoom(this);
		}
		
		// Doors stay closed until roomFinished runs OpenDoors.
		CloseDoors();
		roomFinished += OpenDoors;

		this.Breakables.SetActive(PlayerPrefs.HasKey("TUTORIAL_PASSED")); //ENABLE BREAKABLES AFTER TUTORIAL FINISHES
	}
	
	public void SpawnBonusCoins(Transform caller){
		if(BonusCoins>0){
			// Each call pays out a fifth of the remaining bonus, rounded up, split into one to
			// three drops, each rounded up: with 10 left, 2 are taken and 3 parts drop 1 coin
			// each, leaving 8. With nothing left, a single coin drops.
			int spawn = Mathf.CeilToInt(BonusCoins*0.2f);
			int parts = UnityEngine.Random.Range(1,4);
			for(int i=0; i<parts; i++)
				DropsManager.instance.SpawnGold(caller.position,Mathf.CeilToInt((float)spawn/parts));
			BonusCoins-=spawn;
		} else {
			DropsManager.instance.SpawnGold(caller.position,1);
		}
	}
	
	//CHICHENS
	public void SpawnChichen(){
		ChichenController chichen = ChichenPool.GetChichenObject();
		chichen.targetNode = GetRandomTransform(targetNodes);
		chichen.InjectSpriterData( WorldManager.currentWorldData.getRandomChichenData(), spawnedChichens.Count);
		// Integer Random.Range offsets the spawn point by whole units from -2 to 1 on each axis.
		chichen.transform.position = GetRandomTransform(chichenSpawners).position + new Vector3(UnityEngine.Random.Range(-2,2),UnityEngine.Random.Range(-2,2),0);
		chichen.Killed += RemoveChichen;

		spawnedChichens.Add(chichen.GetInstanceID(),chichen);
	}

	/// <summary>
	/// Unlike SpawnChichen, the creature comes from the caller and gets the given HP, and on death
	/// it is only dropped from the dictionary, not returned to ChichenPool.
	/// </summary>
	public void ForceChichenInjection(ChichenController spawnedChichen,ChichenRawData data, int HP){
		spawnedChichen.targetNode = GetRandomTransform(targetNodes);
		spawnedChichen.InjectSpriterData(data , spawnedChichens.Count);
		spawnedChichen.transform.position = GetRandomTransform(chichenSpawners).position;
		spawnedChichen.stats.hp = HP;
		spawnedChichen.Killed += ForceRemoveChichen;

		spawnedChichens.Add(spawnedChichen.GetInstanceID(),spawnedChichen);
	}

	public void RemoveChichen(ChichenController chichen){
		chichen.Killed -= RemoveChichen;
		spawnedChichens.Remove(chichen.GetInstanceID());
		ChichenPool.ReturnChichen(chichen);
		CheckRoomStatus();
	}

	public void ForceRemoveChichen(ChichenController chichen){
		spawnedChichens.Remove(chichen.GetInstanceID());
		CheckRoomStatus();
	}

	public void ForceRemoveChichens(){
		// Returns every creature to the pool without emptying the dictionary or running
		// CheckRoomStatus.
		foreach(var chichen in spawnedChichens){
			chichen.Value.Killed -= RemoveChichen;
			ChichenPool.ReturnChichen(chichen.Value);
		}
	}
	
	private void CheckRoomStatus() {
		// isRoomFinished makes roomFinished fire at most once per RoomData.
		if(spawnedChichens.Count==0 && !isRoomFinished){
			isRoomFinished = true;
			Debug.Log("RoomEmpty");
			if(roomFinished!=null)
				roomFinished();
		}
	}
	//DOORS

	public void OpenDoors(){
		int doorIdx = UnityEngine.Random.Range(0,this.Doors.Length);
		// Only the chosen door is subscribed to AnswerDoor.
		this.Doors[doorIdx].DoorTaped += this.AnswerDoor;
		PlayerGameInput.instance.ForceInteractablesInput(this.Doors[doorIdx].transform.position);
	}

	public void CloseDoors(){
		for(int i=0; i<this.Doors.Length; i++){
			this.Doors[i].Close();
		}
	}
	public void DisableDoors(){
		for(int i=0; i<this.Doors.Length; i++){
			this.Doors[i].Close();
		}
	}
	
	public void AnswerDoor(GameDoor doorKnocking){
		// Room doors raise DoorSelected; every other door type raises WorldDoorSelected.
		switch(doorKnocking.type){
			case GameDoor.DoorType.Room : 	if(DoorSelected!=null) {
											DoorSelected();
										} break;
			default : 	{
										if(WorldDoorSelected!=null)
											WorldDoorSelected();
										}break;
		}
		this.DisableDoors();
	}
	
	public Transform GetRandomNode(){
		return GetRandomTransform(chichenSpawners);
	}
	
	public Transform GetRandomTransform(Transform[] list){
		return list[UnityEngine.Random.Range(0,list.Length)];
	}
	[SerializeField]
	public PolygonCollider2D mapArea {
		get {
			// While hasCollider is false, the terrain collider is rebuilt on every read.
			if(!hasCollider)
				terrain.RecreateCollider2D();
			return terrain.GetComponent<PolygonCollider2D>();
		}
	}
	
	public bool hasCollider;
	
	[HideInInspector]
	public PolyNavObstacle[] Obstacles;
}
