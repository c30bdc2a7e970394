/*
 * Wraps a native video-playback object (the shared test pointer) together with a managed texture
 * and a sound handle, and advances, stops and releases playback. Update adds capped frame time to
 * elapsed and calls UpdateImpl repeatedly to catch up. Stop acts only while playing. Dispose(true)
 * goes through ReleaseResources, which stops playback before freeing the sound and texture.
 * GC.KeepAlive keeps the instance reachable until each native call returns.
 */
namespace Sharplibsimplewebm {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

class StringConv {
    public StringConv() { }
}

public unsafe partial class SharpTest : IDisposable {
    private Test* test;
    int lastWidth;
    int lastHeight;
    float elapsed;
    bool playing;
    int soundPlayId;
    public SharpZalvabexGfx.Texture tex;
    public zalvabexSound.MovieSound* snd;
    public int movieWidth;
    public int movieHeight;

    void ReleaseResources() {
        
        // Playback is stopped before snd and tex are released; both fields are then nulled, so a
        // second call finds nothing left to free.
        Stop();
        if(snd != null) {
            Module1.wm((zalvabexSound.WaveSound*)snd);
            snd = null;
            System.GC.KeepAlive(this);
        }

        if(tex != null) {
            tex.Release();
            tex = null;
        }
    }

    public int GetError() {
        int ret = Module1.wh(test);
        System.GC.KeepAlive(this);
        return ret;
    }

    /// <summary>
    /// Clamping means a long stall, such as a delta of 2.0, adds only 0.5 to elapsed, which bounds
    /// how far one call can advance.
    /// </summary>
    public void Update(float deltaTime) {
        // デルタ時間の上限
        if(deltaTime > 0.5f) { deltaTime = 0.5f; }

        // 経過時間を加算する
        elapsed += deltaTime;

        // 増加した時間に対して、動画が遅れていたら進める
        double secToDecode = Module1.wg(test);
        // The catch-up loop runs only when behind; it ends when UpdateImpl returns false or the
        // rechecked value reaches elapsed.
        if(secToDecode < elapsed) {
            while(UpdateImpl()) {
                secToDecode = Module1.wg(test);
                if(secToDecode >= elapsed) {
                    break;
                }
            }
        }
        System.GC.KeepAlive(this);
    } // Update

    public void Stop() {
        if(playing) {
            Module1.we(Module1.wj(), (uint)soundPlayId, 0);
            playing = false;

            // WEBMが最後まで再生しきっているなら関係ないが
            // 途中で停止ボタンを押したとかなら、必要な処理
            Module1.wd(test);
            System.GC.KeepAlive(this);
        }
    } // Stop

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsEndPlaying() {
        return !playing;
    }

    public void SetAudioVolume(float volume) {
        // A negative soundPlayId skips the volume change entirely.
        if(soundPlayId >= 0) {
            var p = Module1.wc(Module1.wj(), (uint)soundPlayId);
            if(p != null) {
                Module1.wb(p, volume, 0.0f);
                Module1.wa(Module1.wj(), p);
            }
            System.GC.KeepAlive(this);
        }
    }

    #region getter

    public int GetColorRange() {
        int ret = Module1.vz(test);
        System.GC.KeepAlive(this);
        return ret;
    }

    #endregion

    protected virtual void
    Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // When disposing is false, nothing is released here.
        if(disposing) { ReleaseResources(); }
    }

    // テクスチャと音声以外はファイナライザで。
    // テクスチャと音声は外部変数なので特に注意。
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
} // class SharpTest

} // Sharplibsimplewebm {
