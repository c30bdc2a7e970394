namespace Sharplibsimplewebm {
using System;
using System.Runtime.InteropServices;

public unsafe partial class SharpTest {
    /// <summary>
    /// Opens the movie, creates the texture that the frames are decoded into and starts the
    /// movie's sound. A file that can't be opened leaves no texture or sound, GetError not 0, and
    /// playback ended.
    /// </summary>
    public SharpTest(string path) {
        soundPlayId = -1;
        IntPtr str = Marshal.StringToCoTaskMemUTF8(path);
        test = Module1.vw((sbyte*)str);
        Marshal.FreeCoTaskMem(str);
        if(Module1.wh(test) != 0) {
            System.GC.KeepAlive(this);
            return;
        }

        int width;
        int height;
        Module1.vy(test, &width, &height);
        movieWidth = width;
        movieHeight = height;
        lastWidth = width;
        lastHeight = height;

        tex = new SharpZalvabexGfx.Texture(Module1.vu((uint)width, (uint)height));
        tex.deleteAsCreator = true;

        snd = Module1.wk();
        soundPlayId = (int)Module1.wl(Module1.wj(), (zalvabexSound.WaveSound*)snd);
        playing = true;
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Decodes the next frame into tex. At the end of the movie playback stops and it returns
    /// false.
    /// </summary>
    bool UpdateImpl() {
        if(!playing) { return false; }
        if(!Module1.vx(test, tex.obj)) {
            Stop();
            return false;
        }
        System.GC.KeepAlive(this);
        return true;
    }
} // class SharpTest

} // Sharplibsimplewebm {
