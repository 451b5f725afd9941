/*
 * A tutorial room that spawns a chosen basic creature by list index with drop value 2, registers
 * it like a normal spawn and passes it to an optional callback; it can also advance the tutorial.
 */
using UnityEngine;

public class RoomTutorial : RoomData 
{
	public void ContinueTutorial(){
		TutorialManager.instance.EggBreakContinueTutorial();
	}

	public void ForceSpawnChichen(System.Action<ChichenController> ChichenCreatedCall, int index = 0){
		ChichenController chichen = ChichenPool.GetChichenObject();
		chichen.InjectSpriterData(WorldManager.currentWorldData.getBasicChichenData(index), spawnedChichens.Count);
		chichen.transform.position = GetRandomTransform(chichenSpawners).position;
		chichen.targetNode = GetRandomTransform(targetNodes);
		chichen.Killed += RemoveChichen;
		chichen.DropValue = 2;
		spawnedChichens.Add(chichen.GetInstanceID(),chichen);

		ChichenCreatedCall?.Invoke(chichen);
	}
}
