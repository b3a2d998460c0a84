/*
 * Keeps a rolling log of timestamped text lines that several threads can write and read. Each
 * public method holds one mutex for its whole body. SetNotification adds a line stamped with local
 * time and trims the oldest entries, AppendNotification extends the newest line, GetNotifications
 * returns a snapshot copy and ClearNotifications empties the log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BelvoTec
{
    public class Allevex_Piq_St_Notifications
    {
        /// <summary>
        /// Static, so this one lock serializes access across every instance, not just within one.
        /// </summary>
        static Mutex    _DataAccessMutex = new Mutex();
        private List<String> _Notifications = new List<String>();

        public Allevex_Piq_St_Notifications()
        {
        }

        public void SetNotification(String notification)
        {
            String presentationNotification;
            
            _DataAccessMutex.WaitOne();
           
            presentationNotification = DateTime.Now.ToString("HH:mm:ss.fff") + " " + notification;

            _Notifications.Add(presentationNotification);

            // Drops entries from the front so at most 100 remain, oldest first; with 100 stored,
            // adding one gives 101 and removes index 0.
            while (_Notifications.Count() > 100)
            {
                _Notifications.RemoveAt(0);
            }

            _DataAccessMutex.ReleaseMutex();
        }

        // If there is a notification then append text.
        public void AppendNotification(String text)
        {
            _DataAccessMutex.WaitOne();

            if (_Notifications.Count > 0)
            {
                // Extends the newest line without a new timestamp; when the log is empty the text
                // is silently dropped.
                _Notifications[_Notifications.Count - 1] += text;
            }

            _DataAccessMutex.ReleaseMutex();
        }

        // Return a copy taken under the lock, so the caller can read it while other threads
        // add or clear notifications.
        public List<string> GetNotifications()
        {
            List<string> notifications;
            _DataAccessMutex.WaitOne();

            notifications = new List<string>(_Notifications);

            _DataAccessMutex.ReleaseMutex();

            return notifications;
        }

        public void ClearNotifications()
        {
            _DataAccessMutex.WaitOne();

            _Notifications.Clear();

            _DataAccessMutex.ReleaseMutex();
        }
    }
}
