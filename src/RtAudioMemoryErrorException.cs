/*
 * Exception type with no state beyond RtAudioException, which it extends, so RtAudioException
 * handlers catch it; the constructors just forward their arguments.
 */
using System;
namespace RtAudioNet {
    public class RtAudioMemoryErrorException : RtAudioException
    {
        public RtAudioMemoryErrorException(string message, Exception innerException)
            :
            base(
                message,
                innerException)
        {
        }
        public RtAudioMemoryErrorException(string message)
            :
            base(
                message)
        {
        }
        public RtAudioMemoryErrorException()
        {
        }
    }
}
