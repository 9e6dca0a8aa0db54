/*
 * Schedules a reminder notification for 24 hours later each time the app is paused or quit, using
 * the Simple Android Notifications plugin. Every call builds a fresh NotificationParams with the
 * same id, so a repeated pause replaces the pending reminder rather than queueing another.
 */
using UnityEngine;

using System;

using Assets.SimpleAndroidNotifications;

namespace Assets.SimpleAndroidNotifications
{



    public class NotifScript : MonoBehaviour
    {


        /// <summary>

        /// OnApplicationQuit is called when the user closes the app/game.

        /// </summary>

        public void OnApplicationQuit()
        {


            // Scheduling on quit as well means a reminder is queued even when the app is closed
            // without a pause.
            ScheduleCustom();

        }


        /// <summary>

        /// OnApplicationPause is called when the user is pausing the application.

        /// </summary>

        public void OnApplicationPause()
        {


            ScheduleCustom();

        }


        /// <summary>

        /// Triggers customisable notification with certain parameters passed with "NotificationParams" container.

        /// </summary>

        public void ScheduleCustom()
        {

            // Counted from the moment of scheduling, so the reminder comes a day after the latest
            // pause or quit.
            var delay = TimeSpan.FromHours(24);

            var notificationParams = new NotificationParams


            {

                Id = 1, // Fixed id of the notification; reusing an id overwrites the old notification

                Delay = delay,     // Time after which the notification pops

                Title = "Notification from Brain Age Test", // Title of the notification

                Message = "Get Ready to sharpen your memory", // Message of the notification

                Ticker = "Ticker", // Android ticker text

                Sound = true, // Play the notification sound

                Vibrate = true, 	// Vibrate the device

                Light = true, // Blink the LED

                SmallIcon = NotificationIcon.Heart, // The small icon of the notification

                SmallIconColor = new Color(0, 0.5f, 0), // The color of the small icon in the notification

                LargeIcon = "anp_heart"		// Name of the large icon resource
            };


            // The finished parameters go to the plugin's NotificationManager, which receives every
            // setting chosen above.
            NotificationManager.SendCustom(notificationParams);

        }

    }
}
