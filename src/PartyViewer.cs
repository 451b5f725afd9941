/*
 * Shows one world's badge, name and pal table. It starts from the current world on enable and
 * steps forward or back through eWorlds, wrapping around at either end.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PartyViewer : MonoBehaviour
{
    public PartySelector palsWindow;
    
    public Image worldBadge;

    public TextMeshProUGUI worldLabel;

    /// <summary>
    /// The initializer reads currentWorld when the component is created; OnEnable can replace it.
    /// </summary>
    eWorlds selectedWorld = WorldManager.currentWorld;

    bool resetDraw = true;

    void OnEnable()
    {
        if (resetDraw)
        {
            selectedWorld = WorldManager.currentWorld;
        }
        worldBadge.sprite = WorldManager.GetWorldBadge(selectedWorld);
        worldLabel.color = WorldManager.GetWorldColor(selectedWorld);
        worldLabel.text = WorldManager.GetWorldName(selectedWorld);
        palsWindow.DrawTable(selectedWorld, WorldManager.GetWorldData(selectedWorld));
    }

    /// <summary>
    /// Makes the next OnEnable return to WorldManager.currentWorld instead of keeping the world the
    /// player browsed to.
    /// </summary>
    public void ResetDraw()
    {
    	resetDraw = true;
    }

    public void DrawNextWorld()
    {
        int newWorld = (int)selectedWorld;
        newWorld++;
        // Wraps by the count of enum names, so values are taken to run from 0 to N-1: with four
        // worlds, 3 goes to 0.
        if(newWorld >= System.Enum.GetNames(typeof(eWorlds)).Length)
        {
            newWorld = 0;
        }
        selectedWorld = (eWorlds)newWorld;

        worldBadge.sprite = WorldManager.GetWorldBadge(selectedWorld);
        worldLabel.color = WorldManager.GetWorldColor(selectedWorld);
        worldLabel.text = WorldManager.GetWorldName(selectedWorld);
        palsWindow.DrawTable(selectedWorld, WorldManager.GetWorldData(selectedWorld));
    }

    public void DrawPreviousWorld()
    {
        int newWorld = (int)selectedWorld;
        newWorld--;
        // Going back from 0 wraps to the last value, which is 3 with four worlds.
        if(newWorld < 0)
        {
            newWorld = System.Enum.GetNames(typeof(eWorlds)).Length - 1;
        }
        selectedWorld = (eWorlds)newWorld;

        worldBadge.sprite = WorldManager.GetWorldBadge(selectedWorld);
        worldLabel.color = WorldManager.GetWorldColor(selectedWorld);
        worldLabel.text = WorldManager.GetWorldName(selectedWorld);
        palsWindow.DrawTable(selectedWorld, WorldManager.GetWorldData(selectedWorld));
    }
}
