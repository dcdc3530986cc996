/*
 * Subclass of RtAudioException with no members of its own, so catching RtAudioException also
 * catches it; the constructors only forward any arguments they take to the base.
 */
using System;
namespace RtAudioNet {
    public class RtAudioInvalidDeviceException : RtAudioException
    {
        public RtAudioInvalidDeviceException(
            string message,
            Exception innerException)
            :
            base(
                message,
                innerException)
        {
        }
        public RtAudioInvalidDeviceException(string message)
            :
            base(
                message)
        {
        }
        public RtAudioInvalidDeviceException()
        {
        }
    }
}
