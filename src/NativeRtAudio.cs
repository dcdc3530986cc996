/// <summary>
/// The native C++ RtAudio object that RtAudioNet.RtAudio wraps. Managed code only holds pointers
/// to it, so it declares the native layouts that cross the boundary and no fields of its own.
/// </summary>
public struct RtAudio
{
    /// <summary>
    /// The native library's audio APIs; the values match RtAudioNet.RtAudio.Api one for one.
    /// </summary>
    public enum Api : int
    {
        UNSPECIFIED = 0,
        LINUX_ALSA = 1,
        LINUX_OSS = 2,
        UNIX_JACK = 3,
        MACOSX_CORE = 4,
        WINDOWS_ASIO = 5,
        WINDOWS_DS = 6,
        RTAUDIO_DUMMY = 7
    }

    /// <summary>
    /// The 12-byte block that convertManagedToUnmanaged fills: three 32-bit fields.
    /// </summary>
    public struct StreamParameters
    {
        public uint deviceId;
        public uint nChannels;
        public uint firstChannel;
    }

    /// <summary>
    /// The native stream options block. The real library's streamName is a std::string, which
    /// managed code can't build; here it is a NUL-terminated char*.
    /// </summary>
    public unsafe struct StreamOptions
    {
        public int flags;
        public uint numberOfBuffers;
        public sbyte* streamName;
        public int priority;
    }
}
