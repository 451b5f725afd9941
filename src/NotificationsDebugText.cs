/*
 * Shows the enabled flag and the current notification's id and date in a Text component. It
 * refreshes on each enable and whenever NotificationsState raises its change event; a null
 * notification shows a placeholder message.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class NotificationsDebugText : MonoBehaviour
{
	Text _text;

	public Text text
	{
		get
		{
			if (_text == null)
			{
				_text = GetComponent<Text>();
			}
			return _text;
		}
	}

	void Awake()
	{
		// Subscribing in Awake rather than OnEnable means updates keep arriving while the object
		// is disabled, until it is destroyed.
		NotificationsState.activeNotificationChangedEvent += HandleNotification;
	}

	void OnDestroy()
	{
		NotificationsState.activeNotificationChangedEvent -= HandleNotification;
	}

	void OnEnable()
	{
		HandleNotification(NotificationsState.activeNotification);
	}

	void HandleNotification(GameNotification notification)
	{
		if (notification == null)
		{
			text.text = "no notification";
			return;
		}
		text.text = string.Format("enabled: {0} \nid: {1} \ndate:{2}",
								  NotificationsState.notificationsEnabled,
								  notification.id,
								  notification.date);
	}
}
