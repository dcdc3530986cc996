/*
 * Exception type derived from RtAudioException, so a handler catching RtAudioException also
 * catches it; the constructors add nothing and only forward their arguments to the base.
 */
using System;
namespace RtAudioNet {
    public class RtAudioDriverErrorException : RtAudioException
    {
        public RtAudioDriverErrorException(
            string message,
            Exception innerException)
            :
            base(
                message,
                innerException)
        {
        }
        public RtAudioDriverErrorException(string message)
            :
            base(
                message)
        {
        }
        public RtAudioDriverErrorException()
        {
        }
    }
}
