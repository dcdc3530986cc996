/*
 * Public-field holder with no logic, pairing an RtAudioFormat with RtAudio.StreamOptions and
 * stream numbers.
 */
using RtAudioNet;
namespace RtStream {
    public class RtStreamFormat
    {
        public RtAudioNet.RtAudioFormat type;
        public uint channels;
        public uint sampleRate;
        public uint bitsPerSample;
        public RtAudioNet.RtAudio.StreamOptions	options;
    }
}
