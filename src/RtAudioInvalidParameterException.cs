/*
 * Derives from RtAudioException without adding members, so code catching RtAudioException receives
 * it too; its constructors hand their message and inner exception to the matching base
 * constructors.
 */
using System;
namespace RtAudioNet {
    public class RtAudioInvalidParameterException : RtAudioException
    {
        public RtAudioInvalidParameterException(
            string message,
            Exception innerException)
            :
            base(
                message,
                innerException)
        {
        }
        public RtAudioInvalidParameterException(string message)
            :
            base(
                message)
        {
        }
        public RtAudioInvalidParameterException()
        {
        }
    }
}
