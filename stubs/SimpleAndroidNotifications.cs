// Stand-in for the Simple Android Notifications plugin (device notifications, not rebuilt here):
// prints the notification that it would schedule.
using System;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon { Heart }

    public static class NotificationManager
    {
        public static void SendCustom(NotificationParams notificationParams) =>
            Console.WriteLine("Notification: id " + notificationParams.Id + " in " + notificationParams.Delay + ": " + notificationParams.Title + ": " + notificationParams.Message);
    }
}
