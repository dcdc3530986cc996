/*
 * Exception derived from RtAudioException with no members of its own, so RtAudioException handlers
 * catch it; the constructors only forward their arguments to the base.
 */
using System;
namespace RtAudioNet {
    public class RtAudioThreadErrorException : RtAudioException
    {
        public RtAudioThreadErrorException(
            string message,
            Exception innerException)
            :
            base(
                message,
                innerException)
        {
        }
        public RtAudioThreadErrorException(string message)
            :
            base(
                message)
        {
        }
        public RtAudioThreadErrorException()
        {
        }
    }
}
