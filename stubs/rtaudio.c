/* Stand-in for the native RtAudio library (rtaudiod.dll) and the C runtime's operator new and
 * delete (msvcr100.dll), which exist only as Windows DLLs; this machine has no sound device either.
 * RtAudioNet.dll.config maps each mangled import of NativeMethods to a plain name here.
 * rtaudio_step plays the device in place of a sound card: tests and the example call it. */
#include <stdbool.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DEVICE_FRAMES 512

typedef int (*RtAudioCallback)(void *outputBuffer, void *inputBuffer, unsigned int nFrames,
                               double streamTime, unsigned int status, void *userData);

typedef struct { unsigned int deviceId, nChannels, firstChannel; } StreamParameters;

/* The real library's streamName is a std::string, which managed code can't build: here it is a
 * NUL-terminated char*. */
typedef struct { int flags; unsigned int numberOfBuffers; char *streamName; int priority; } StreamOptions;

/* The record that the native object points at; every engine stands in one list for the device. */
typedef struct Engine {
    int api;
    bool showWarnings, open, stopped;
    StreamParameters output, input; /* nChannels 0: that direction is not open */
    unsigned int format, sampleRate, bufferFrames;
    RtAudioCallback callback;
    void *userData;
    StreamOptions options;
    double streamTime;
    void *outputBuffer, *inputBuffer;
    struct Engine *next;
} Engine;

static Engine *engines;

void *rtaudio_new(unsigned int size) { return malloc(size); }

void rtaudio_delete(void *block) { free(block); }

void *rtaudio_construct(Engine **self, int api)
{
    Engine *engine = calloc(1, sizeof(Engine));
    engine->api = api;
    engine->showWarnings = true;
    engine->next = engines;
    engines = engine;
    *self = engine;
    return self;
}

/* Closes the engine's stream, if one is open, and frees the engine. */
void rtaudio_destruct(Engine **self)
{
    Engine **link = &engines;
    while (*link != *self)
        link = &(*link)->next;
    *link = (*self)->next;
    free((*self)->outputBuffer);
    free((*self)->inputBuffer);
    free((*self)->options.streamName);
    free(*self);
}

void rtaudio_show_warnings(Engine **self, bool value) { (*self)->showWarnings = value; }

static unsigned int sample_size(unsigned int format)
{
    switch (format) {
    case 0x1: return 1;  /* SINT8 */
    case 0x2: return 2;  /* SINT16 */
    case 0x20: return 8; /* FLOAT64 */
    default: return 4;   /* SINT24 (in the lower 3 bytes of 32 bits), SINT32, FLOAT32 */
    }
}

static void *open_direction(StreamParameters *target, const StreamParameters *given, unsigned int bytes)
{
    if (!given)
        return NULL;
    *target = *given;
    return calloc(given->nChannels, bytes);
}

void rtaudio_open_stream(Engine **self, StreamParameters *output, StreamParameters *input,
                         unsigned int format, unsigned int sampleRate, unsigned int *bufferFrames,
                         RtAudioCallback callback, void *userData, StreamOptions *options)
{
    Engine *engine = *self;
    if (engine->open) {
        fprintf(stderr, "RtAudio::openStream: a stream is open already.\n");
        return;
    }
    if (!output && !input) {
        fprintf(stderr, "RtAudio::openStream: output and input parameters are both NULL.\n");
        return;
    }
    if ((output && output->nChannels < 1) || (input && input->nChannels < 1)) {
        fprintf(stderr, "RtAudio::openStream: a stream needs at least one channel.\n");
        return;
    }
    if (*bufferFrames == 0) {
        *bufferFrames = DEVICE_FRAMES;
        if (engine->showWarnings)
            fprintf(stderr, "RtAudio::openStream: bufferFrames is 0; the device's %u frames are used.\n", DEVICE_FRAMES);
    }
    unsigned int bytes = *bufferFrames * sample_size(format);
    engine->outputBuffer = open_direction(&engine->output, output, bytes);
    engine->inputBuffer = open_direction(&engine->input, input, bytes);
    engine->format = format;
    engine->sampleRate = sampleRate;
    engine->bufferFrames = *bufferFrames;
    engine->callback = callback;
    engine->userData = userData;
    if (options) {
        engine->options = *options;
        engine->options.streamName = options->streamName ? strdup(options->streamName) : NULL;
    }
    engine->open = true;
}

/* One device period: calls back each open stream not yet stopped; returns the number of calls. */
int rtaudio_step(void)
{
    int calls = 0;
    for (Engine *engine = engines; engine; engine = engine->next) {
        if (!engine->open || engine->stopped)
            continue;
        calls++;
        if (engine->callback(engine->outputBuffer, engine->inputBuffer, engine->bufferFrames,
                             engine->streamTime, 0, engine->userData) != 0)
            engine->stopped = true;
        engine->streamTime += (double)engine->bufferFrames / engine->sampleRate;
    }
    return calls;
}
