// Stand-in for the game's native mobile SDK (rewarded video, interstitial and banner ads, sharing, the
// remove-ads purchase and mission statistics). Ad, sharing and billing services are not rebuilt: a
// rewarded video and a share succeed a moment later (unscaled time); the purchase answers unpaid unless a
// test's own call says otherwise; banners, interstitials and statistics are only logged. Answers go, as
// UnitySendMessage does, to the active object the scene names in ReceiverName.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class NativeSdk
    {
        public const float AnswerDelay = 0.5f;
        /// <summary>The name of the object that receives the SDK's answers; the scene sets it.</summary>
        public static string ReceiverName;
        /// <summary>Every call the game made, with its arguments.</summary>
        public static readonly List<string> Calls = new List<string>();
        static string adFailure;
        static bool purchasePaid;

        /// <summary>For a test: the next rewarded videos fail with this reason ("加载未完成" or "播放未完成").</summary>
        public static void FailAds(string reason) { adFailure = reason; }

        /// <summary>For a test only: the remove-ads purchase is paid.</summary>
        public static void AnswerPurchasesPaid() { purchasePaid = true; }

        internal static void Reset()
        {
            ReceiverName = null;
            Calls.Clear();
            adFailure = null;
            purchasePaid = false;
        }

        internal static void Call(string method, object[] args)
        {
            Calls.Add(args.Length == 0 ? method : method + " " + string.Join(" ", args));
            Debug.Log("NativeSdk: " + Calls[Calls.Count - 1]);
            if (method == "_OpenRewardedVideo")
            {
                if (adFailure == null) Answer("_LookAdsSuccess", null);
                else Answer("_LookAdsFailed", adFailure);
            }
            else if (method == "_Share") Answer("_ShareSuccess", null);
            else if (method == "_BuyRemoveAds") Answer(purchasePaid ? "_BuyRemoveAdsSuccess" : "_BuyRemoveAdsFailed", null);
        }

        static void Answer(string method, string argument)
        {
            Host.After(AnswerDelay, false, () =>
            {
                var receiver = ReceiverName == null ? null : GameObject.Find(ReceiverName);
                if (receiver == null) Debug.Log("NativeSdk: no receiver for " + method);
                else receiver.SendMessage(method, argument);
            });
        }
    }
}
