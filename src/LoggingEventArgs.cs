/*
 * Event arguments holding a logger name, a message and an exception.
 */
using System;
namespace RtAudioNet {
    public class LoggingEventArgs : EventArgs
    {
        public string logger;
        public string message;
        public Exception ex;
    }
}
