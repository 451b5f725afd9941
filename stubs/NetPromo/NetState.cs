// Stand-in for the studio's NetPromo client library (namespaces RensaVia and RensaVia.NetPromo) that
// HyperNetActions uses around its promo-code request: NetState.SlugKey normalises a code, NetState.SuccesfullCall
// parses the promo server's reply and raises SuccesfullPromoEvent, NetState.FailedCall logs the error.
// The reply the server sends (see stubs/PromoServer/) is JSON:
//   {"code":"welcome","bundles":[{"reward_type":"coins","quantity":100},{"reward_type":"gems","quantity":5}]}
using System;
using System.Text.Json;
using UnityEngine;

namespace RensaVia
{
    public enum eRewardType
    {
        COINS,
        GEMS
    }
}

namespace RensaVia.NetPromo
{
    [Serializable]
    public class RewardBundle
    {
        public string reward_type;
        public float quantity;
    }

    [Serializable]
    public class Reward
    {
        public string code;
        public RewardBundle[] bundles = new RewardBundle[0];
    }

    public static class NetState
    {
        public delegate void PromoEvent(Reward reward);

        public static event PromoEvent SuccesfullPromoEvent;

        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            PropertyNameCaseInsensitive = true
        };

        /// <summary>The code as the server keys it: trimmed, lower case, spaces turned into dashes.</summary>
        public static string SlugKey(string key)
        {
            if (key == null) return string.Empty;
            return key.Trim().ToLowerInvariant().Replace(' ', '-');
        }

        /// <summary>Parses the server's reply into a Reward and raises SuccesfullPromoEvent with it.</summary>
        public static void SuccesfullCall(string json)
        {
            Reward reward;
            try
            {
                reward = JsonSerializer.Deserialize<Reward>(json ?? string.Empty, options);
            }
            catch (JsonException e)
            {
                FailedCall("unreadable promo reply: " + e.Message);
                return;
            }
            if (reward == null)
            {
                FailedCall("empty promo reply");
                return;
            }
            if (reward.bundles == null) reward.bundles = new RewardBundle[0];
            reward.bundles = Array.FindAll(reward.bundles, b => b != null && b.reward_type != null);
            Debug.Log("NetState: promo reward " + string.Join(", ", Array.ConvertAll(reward.bundles, b => b.quantity + " " + b.reward_type)));
            if (SuccesfullPromoEvent != null) SuccesfullPromoEvent(reward);
        }

        public static void FailedCall(string error)
        {
            Debug.LogWarning("NetState: promo call failed: " + error);
        }

        /// <summary>Host side (Host.Reset): a new launch is a new process, so the last run's listeners are gone.</summary>
        internal static void HostReset()
        {
            SuccesfullPromoEvent = null;
        }
    }
}
