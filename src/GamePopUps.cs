using UnityEngine;

/// <summary>
/// The game's pop-ups, one object each. The notifications array has to be ordered to match the
/// eGamePopNotifications values, because the enum value is used as the index.
/// </summary>
public class GamePopUps : MonoBehaviour
{
	public static GamePopUps instance;

	public GameObject[] notifications;

	void Awake()
	{
		instance = this;
	}

	public void DisableNotification(eGamePopNotifications notification)
	{
		notifications[(int)notification].SetActive(false);
	}
}
