/*
 * Empty class that RtAudio derives from, adding no members to it.
 */
namespace RtAudioNet {
    public class RtError
    {
    }
}
