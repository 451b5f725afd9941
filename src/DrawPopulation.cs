using TMPro;
using UnityEngine;

public class DrawPopulation : MonoBehaviour 
{
    public TextMeshProUGUI label;
	// Use this for initialization
	void Awake () 
    {
        WorldManager.levelChanged += DrawPopulationOnLabel;
        Garden.ChichenAdded += DrawPopulationOnLabelGarden;
        Garden.GardenChanged += DrawPopulationOnLabelGarden;
        // Starts with world 0 until a levelChanged event comes.
        DrawPopulationOnLabel(0);
	}

    void OnDestroy()
    {
        WorldManager.levelChanged -= DrawPopulationOnLabel;
        Garden.ChichenAdded -= DrawPopulationOnLabelGarden;
        Garden.GardenChanged -= DrawPopulationOnLabelGarden;
    }

    //This draw the population of the Home scene, on a specific world
    //That may not be the same world the user is
    public void DrawPopulationOnLabel(int value)
    {
        // The "/10" cap is fixed text, not read from data.
        label.text = WorldManager.GetWorldPopulation((eWorlds)value) + "/10";
    }
    //This draw the population of the Garden scene. 
    public void DrawPopulationOnLabelGarden()
    {
        label.text = WorldManager.GetWorldPopulation(WorldManager.currentWorld) + "/10";
    }
}
