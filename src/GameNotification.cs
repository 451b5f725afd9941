/*
 * A data holder that pairs an integer id with a DateTime; NotificationsDebugText displays both
 * fields.
 */
using NotificationSamples;
using SA.Android.App;
using SA.Android.App.Notification;
using SA.Common.Data;
using SA.Common.Models;
using SA.Common.Pattern;
using System;
using UnityEngine;

#pragma warning disable 0219

public class GameNotification
{
	public int id;
	public DateTime date;

	public GameNotification(int id, DateTime date)
	{
		this.id = id;
		this.date = date;
	}
}
