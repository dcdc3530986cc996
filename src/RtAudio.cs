using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace RtAudioNet {
    public partial class RtAudio : RtError, IDisposable
    {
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
        /// Default state describes a device not yet probed: no channels, no formats, not default
        /// for input or output.
        /// </summary>
        public class DeviceInfo
        {
            public DeviceInfo()
            {
                probed = false;
                outputChannels = 0;
                inputChannels = 0;
                duplexChannels = 0;
                isDefaultOutput = false;
                isDefaultInput = false;
                nativeFormats = 0;
            }

            public bool probed;
            public string name;
            public uint outputChannels;
            public uint inputChannels;
            public uint duplexChannels;
            public bool isDefaultOutput;
            public bool isDefaultInput;
            public List<uint> sampleRates;
            public int nativeFormats;
        }

        /// <summary>
        /// All fields start at zero, so an unset instance targets device 0 with no channels.
        /// </summary>
        public class StreamParameters
        {
            public StreamParameters()
            {
                deviceId = 0;
                nChannels = 0;
                firstChannel = 0;
            }

            public uint deviceId;
            public uint nChannels;
            public uint firstChannel;
        }

        /// <summary>
        /// Zero flags, buffers and priority leave those choices to the native library.
        /// </summary>
        public class StreamOptions
        {
            public StreamOptions()
            {
                flags = 0;
                numberOfBuffers = 0;
                priority = 0;
            }

            public int flags;
            public uint numberOfBuffers;
            public string streamName;
            public int priority;
        }

        /// <summary>
        /// Creates the engine on the native library's default API.
        /// </summary>
        public RtAudio()
        {
            this.initialize(Api.UNSPECIFIED);
        }

        /// <summary>
        /// Creates the engine on the given API.
        /// </summary>
        public RtAudio(Api api)
        {
            this.initialize(api);
        }

        public RtAudioNetCallback _callback;

        public object userData;

        /// <summary>
        /// Hands on the native callbacks of every engine; static, so native code can always reach it.
        /// </summary>
        private static readonly NativeMethods.RtAudioCallback nativeCallback = RtAudio.invokeCallback;

        /// <summary>
        /// Lets the native user data find this instance; held from the first openStream until
        /// destroy, while the engine can call back.
        /// </summary>
        private GCHandle _handle;

        /// <summary>
        /// Owned native engine; null when allocation failed or before initialize runs.
        /// </summary>
        protected unsafe global::RtAudio* _rtaudio;

        /// <summary>
        /// Runs the native destructor before freeing the block, the same order C++ delete uses; a
        /// null pointer is skipped. The pointer is cleared, so a second call does nothing.
        /// </summary>
        private unsafe void destroy()
        {
            global::RtAudio* rtaudio = _rtaudio;
            if (rtaudio != null)
            {
                NativeMethods.destructRtAudio(rtaudio);
                NativeMethods.delete(rtaudio);
                this._rtaudio = null;
            }
            if (this._handle.IsAllocated)
            {
                this._handle.Free();
            }
        }

        /// <summary>
        /// Finds the instance from the native user data and passes the buffers on to its callback,
        /// with the managed user data.
        /// </summary>
        private static int invokeCallback(IntPtr outputBuffer, IntPtr inputBuffer, uint nFrames, double streamTime, uint status, IntPtr userData)
        {
            RtAudio rtaudio = (RtAudio)GCHandle.FromIntPtr(userData).Target;
            return rtaudio._callback(outputBuffer, inputBuffer, nFrames, streamTime, status, rtaudio.userData);
        }

        /// <summary>
        /// Null parameters leave that direction out. Every native block made here is freed before
        /// returning: the native library keeps copies.
        /// </summary>
        public unsafe void openStream(StreamParameters outputParameters, StreamParameters inputParameters, RtAudioFormat format, uint sampleRate, uint bufferFrames, RtAudioNetCallback callback, object userData, StreamOptions options)
        {
            this._callback = callback;
            this.userData = userData;
            if (!this._handle.IsAllocated)
            {
                this._handle = GCHandle.Alloc(this);
            }
            global::RtAudio.StreamParameters* output = this.convertManagedToUnmanaged(outputParameters);
            global::RtAudio.StreamParameters* input = this.convertManagedToUnmanaged(inputParameters);
            global::RtAudio.StreamOptions* nativeOptions = this.convertManagedToUnmanaged(options);
            NativeMethods.openStream(this._rtaudio, output, input, (uint)format, sampleRate, &bufferFrames, nativeCallback, (void*)GCHandle.ToIntPtr(this._handle), nativeOptions);
            NativeMethods.delete(output);
            NativeMethods.delete(input);
            if (nativeOptions != null)
            {
                Marshal.FreeHGlobal((IntPtr)nativeOptions->streamName);
                NativeMethods.delete(nativeOptions);
            }
        }

        /// <summary>
        /// Overload with no user data; forwards null for it.
        /// </summary>
        public void openStream(StreamParameters outputParameters, StreamParameters inputParameters, RtAudioFormat format, uint sampleRate, uint bufferFrames, RtAudioNetCallback callback, StreamOptions options)
        {
            this.openStream(outputParameters, inputParameters, format, sampleRate, bufferFrames, callback, null, options);
        }

        /// <summary>
        /// Overload with default StreamOptions, so flags, buffers and priority are all zero.
        /// </summary>
        public void openStream(StreamParameters outputParameters, StreamParameters inputParameters, RtAudioFormat format, uint sampleRate, uint bufferFrames, RtAudioNetCallback callback, object userData)
        {
            this.openStream(outputParameters, inputParameters, format, sampleRate, bufferFrames, callback, userData, new StreamOptions());
        }

        /// <summary>
        /// Overload with neither user data nor options.
        /// </summary>
        public void openStream(StreamParameters outputParameters, StreamParameters inputParameters, RtAudioFormat format, uint sampleRate, uint bufferFrames, RtAudioNetCallback callback)
        {
            this.openStream(outputParameters, inputParameters, format, sampleRate, bufferFrames, callback, null, new StreamOptions());
        }

        /// <summary>
        /// Turns warnings on.
        /// </summary>
        public void showWarnings()
        {
            this.showWarnings(true);
        }

        /// <summary>
        /// Turns the native library's warnings on or off; its errors are reported either way.
        /// </summary>
        public unsafe void showWarnings(bool value)
        {
            NativeMethods.showWarnings(this._rtaudio, value);
        }

        /// <summary>
        /// Allocates with the C runtime operator new and then constructs in place, as C++ new does.
        /// When allocation returns null, _rtaudio is left null and no constructor runs.
        /// </summary>
        protected unsafe void initialize(Api api)
        {
            // The size must match the native RtAudio object, which holds a single pointer: four
            // bytes on a 32-bit build, eight on a 64-bit one.
            global::RtAudio* rtaudio = (global::RtAudio*)NativeMethods.@new((uint)sizeof(void*));
            if (rtaudio != null)
            {
                rtaudio = NativeMethods.constructRtAudio(rtaudio, (global::RtAudio.Api)api);
            }
            this._rtaudio = rtaudio;
        }

        /// <summary>
        /// Returns null for null input, so that direction of the stream is left out. Otherwise the
        /// caller owns a 12-byte native block that must be freed with delete.
        /// </summary>
        protected unsafe global::RtAudio.StreamParameters* convertManagedToUnmanaged(StreamParameters _params)
        {
            global::RtAudio.StreamParameters* result;
            if (_params != null)
            {
                // Twelve bytes hold three 32-bit fields at offsets 0, 4 and 8: deviceId,
                // nChannels, firstChannel.
                global::RtAudio.StreamParameters* @params = (global::RtAudio.StreamParameters*)NativeMethods.@new((uint)sizeof(global::RtAudio.StreamParameters));
                if (@params != null)
                {
                    @params->deviceId = 0;
                    @params->nChannels = 0;
                    @params->firstChannel = 0;
                }
                @params->deviceId = _params.deviceId;
                @params->nChannels = _params.nChannels;
                @params->firstChannel = _params.firstChannel;
                result = @params;
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns null for null input, so the native defaults apply. Otherwise the caller owns the
        /// native block, to be freed with delete, and its streamName, to be freed with FreeHGlobal.
        /// </summary>
        protected unsafe global::RtAudio.StreamOptions* convertManagedToUnmanaged(StreamOptions options)
        {
            global::RtAudio.StreamOptions* result = null;
            if (options != null)
            {
                result = (global::RtAudio.StreamOptions*)NativeMethods.@new((uint)sizeof(global::RtAudio.StreamOptions));
                result->flags = options.flags;
                result->numberOfBuffers = options.numberOfBuffers;
                result->streamName = (sbyte*)Marshal.StringToHGlobalAnsi(options.streamName);
                result->priority = options.priority;
            }
            return result;
        }

        /// <summary>
        /// Only explicit disposal frees the native engine; this class defines no finalizer that
        /// would do so.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.destroy();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Calls SuppressFinalize so that a finalizer in a derived type does not run after the
            // native engine has been freed.
            GC.SuppressFinalize(this);
        }
    }
}
