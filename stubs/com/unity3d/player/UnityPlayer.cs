// Stands in for the Android side: UnityPlayer.currentActivity, the game's activity, which keeps each
// local notification under its id, prints each call and lets the host read what is pending.
using System;
using System.Collections.Generic;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();
    }

    public class UnityPlayerActivity
    {
        public Dictionary<int, string> pending = new Dictionary<int, string>();

        public void SendNotification(string delaySeconds, string message, int id)
        {
            Console.WriteLine("SendNotification " + id + " in " + delaySeconds + " s: " + message);
            pending[id] = delaySeconds;
        }

        public void CancelNotification(int id)
        {
            Console.WriteLine("CancelNotification " + id);
            pending.Remove(id);
        }
    }
}
