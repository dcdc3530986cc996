/*
 * Common base of the exception types in RtAudioNet, derived from ApplicationException; each
 * constructor forwards whatever message and inner exception it takes to the base unchanged.
 */
using System;
namespace RtAudioNet {
    public class RtAudioException : ApplicationException
    {
        public RtAudioException(string message, Exception innerException)
            :
            base(
                message,
                innerException)
        {
        }
        public RtAudioException(string message)
            :
            base(
                message)
        {
        }
        public RtAudioException()
        {
        }
    }
}
