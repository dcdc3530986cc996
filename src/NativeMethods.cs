using System.Runtime.InteropServices;
using System.Security;
namespace RtAudioNet
{
    /// <summary>
    /// Skips the per-call security stack walk for these native imports.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods
    {
        /// <summary>
        /// The C runtime's global operator delete, found by its mangled name; it must pair with the
        /// operator new below.
        /// </summary>
        [DllImport("msvcr100", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, EntryPoint="??3@YAXPAX@Z", ExactSpelling=true)]
        public unsafe static extern void delete(void* pV);
        /// <summary>
        /// The C runtime's global operator new; size is a byte count.
        /// </summary>
        [DllImport("msvcr100", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, EntryPoint="??2@YAPAXI@Z", ExactSpelling=true)]
        public unsafe static extern void* @new(uint size);
        /// <summary>
        /// The RtAudio constructor runs with thiscall on memory the caller has already allocated,
        /// and returns that same pointer.
        /// </summary>
        [DllImport("rtaudiod", CallingConvention=CallingConvention.ThisCall, CharSet=CharSet.Ansi, EntryPoint="??0RtAudio@@QAE@W4Api@0@@Z", ExactSpelling=true)]
        public unsafe static extern global::RtAudio* constructRtAudio(global::RtAudio* pRtAudio, global::RtAudio.Api api);
        /// <summary>
        /// The destructor only tears down the object; the memory itself is freed through delete.
        /// </summary>
        [DllImport("rtaudiod", CallingConvention=CallingConvention.ThisCall, CharSet=CharSet.Ansi, EntryPoint="??1RtAudio@@QAE@XZ", ExactSpelling=true)]
        public unsafe static extern void destructRtAudio(global::RtAudio* pRtAudio);
        /// <summary>
        /// The native engine calls back with cdecl, handing on the userData given to openStream.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int RtAudioCallback(System.IntPtr outputBuffer, System.IntPtr inputBuffer, uint nFrames, double streamTime, uint status, System.IntPtr userData);
        /// <summary>
        /// Null parameters leave that direction out; bufferFrames may be written back with the
        /// size the device chose.
        /// </summary>
        [DllImport("rtaudiod", CallingConvention=CallingConvention.ThisCall, CharSet=CharSet.Ansi, EntryPoint="?openStream@RtAudio@@QAEXPAUStreamParameters@1@0KIPAIP6AHPAX2INI2@Z2PAUStreamOptions@1@@Z", ExactSpelling=true)]
        public unsafe static extern void openStream(global::RtAudio* pRtAudio, global::RtAudio.StreamParameters* outputParameters, global::RtAudio.StreamParameters* inputParameters, uint format, uint sampleRate, uint* bufferFrames, RtAudioCallback callback, void* userData, global::RtAudio.StreamOptions* options);
        /// <summary>
        /// The C++ bool is one byte, so the value is marshalled as U1.
        /// </summary>
        [DllImport("rtaudiod", CallingConvention=CallingConvention.ThisCall, CharSet=CharSet.Ansi, EntryPoint="?showWarnings@RtAudio@@QAEX_N@Z", ExactSpelling=true)]
        public unsafe static extern void showWarnings(global::RtAudio* pRtAudio, [MarshalAs(UnmanagedType.U1)] bool value);
    }
}
