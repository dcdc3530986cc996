/*
 * An RtAudioException subclass with no added state, caught by any RtAudioException handler; its
 * three constructors simply pass their arguments on to the base.
 */
using System;
namespace RtAudioNet {
    public class RtAudioInvalidUseException : RtAudioException
    {
        public RtAudioInvalidUseException(string message, Exception innerException)
            :
            base(
                message,
                innerException)
        {
        }
        public RtAudioInvalidUseException(string message)
            :
            base(
                message)
        {
        }
        public RtAudioInvalidUseException()
        {
        }
    }
}
