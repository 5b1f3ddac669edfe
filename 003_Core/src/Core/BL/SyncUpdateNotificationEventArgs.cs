/*
 * Event data carrying a single text message in UpdateMessage.
 */
using System;

namespace Core.BL
{
    public class SyncUpdateNotificationEventArgs : EventArgs
    {
        public string UpdateMessage;
    }
}
