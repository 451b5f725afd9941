/*
 * Captures the screen area bfdShareArea and shares it once Android storage-write permission is
 * granted. ShareBFD and NormalShare hide DisableShareObjects, choose whether the share pays 30
 * coins, and request a capture. BFDScreenCallBack then starts the share and shows the objects
 * again. The caption, message and texture are kept in fields because, without permission, sharing
 * resumes later from AndroidPermissionGrantedEvent.
 */
using UnityEngine;

public class SocialShareActions : MonoBehaviour
{
    public static SocialShareActions instance;
	public RectTransform bfdShareArea;

    bool askingPermission;

    /// <summary>
    /// Only the first instance becomes `instance` and subscribes ShareMedia to permission grants.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            AndroidPermissionsState.AndroidPermissionGrantedEvent += ShareMedia;
        }
    }

    void OnDestroy()
    {
        // Both removals do nothing when the handler was never added, as on an instance that is not
        // the first.
        AndroidPermissionsState.AndroidPermissionGrantedEvent -= ShareMedia;
        AndroidPermissionsState.AndroidPermissionNotGrantedEvent -= EnablePermissionPopUp;
    }

    public GameObject[] DisableShareObjects;

    string captionHolder;
    string messageHolder;
    Texture2D textureHolder;

    bool rewarded = true;

    public void TryShareMedia(string caption, string message, Texture2D texture)
    {
        captionHolder = caption;
        messageHolder = message;
        textureHolder = texture;

        // Subscribed once at a time; the handler removes itself when the not-granted event fires.
        AndroidPermissionsState.AndroidPermissionNotGrantedEvent -= EnablePermissionPopUp;
        AndroidPermissionsState.AndroidPermissionNotGrantedEvent += EnablePermissionPopUp;

        // With permission already granted the share runs at once. Otherwise it waits for the grant
        // event, or the not-granted event shows a toast.
        bool hasPermission = PermissionsManager.IsPermissionGranted(AN_Permission.WRITE_EXTERNAL_STORAGE);
        if (!hasPermission)
        {
            AndroidPermissionsState.AskForPermission(AN_Permission.WRITE_EXTERNAL_STORAGE);
        }
        else
        {
            ShareMedia();
        }
    }

    public void ShareMedia(AN_Permission permision)
    {
        ShareMedia();
    }

    public void ShareMedia()
    {
        SocialShareState.ShareMedia(captionHolder, messageHolder, textureHolder);
        // rewarded starts true and is set by whichever entry method is used; each share made while
        // it is true adds 30 coins.
        if (rewarded)
        {
            Inventory.AddCoins(30);
        }
    }

    public void EnablePermissionPopUp(AN_Permission permision)
    {
        AndroidPermissionsState.AndroidPermissionNotGrantedEvent -= EnablePermissionPopUp;
        // Chooses between two toast texts by whether Android says a permission rationale should be
        // shown.
        if (!PermissionsManager.ShouldShowRequestPermission(AN_Permission.WRITE_EXTERNAL_STORAGE))
        {
            AndroidToast.ShowToastNotification(LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.permission_storage2));
        }
        else
        {
            AndroidToast.ShowToastNotification(LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.permission_storage1));
        }
    }

	public void BFDScreenCallBack(Texture2D screen)
	{
		TryShareMedia("Chichens", LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.share_message), screen);
        for (int i = 0; i < DisableShareObjects.Length; i++)
        {
            // Runs right after TryShareMedia starts, so the hidden objects come back even while
            // permission is still pending.
            DisableShareObjects[i].SetActive(true);
        }
    }

    public void NormalShare()
    {
        rewarded = false;
        for (int i = 0; i < DisableShareObjects.Length; i++)
        {
            DisableShareObjects[i].SetActive(false);
        }
    	ScreenTaker.instance.CaptureRect(bfdShareArea, BFDScreenCallBack);
    }
	
	public void ShareBFD()
	{
        rewarded = true;
        for (int i = 0; i < DisableShareObjects.Length; i++)
        {
            DisableShareObjects[i].SetActive(false);
        }
        ScreenTaker.instance.CaptureRect(bfdShareArea, BFDScreenCallBack);
	}
}
