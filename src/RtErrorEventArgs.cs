/*
 * Carries an error message as event data, settable at construction or later through a read-write
 * property.
 */
using System;

namespace RtAudioNet
{
    public class RtErrorEventArgs : EventArgs
    {
        private String msg;

        public RtErrorEventArgs(String messageData)
        {
            msg = messageData;
        }

        /// <summary>
        /// Starts with an empty message rather than null.
        /// </summary>
        public RtErrorEventArgs()
        {
            msg = "";
        }

        public String Message
        {
            get => msg;
            set => msg = value;
        }
    }
}
