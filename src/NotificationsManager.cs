/*
 * Schedules two local Android notifications when the object wakes: a daily reminder under id
 * 11223310 and a discount offer under id 11223311. Both are sent through methods on the current
 * Unity activity. A stored "LastTime" key separates the first launch from later launches. Later
 * launches reset the reminder so it fires one day after the latest launch. The offer is moved or
 * removed depending on the weekday and on whether the full game is owned.
 */
using UnityEngine;

public class NotificationsManager : MonoBehaviour {

    void Awake()
    {
        // Only the presence of "LastTime" is checked here; the stored date itself is not read.
        if (!PlayerPrefs.HasKey("LastTime"))
        {
            PlayerPrefs.SetString("LastTime", System.DateTime.Now.ToString());
            // Offsets are days counted in seconds: 24 * 60 * 60 = 86400, which is one day.
            SetNottification(24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Doctor, come quick, little clumsy patients need your help!", 11223310);

            // Each offset makes the offer land on a Saturday. Monday + 5 days is Saturday, Friday
            // + 1 day is Saturday, and Saturday + 7 days is the next Saturday.
            switch (System.DateTime.Now.DayOfWeek)
            { 
                case System.DayOfWeek.Monday:
                    SetNottification(5 * 24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Amazing offer – unlock all patients and tools at a lower price!", 11223311);
                    break;
                case System.DayOfWeek.Tuesday:
                    SetNottification(4 * 24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Amazing offer – unlock all patients and tools at a lower price!", 11223311);
                    break;
                case System.DayOfWeek.Wednesday:
                    SetNottification(3 * 24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Amazing offer – unlock all patients and tools at a lower price!", 11223311);
                    break;
                case System.DayOfWeek.Thursday:
                    SetNottification(2 * 24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Amazing offer – unlock all patients and tools at a lower price!", 11223311);
                    break;
                case System.DayOfWeek.Friday:
                    SetNottification(24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Amazing offer – unlock all patients and tools at a lower price!", 11223311);
                    break;
                case System.DayOfWeek.Saturday:
                    SetNottification(7 * 24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Amazing offer – unlock all patients and tools at a lower price!", 11223311);
                    break;
                case System.DayOfWeek.Sunday:
                    SetNottification(6 * 24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Amazing offer – unlock all patients and tools at a lower price!", 11223311);
                    break;
            }
        }
        else
        {
            // Owning the full game cancels the offer without rescheduling it; on Sunday without
            // the purchase the offer is replaced with one 6 days out, on Saturday.
            if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday || GlobalVariables.fullGameOwned)
            {
                CancelNottificationWithID(11223311);

                if (!GlobalVariables.fullGameOwned)
                {
                    SetNottification(6 * 24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Amazing offer – unlock all patients and tools at a lower price!", 11223311);
                }
            }
            // Cancelling before rescheduling keeps a single reminder under this id, always one day
            // after the current launch.
            CancelNottificationWithID(11223310);
            SetNottification(24 * 60 * 60, "Summer Vacation Doctor: Crazy Pool Party", "Doctor, come quick, little clumsy patients need your help!", 11223310);
        }
    }

    /// <summary>
    /// Only timeOffset, message and id reach the Java side. The id is what
    /// CancelNottificationWithID later uses to remove the notification.
    /// </summary>
    public void SetNottification(int timeOffset, string title, string message, int id)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("SendNotification", new object[]{timeOffset.ToString(), message, id});
            }
        }
    }

    public void CancelAllNotifications()
    {
        
    }

    /// <summary>
    /// The id must match the one given to SetNottification for the notification to be removed.
    /// </summary>
    public void CancelNottificationWithID(int id)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("CancelNotification", new object[]{id});
            }
        }
    }

    public void RegisterForLocalNottifications()
    {

    }
}
