/*
 * Plain data holder passed to NotificationManager.SendCustom, and NotifScript sets every field.
 * Sound, Vibrate and Light default to true, while the other fields keep the language defaults,
 * such as zero, a zero delay, null strings and a fully transparent black colour, until they are
 * set.
 */
using UnityEngine;

using System;

namespace Assets.SimpleAndroidNotifications
{
    /// <summary>

    /// Basic container for notification parameters.

    /// </summary>

    public class NotificationParams
    {
        /// <summary>
        /// NotifScript keeps this fixed, so a new notification replaces the pending one.
        /// </summary>
        public int Id; // The ID of the notification

        public TimeSpan Delay; // Time After which the notification pops

        public string Title; // The string title of the notification

        public string Message; // The string message of the notification

        public string Ticker; // The Android ticker text

        public bool Sound = true; // Do we need to play the notification sound?

        public bool Vibrate = true; // Should we vibrate the device?

        public bool Light = true; // Do we need to blink the LED?

        public NotificationIcon SmallIcon; // The small icon of the notification.

        public Color SmallIconColor; // The small icon color.

        public string LargeIcon;	// The name of the icon that we wish to display.

    }
}
