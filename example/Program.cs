using System;
using System.Runtime.InteropServices;

namespace RtAudioNet.Example {
    /// <summary>
    /// Opens a stereo output stream whose callback writes a 440 Hz sine wave, plays the stand-in
    /// device for a few periods and prints what the callback saw.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The stand-in's device step (stubs/rtaudio.c): one callback for each open stream.
        /// </summary>
        [DllImport("rtaudiod", EntryPoint="rtaudio_step")]
        private static extern int step();

        private static double phase;

        private static int calls;

        private static unsafe int sine(IntPtr outputBuffer, IntPtr inputBuffer, uint nFrames, double streamTime, uint status, object userData)
        {
            float* samples = (float*)outputBuffer;
            for (uint frame = 0; frame < nFrames; frame++)
            {
                float value = (float)Math.Sin(phase);
                samples[2 * frame] = value;
                samples[2 * frame + 1] = value;
                phase += 2 * Math.PI * 440 / 44100;
            }
            Program.calls++;
            Console.WriteLine("call {0} ({1}): {2} frames at {3:F4} s, last sample {4:F3}", Program.calls, userData, nFrames, streamTime, samples[2 * nFrames - 1]);
            return 0;
        }

        public static void Main()
        {
            using (RtAudio audio = new RtAudio())
            {
                RtAudio.StreamParameters output = new RtAudio.StreamParameters();
                output.nChannels = 2;
                audio.openStream(output, null, RtAudioFormat.RTAUDIO_FLOAT32, 44100, 256, Program.sine, "sine");
                for (int period = 0; period < 4; period++)
                {
                    Program.step();
                }
            }
        }
    }
}
