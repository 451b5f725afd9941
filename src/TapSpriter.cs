/*
 * Turns player taps into visual and sound feedback. Update records a mouse-down and sets
 * wasTapped. LateUpdate runs after other scripts have had their Update and can set staminaHit or
 * weaponTap. It then emits a stamina or regular tap effect at the pointer. Taps over UI or during
 * feeding are dropped. All flags are static and cleared every frame, and Awake also initializes
 * Unity Ads and subscribes to eggnergy changes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;

public class TapSpriter : MonoBehaviour
{
    public GameObject[] normalTap;
    public GameObject[] staminaTap;
    public GameObject[] weaponTaps;
    public Camera lCamera;

    /// <summary>
    /// Set by UserStats.UseStat when a weapon is used, and cleared only when a tap lands on UI or
    /// during feeding.
    /// </summary>
    public static bool weaponTap;
    static public bool wasTapped = false;

    /// <summary>
    /// Other code sets this during the frame. LateUpdate reads it and resets it.
    /// </summary>
    public static bool staminaHit;

    Vector2 TapPosition;
    int lastStaminaCount = 0;

    int lastNormalTap = 0;
    int lastStaminaTap = 0;
    int lastWeaponTap = 0;
    public static TapSpriter instance;

    private void Awake()
    {
        // The last TapSpriter to wake becomes the instance used by TapeableEgg.
        instance = this;

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        UserStats.eggnergyChanged += EggnergyChanged;
    }

    private void OnDestroy()
    {
        UserStats.eggnergyChanged -= EggnergyChanged;
    }

    void EggnergyChanged(int count)
    {
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            wasTapped = true;
            TapPosition = lCamera.ScreenToWorldPoint(Input.mousePosition);
            lastStaminaCount = UserStats.eggnergy;
        }
    }

    void LateUpdate()
    {
        // Without an argument this checks the mouse pointer, so touches need the fingerId check
        // below.
        if(EventSystem.current.IsPointerOverGameObject() || Feeder.IsFeeding)
        {
            weaponTap = false; wasTapped = false; staminaHit = false;
            return;
        }

        if(Input.touchCount > 0)
        {
            if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
            {
                weaponTap = false; wasTapped = false; staminaHit = false;
                return;
            }
        }

        if (wasTapped)
        {
            // A stamina hit gives the stamina effect. Weapon and plain taps both give the regular
            // effect.
            if (staminaHit)
            {
                SpawnStaminaTap();
            }
            else if (!weaponTap)
            {
                SpawnNormalTap();
            }
            else
            {
                SpawnNormalTap();
            }
        }
            

        // Cleared each frame so one press yields at most one effect.
        wasTapped = false;
        staminaHit = false;
    }

    public void SpawnStaminaTap()
    {
        // The position is taken again from the current pointer rather than the one stored in
        // Update.
        TapPosition = lCamera.ScreenToWorldPoint(Input.mousePosition);
        GameEmmiterController.instance.EmmitAtPosition(eEmitterType.StaminaTap, TapPosition);

        // Stamina taps use the missed-tap sound group, and regular taps use the stamina-tap group.
        SoundManager.PlayRandomMissedTap();
    }

    public void SpawnNormalTap()
    {
        TapPosition = lCamera.ScreenToWorldPoint(Input.mousePosition);
        GameEmmiterController.instance.EmmitAtPosition(eEmitterType.RegularTap, TapPosition);

        SoundManager.PlayRandomStaminaTap();
    }
}
