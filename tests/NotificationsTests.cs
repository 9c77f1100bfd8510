/*
 * Checks what adding a NotificationsManager leaves pending on the activity stub: id 11223310 in a
 * day and id 11223311 at the next Saturday on every launch, with 11223311 removed once
 * fullGameOwned is set.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NotificationsTests
{
    [Fact]
    public void LaunchesScheduleReminderAndSaturdayOffer()
    {
        var pending = com.unity3d.player.UnityPlayer.currentActivity.pending;
        // Sunday is 0 and Saturday 6, so a Wednesday gives 3 days, 259200 s; Saturday itself gives
        // a full week.
        int days = 6 - (int)DateTime.Now.DayOfWeek;
        string offer = (days == 0 ? 7 : days) * 86400 + "";
        new GameObject("First").AddComponent<NotificationsManager>();
        Assert.Equal("86400", pending[11223310]);
        Assert.Equal(offer, pending[11223311]);

        new GameObject("Later").AddComponent<NotificationsManager>();
        Assert.Equal("86400", pending[11223310]);
        Assert.Equal(offer, pending[11223311]);

        GlobalVariables.fullGameOwned = true;
        try
        {
            new GameObject("Owned").AddComponent<NotificationsManager>();
        }
        finally
        {
            GlobalVariables.fullGameOwned = false;
        }
        Assert.False(pending.ContainsKey(11223311));
    }
}
