/*
 * Claims promo codes and grants their rewards. CallPromoCode posts the code and a device id in a
 * coroutine, then passes the reply text to NetState.SuccesfullCall or the error to
 * NetState.FailedCall. HandleReward runs whenever NetState raises SuccesfullPromoEvent.
 */
using RensaVia.NetPromo;
using System;
using System.Collections;
using RensaVia;
using UnityEngine;

public class HyperNetActions : MonoBehaviour
{
	public static HyperNetActions instance;
	
	private void Awake()
	{
		if(instance == null)
		{
			// Only the stored instance subscribes HandleReward, so a reward is granted once.
			instance = this;
			NetState.SuccesfullPromoEvent += HandleReward;
		}
	}

	void OnDestroy()
	{
		NetState.SuccesfullPromoEvent -= HandleReward;
	}
	
	public void HandleReward(Reward reward)
	{
		for(int i = 0; i < reward.bundles.Length; i++)
		{

			// Types are compared upper-cased against the COINS name; any other type is granted as
			// gems, with the quantity cast to int.
			if(reward.bundles[i].reward_type.ToUpper() == eRewardType.COINS.ToString())
			{
				Inventory.AddCoins((int)reward.bundles[i].quantity);
			}
			else
			{
				Inventory.AddGem((int)reward.bundles[i].quantity);
			}
		}
	}
	
	public void CallPromoCode(string promoCode)
	{
		if(!string.IsNullOrEmpty(promoCode))
		{
			StartCoroutine (CallPromoCodeRutine(promoCode));
		}
	}
	
	IEnumerator CallPromoCodeRutine(string key, string uuid = "")
	{
		// The key is normalized by NetState.SlugKey, and an empty uuid falls back to the device's
		// unique identifier.
		key = NetState.SlugKey(key);
        uuid = string.IsNullOrEmpty(uuid) ? SystemInfo.deviceUniqueIdentifier : uuid;
        WWWForm form = new WWWForm();
        form.AddField("uuid", uuid);
        form.AddField("reward", key);

        WWW www = new WWW("https://rensavia.com/api/claimV2/", form);
        yield return www;
        if (www.error != null)
        {
            NetState.FailedCall(www.error);
            yield break;
        }
        NetState.SuccesfullCall(www.text);
	}
}
