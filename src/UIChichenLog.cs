/*
 * Browses each world's creature collection. EnableViewer fills the badge, name and one slot per
 * creature in that world. Unlocked creatures show their first idle sprite, locked ones a shared
 * placeholder. DrawNextWorld and DrawPreviousWorld step through eWorlds with wrap-around, and
 * GoToWorld starts a curtain transition to the world on screen.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIChichenLog : MonoBehaviour {

    public GameObject ChichenViewer;
    public Image WorldBadge;
    public Sprite DisabledChichenSprite;
    public ChichenLogSlot[] slots;
    public ScaleTweener tween;
    public TextMeshProUGUI worldName;
    public eWorlds selectedWorld;
    public PalsWindow palsWindow;
    public Button travelButton;

    public UIIntersitialGroup intersitial;

    void OnEnable() {
        // Opens on the current world only if it is unlocked; otherwise the slots keep whatever
        // they showed last.
        if (WorldManager.isWorldUnlocked(WorldManager.currentWorld)) {
            EnableViewer(WorldManager.currentWorld);
        }	
	}

    void LoadSlots() {
        if (slots == null || slots.Length == 0) {
            // Slots are found once, including inactive children, and reused after that.
            slots = ChichenViewer.GetComponentsInChildren<ChichenLogSlot>(true);
        }
    }

    public void EnableViewer(eWorlds worldToLoad) {
        LoadSlots();
        // Travel is disabled for the world the player is already in.
        travelButton.interactable = WorldManager.currentWorld != worldToLoad;
        WorldData worldData = WorldManager.GetWorldData(worldToLoad);
        WorldBadge.sprite = WorldManager.GetWorldBadge(worldToLoad);
        worldName.color = WorldManager.GetWorldColor(worldToLoad);
        worldName.text = WorldManager.GetWorldName(worldToLoad);

        // Slots past the world's creature count are hidden. With 8 slots and 5 creatures, slots 5
        // to 7 are turned off.
        for (int i = 0; i < slots.Length; i++) {
            if (i < worldData.chichensOnLevel.Count) {
                Debug.Log("///////");
                Debug.Log(ChichenLog.isChichenUnlocked(worldData.chichensOnLevel[i].UniqueId));
                Debug.Log(worldData.chichensOnLevel[i].UniqueId);
                // Locked creatures still show their rarity, only with the placeholder sprite.
                if(ChichenLog.isChichenUnlocked(worldData.chichensOnLevel[i].UniqueId)) 
                    slots[i].FillData(worldData.chichensOnLevel[i].IdleSprites[0], worldData.chichensOnLevel[i].rarity);
                else
                    slots[i].FillData(DisabledChichenSprite, worldData.chichensOnLevel[i].rarity);
                slots[i].gameObject.SetActive(true);
            } else {
                slots[i].gameObject.SetActive(false);
            }
        }
        selectedWorld = worldToLoad;
        tween.PlayTween();
    }

    public void DrawNextWorld() {
        int i = (int)selectedWorld;
        i++;
        // Wrapping counts the enum names, so it relies on eWorlds values running from 0 to
        // count-1. With four worlds, going forward from 3 lands on 0.
        if (i >= System.Enum.GetNames(typeof(eWorlds)).Length) {
            i = 0;
        }
        EnableViewer((eWorlds)i);
    }

    public void DrawPreviousWorld() {
        int i = (int)selectedWorld;
        i--;
        if (i < 0) {
            i = System.Enum.GetNames(typeof(eWorlds)).Length - 1;
        }
        EnableViewer((eWorlds)i);
    }

    public void GoToWorld() {
        // The transition loads the world, and this log closes at once instead of waiting for it.
        intersitial.RunRightAnimation(selectedWorld);
        gameObject.SetActive(false);    
    }
}
