using System;
namespace RtAudioNet {
    /// <summary>
    /// Fills outputBuffer and reads inputBuffer (IntPtr.Zero for a direction not opened) for nFrames
    /// frames; userData is what openStream was given. A non-zero return stops the stream.
    /// </summary>
    public delegate int RtAudioNetCallback(IntPtr outputBuffer, IntPtr inputBuffer, uint nFrames, double streamTime, uint status, object userData);
}
