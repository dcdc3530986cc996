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
        /// The C runtime's global operator new; ui is a byte count.
        /// </summary>
        [DllImport("msvcr100", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi, EntryPoint="??2@YAPAXI@Z", ExactSpelling=true)]
        public unsafe static extern void* @new(uint ui);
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
    }
}
