namespace RtAudioNet {
    /// <summary>
    /// The native library's sample formats, one bit each, as the native openStream takes them.
    /// </summary>
    public enum RtAudioFormat : uint
    {
        RTAUDIO_SINT8 = 0x1,
        RTAUDIO_SINT16 = 0x2,
        RTAUDIO_SINT24 = 0x4,
        RTAUDIO_SINT32 = 0x8,
        RTAUDIO_FLOAT32 = 0x10,
        RTAUDIO_FLOAT64 = 0x20
    }
}
