// Stand-in for the native Zalvabex engine's sound device (zalvabexSound) and texture creation, as
// the WebM player reaches them; the engine is not here and is not rebuilt. Sounds keep their play
// id, volume and playing/stopped state and play nothing; a texture keeps the pixels it is given.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace zalvabexSound
{
    public struct SoundManager
    {
        public uint lastPlayId;
    }

    public struct WaveSound
    {
        public uint playId;
        public float volume;
        public float fadeTime;
        public bool playing;
        public bool stopped;
    }

    public struct MovieSound
    {
        public WaveSound wave;
    }
}

internal partial class Module1
{
    private static unsafe zalvabexSound.SoundManager* soundManager;

    /// <summary>The sounds playing, by play id.</summary>
    private static readonly Dictionary<uint, IntPtr> sounds = new Dictionary<uint, IntPtr>();

    /// <summary>
    /// Creates a texture of the size with an RGBA pixel buffer, holding one reference.
    /// </summary>
    internal static unsafe zalvabexGfx.Texture* vu(uint width, uint height)
    {
        var tex = (zalvabexGfx.Texture*)NativeMemory.AllocZeroed((nuint)sizeof(zalvabexGfx.Texture));
        tex->gfx.refCount = 1;
        tex->width = tex->storedWidth = width;
        tex->height = tex->storedHeight = height;
        tex->pixels = (byte*)NativeMemory.AllocZeroed((nuint)width * height * 4);
        return tex;
    }

    internal static unsafe zalvabexSound.SoundManager* wj()
    {
        if (soundManager == null)
        {
            soundManager = (zalvabexSound.SoundManager*)NativeMemory.AllocZeroed((nuint)sizeof(zalvabexSound.SoundManager));
        }
        return soundManager;
    }

    internal static unsafe zalvabexSound.MovieSound* wk()
    {
        var snd = (zalvabexSound.MovieSound*)NativeMemory.AllocZeroed((nuint)sizeof(zalvabexSound.MovieSound));
        snd->wave.volume = 1f;
        return snd;
    }

    /// <summary>
    /// Starts the sound and returns its play id.
    /// </summary>
    internal static unsafe uint wl(zalvabexSound.SoundManager* manager, zalvabexSound.WaveSound* snd)
    {
        snd->playId = ++manager->lastPlayId;
        snd->playing = true;
        sounds[snd->playId] = (IntPtr)snd;
        return snd->playId;
    }

    /// <summary>
    /// Takes the sound playing under the id, or null; wa hands it back.
    /// </summary>
    internal static unsafe zalvabexSound.WaveSound* wc(zalvabexSound.SoundManager* manager, uint playId)
    {
        return sounds.TryGetValue(playId, out IntPtr snd) ? (zalvabexSound.WaveSound*)snd : null;
    }

    internal static unsafe void wa(zalvabexSound.SoundManager* manager, zalvabexSound.WaveSound* snd)
    {
    }

    internal static unsafe void wb(zalvabexSound.WaveSound* snd, float volume, float fadeTime)
    {
        snd->volume = volume;
        snd->fadeTime = fadeTime;
    }

    internal static unsafe void we(zalvabexSound.SoundManager* manager, uint playId, int fadeTime)
    {
        zalvabexSound.WaveSound* snd = wc(manager, playId);
        if (snd != null)
        {
            snd->playing = false;
            snd->stopped = true;
        }
    }

    /// <summary>
    /// Frees the sound; its play id is no longer found.
    /// </summary>
    internal static unsafe void wm(zalvabexSound.WaveSound* snd)
    {
        sounds.Remove(snd->playId);
        NativeMemory.Free(snd);
    }
}
