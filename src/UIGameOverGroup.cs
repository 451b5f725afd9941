/*
 * A game-over panel that writes 1 under CardsKey in PlayerPrefs each time it is shown.
 */
using UnityEngine;
using Google2u;

public class UIGameOverGroup : UIGroup {

	[SerializeField]
	public GameObject continueAd;
	[SerializeField]
	public GameObject continueFathers;

	public string CardsKey = "FirstRun_ContinueHide";

	public override void EnableGroup(){
		base.EnableGroup ();
		PlayerPrefs.SetInt (CardsKey, 1);
	}
}
