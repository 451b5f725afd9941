/*
 * Default room setup: it spawns one creature, capped by the room's MaxChichenSpawn, hands this
 * object's child obstacles to the room, activates itself and then invokes roomInitCall.
 */
using UnityEngine;
using UnityEngine.Events;

public class RoomInitBase : MonoBehaviour {

	public UnityEvent roomInitCall;
	private PolyNavObstacle[] _Obstacles;
	public PolyNavObstacle[] Obstacles{
		get{
			if(_Obstacles == null){
				_Obstacles = GetComponentsInChildren<PolyNavObstacle>(true);
			}
			return _Obstacles;	
		}
	}
	public virtual void InitRoom(RoomData caller)
	{
		int spawn = 1;
	
		if(spawn > caller.MaxChichenSpawn){
			spawn = caller.MaxChichenSpawn;
		}

		for ( int i = 0; i < spawn; i++ )
		{
			caller.SpawnChichen();
		}

		caller.Obstacles = Obstacles;
		this.gameObject.SetActive(true);

		roomInitCall?.Invoke();
	}
}
