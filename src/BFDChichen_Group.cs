/*
 * Shows the reveal panel for a chicken: it fills sprites and labels from the passed data, sets
 * rarity stars, counts the unlock in PlayerPrefs and sends an analytics event. OnEnable resets the
 * animator to the reveal clip and hides the exit arrow and share button, which BFDSPawnArrow shows
 * again when its state enters. When a state carrying BFDCaller exits, DisableGroup hides the
 * parent and runs the end callback and then the stored chichen callback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using Google2u;

public class BFDChichen_Group : MonoBehaviour
{
    [SerializeField]
    private Image ChichenImage;
    [SerializeField]
    private Image worldCorner;
    [SerializeField]
    private TextMeshProUGUI nameLabel;
    [SerializeField]
    private TextMeshProUGUI weightLabel;
    [SerializeField]
    private TextMeshProUGUI descriptionLabel;
    [SerializeField]
    private TextMeshProUGUI secondDescriptionLabel;
    [SerializeField]
    private TextMeshProUGUI thirdDescriptionLabel;

    public GameObject exitArrow;
    public GameObject shareButton;

    public Image worldBadge;

    public System.Action BFDEndedCall, InvokeChichenCall;

    public Animator BFDAnimator;

    public GameObject[] stars;

    private void OnEnable()
    {
        exitArrow.gameObject.SetActive(false);
        shareButton.gameObject.SetActive(false);

        BFDAnimator.Play("BFD_ChichenClip", 0);
        // Clearing End stops a trigger left set from an earlier showing from ending this one at
        // once.
        BFDAnimator.ResetTrigger("End");

    }

    public void EnableBFDGroup(eWorlds world, ChichenRawData data, string name, System.Action invokeChichenCallback, string weigth, string description, string secondDescription, string thirdDescription)
    {
        // The parent is activated too, because DisableGroup hides the parent rather than this
        // object.
        transform.parent.gameObject.SetActive(true);
        gameObject.SetActive(true); 

        worldCorner.sprite = WorldManager.GetWorldCorner(world);
        nameLabel.text = name;
        ChichenImage.sprite = data.GetRandomSprite();
        InvokeChichenCall = invokeChichenCallback;
        weightLabel.text = weigth;
        descriptionLabel.text = description;
        secondDescriptionLabel.text = secondDescription;
        thirdDescriptionLabel.text = thirdDescription;

        // Running count of reveals; a missing key reads as 0, so the first reveal stores 1.
        PlayerPrefs.SetInt("ChichensUnlocked", PlayerPrefs.GetInt("ChichensUnlocked") + 1);

        // Common shows one star, uncommon two, rare three; epic shows none.
        switch (data.rarity)
        {
            case eChichenRarity.common:
                stars[0].SetActive(true);
                stars[1].SetActive(false);
                stars[2].SetActive(false);
                break;
            case eChichenRarity.uncommon:
                stars[0].SetActive(true);
                stars[1].SetActive(true);
                stars[2].SetActive(false);
                break;
            case eChichenRarity.rare:
                stars[0].SetActive(true);
                stars[1].SetActive(true);
                stars[2].SetActive(true);
                break;
            case eChichenRarity.epic:
                stars[0].SetActive(false);
                stars[1].SetActive(false);
                stars[2].SetActive(false);
                break;
            default:
                break;
        }

        // The event name uses the updated count, so the third reveal sends "Chichen_3".
        string chichenAnalyticsID = "Chichen_" + PlayerPrefs.GetInt("ChichensUnlocked");

        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("name", name);
        parameters.Add("world", world);
        parameters.Add("id", data.UniqueId);

        UnityEngine.Analytics.Analytics.CustomEvent(chichenAnalyticsID, parameters);

        SoundManager.instance.PlaySoundMusicFade(eSoundClips.Chichens_SFXv3_New_Chichen);


    }

    public void DisableGroup()
    {
        transform.parent.gameObject.SetActive(false);

        if(BFDEndedCall != null)
        {
            BFDEndedCall();
        }

        if (InvokeChichenCall != null)
        {
            InvokeChichenCall();
        }
    }
}
