/*
 * Drives a tappable door. Spawn resets it to closed and loads the back sprite for its world, Open
 * and Close set the animator's isOpen flag, and Tap raises DoorTaped and plays the tap animation.
 * Sprites load lazily from Resources into static caches that every door shares.
 */
using UnityEngine;

public class GameDoor : MonoBehaviour
{

    public Animator animatorController;

    public bool isOpen = false;

    [SerializeField] SpriteRenderer DoorRenderer;

    [SerializeField] SpriteRenderer BackRenderer;

    [SerializeField] SpriteRenderer SkullRenderer;

    public DoorType type;
    public eWorlds worldType;

    public delegate void DoorEvent(GameDoor caller);
    public event DoorEvent DoorTaped;

    /// <summary>
    /// Cached per world and indexed by the eWorlds value; when the slot is empty it loads
    /// "DoorSkins/" plus the enum name.
    /// </summary>
    public static Sprite[] doorSprites = new Sprite[9];

    static Sprite GetDoorBG(eWorlds type)
    {
        if (doorSprites[(int)type] == null)
        { 
            doorSprites[(int)type] = Resources.Load<Sprite>("DoorSkins/" + type.ToString());
        }

        return doorSprites[(int)type];
    }

    public static Sprite[] skullSprites = new Sprite[5];

    static Sprite GetSkullBG(int index)
    {
        // Indices out of range are clamped to 0..4, so 7 becomes 4 and loads floor5.
        if(index >= skullSprites.Length)
        {
            index = skullSprites.Length - 1;
        }
        if(index < 0)
        {
            index = 0;
        }


        if (skullSprites[index] == null)
        { 
            skullSprites[index] = Resources.Load<Sprite>("DoorSkins/floor" + (index + 1));
        }

        return skullSprites[index];

    }



    private bool Tapeable = true;

    public void Tap()
    {
        if (Tapeable)
        { 

            if(DoorTaped != null)
            {
                DoorTaped(this);
            }

            // Nothing in this class sets it back to true, so a door raises DoorTaped at most once.
            Tapeable = false;

            GetComponent<Animator>().SetTrigger("Tap");
        }
    }


    /// <summary>
    /// Spawns the door setting the sprite and animation
    /// </summary>
    public void Spawn(Sprite WorldDoorSprite,eWorlds type)
    {
        isOpen = false;

        // Open and Close rely on animatorController, so call Spawn first unless it is assigned in
        // the inspector.
        if (animatorController == null)
        { 
            animatorController = GetComponent<Animator>();
        }

        animatorController.SetBool("isOpen", false);

        BackRenderer.sprite = GetDoorBG(type);
        worldType = type;

        gameObject.SetActive(true);
    }

    #region Modes

    public void Open()
    {
        animatorController.SetBool("isOpen", true);
        isOpen = true;
    }

    public void Close()
    {
        isOpen = false;
        animatorController.SetBool("isOpen", false);
    }

    #endregion

    public enum DoorType
    {
        Room,
        World
    }

}
