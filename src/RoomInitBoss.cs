/*
 * Boss rooms only activate this object; they spawn nothing and invoke no event.
 */
using UnityEngine;

public class RoomInitBoss : RoomInitBase {
	public override void InitRoom(RoomData caller)
	{
		this.gameObject.SetActive(true);
	}
}
