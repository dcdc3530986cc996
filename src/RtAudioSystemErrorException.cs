/*
 * Subclass of RtAudioException that adds nothing, so it is caught wherever RtAudioException is;
 * each constructor passes on the arguments it takes to the base.
 */
using System;
namespace RtAudioNet {
    public class RtAudioSystemErrorException : RtAudioException
    {
        public RtAudioSystemErrorException(
            string message,
            Exception innerException)
            :
            base(
                message,
                innerException)
        {
        }
        public RtAudioSystemErrorException(string message)
            :
            base(
                message)
        {
        }
        public RtAudioSystemErrorException()
        {
        }
    }
}
