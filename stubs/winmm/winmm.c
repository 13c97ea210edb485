/*
 * Stand-in for the Windows MIDI output device that NAudio's MidiOut reaches through winmm.dll.
 * It has one device, number 0, and writes each short message sent to it as three hex bytes,
 * status byte first, one message a line, to the file that MIDI_OUT_LOG names, or to standard
 * output when that is unset. The build compiles it into libwinmm.so beside the assemblies.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_ERROR 1
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5

/* The handle of the open device, 0 when it is closed; each open gets a new one. */
static intptr_t open_handle;
static intptr_t last_handle;

int midiOutOpen(intptr_t *handle, intptr_t device, void *callback, intptr_t instance, int flags)
{
    if (device != 0)
        return MMSYSERR_BADDEVICEID;
    open_handle = ++last_handle;
    *handle = open_handle;
    return MMSYSERR_NOERROR;
}

int midiOutShortMsg(intptr_t handle, int message)
{
    if (handle == 0 || handle != open_handle)
        return MMSYSERR_INVALHANDLE;
    const char *path = getenv("MIDI_OUT_LOG");
    FILE *out = path ? fopen(path, "a") : stdout;
    if (out == NULL)
        return MMSYSERR_ERROR;
    fprintf(out, "%02X %02X %02X\n", message & 0xFF, (message >> 8) & 0xFF, (message >> 16) & 0xFF);
    if (path)
        fclose(out);
    else
        fflush(out);
    return MMSYSERR_NOERROR;
}

int midiOutClose(intptr_t handle)
{
    if (handle == 0 || handle != open_handle)
        return MMSYSERR_INVALHANDLE;
    open_handle = 0;
    return MMSYSERR_NOERROR;
}
