/*
 * Extends RtAudioException and adds no members, so a catch for RtAudioException also takes this
 * type; every constructor forwards any message and inner exception it gets to the base.
 */
using System;
namespace RtAudioNet {
    public class RtAudioNoDevicesFoundException : RtAudioException
    {
        public RtAudioNoDevicesFoundException(
            string message,
            Exception innerException)
            :
            base(
                message,
                innerException)
        {
        }
        public RtAudioNoDevicesFoundException(
            string message)
            :
            base(
                message)
        {
        }
        public RtAudioNoDevicesFoundException()
        {
        }
    }
}
