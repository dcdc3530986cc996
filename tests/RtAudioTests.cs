/*
 * Drives RtAudio as a caller would and checks the effects through the native device step, which
 * calls back each open stream once and returns how many it called. Each test opens streams,
 * advances the device by calling step a set number of times, then checks the step results and what
 * the callbacks recorded. The warning test also points file descriptor 2 at a temporary file while
 * a stream opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace RtAudioNet.Tests {
    /// <summary>
    /// The jobs run through RtAudio as a caller uses it, on the stand-in in stubs/. One class, so
    /// the tests run one at a time: the device step plays every open stream.
    /// </summary>
    public class RtAudioTests
    {
        [DllImport("rtaudiod", EntryPoint="rtaudio_step")]
        private static extern int step();

        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int target);

        [DllImport("libc")]
        private static extern int close(int fd);

        /// <summary>
        /// All other fields stay zero, so a stream opened with these parameters gets two channels
        /// from the first channel of device 0.
        /// </summary>
        private static RtAudio.StreamParameters stereo()
        {
            RtAudio.StreamParameters parameters = new RtAudio.StreamParameters();
            parameters.nChannels = 2;
            return parameters;
        }

        [Fact]
        public void OutputStreamIsCalledBackEachStepUntilTheCallbackReturnsNonZero()
        {
            List<double> times = new List<double>();
            RtAudio.StreamOptions options = new RtAudio.StreamOptions();
            options.streamName = "output";
            using (RtAudio audio = new RtAudio(RtAudio.Api.RTAUDIO_DUMMY))
            {
                audio.openStream(stereo(), null, RtAudioFormat.RTAUDIO_FLOAT32, 44100, 256, (output, input, nFrames, streamTime, status, userData) =>
                {
                    Assert.NotEqual(IntPtr.Zero, output);
                    Assert.Equal(IntPtr.Zero, input);
                    Assert.Equal(256u, nFrames);
                    Assert.Equal("user data", userData);
                    times.Add(streamTime);
                    // Returning 1 on the third call stops the stream, so that call is the last one
                    // the test sees.
                    return times.Count == 3 ? 1 : 0;
                }, "user data", options);
                // The first three steps each call the one open stream. The fourth returns 0
                // because the callback stopped the stream on the third call.
                Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { step(), step(), step(), step() });
            }
            // Stream time grows by nFrames divided by the sample rate on each call: the second
            // call sees 256 / 44100, about 0.0058 seconds.
            Assert.Equal(new[] { 0, 256 / 44100.0, 512 / 44100.0 }, times);
        }

        [Fact]
        public void RefusedAndDisposedStreamsAreNeverCalledBack()
        {
            int calls = 0;
            RtAudioNetCallback callback = (output, input, nFrames, streamTime, status, userData) => ++calls;
            using (RtAudio audio = new RtAudio())
            {
                // Default parameters ask for zero channels, so openStream opens nothing and the
                // step after it calls back no stream.
                audio.openStream(new RtAudio.StreamParameters(), null, RtAudioFormat.RTAUDIO_SINT16, 44100, 256, callback);
                Assert.Equal(0, step());
            }
            using (RtAudio audio = new RtAudio())
            {
                audio.openStream(stereo(), stereo(), RtAudioFormat.RTAUDIO_SINT16, 44100, 256, callback);
                // Disposing here and again when the using block ends must not fail, and neither
                // disposal may leave the stream open.
                audio.Dispose();
            }
            Assert.Equal(0, step());
            Assert.Equal(0, calls);
        }

        /// <summary>
        /// Opens a stream that leaves its size to the device, which the stand-in warns of, and
        /// returns what the native code wrote to file descriptor 2 meanwhile.
        /// </summary>
        private static string openWithDeviceFrames(Action<RtAudio> setWarnings)
        {
            string path = Path.GetTempFileName();
            using (RtAudio audio = new RtAudio())
            using (FileStream file = File.OpenWrite(path))
            {
                setWarnings(audio);
                // Keeps a copy of the real standard error so that it can be put back after the
                // open.
                int stderr = dup(2);
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                audio.openStream(stereo(), null, RtAudioFormat.RTAUDIO_FLOAT32, 44100, 0, (output, input, nFrames, streamTime, status, userData) => 0);
                // Standard error is put back before the file is closed, so later output does not
                // go to a closed descriptor.
                dup2(stderr, 2);
                close(stderr);
            }
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        [Fact]
        public void WarningsReachStandardErrorOnlyWhileTurnedOn()
        {
            // Warnings are on by default; showWarnings(false) silences them, and showWarnings()
            // with no argument turns them back on.
            Assert.Contains("bufferFrames", openWithDeviceFrames(audio => { }));
            Assert.Equal("", openWithDeviceFrames(audio => audio.showWarnings(false)));
            Assert.Contains("bufferFrames", openWithDeviceFrames(audio => { audio.showWarnings(false); audio.showWarnings(); }));
        }
    }
}
