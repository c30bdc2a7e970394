/*
 * Plays a small generated WebM through SharpTest, advancing it 0.1 s per Update, and checks the
 * decoded pixels in its texture, the end of playback, the stopped sound and the release of both on
 * Dispose. A file that is missing or unreadable must yield a nonzero error and leave the other
 * calls harmless.
 */
extern alias webm;
using webm::Sharplibsimplewebm;
using Xunit;
using Sound = webm::Module1;

public class WebmTests
{
    // data/blue.webm: 32x16, 10 frames a second for 0.5 s of colour #3366CC, made with
    // ffmpeg -f lavfi -i color=c=0x3366cc:s=32x16:r=10:d=0.5 -c:v libvpx -pix_fmt yuv420p -b:v 50k
    //   -fflags +bitexact -flags +bitexact -map_metadata -1 blue.webm
    const string Movie = "data/blue.webm";

    static unsafe (int r, int g, int b, int a) Pixel(SharpTest movie, int x, int y)
    {
        // Pixels are four bytes each, stored row by row, so (5, 7) in a 32-wide frame starts at (7
        // * 32 + 5) * 4 = 916.
        byte* p = movie.tex.obj->pixels + (y * movie.movieWidth + x) * 4;
        return (p[0], p[1], p[2], p[3]);
    }

    [Fact]
    public unsafe void MoviePlaysIntoTheTextureToItsEnd()
    {
        var movie = new SharpTest(Movie);
        Assert.Equal(0, movie.GetError());
        Assert.Equal((32, 16), (movie.movieWidth, movie.movieHeight));
        Assert.Equal((32, 16), (movie.tex.getWidth(), movie.tex.getHeight()));
        Assert.False(movie.IsEndPlaying());

        movie.Update(0.1f);
        (int r, int g, int b, int a) = Pixel(movie, 5, 7);
        // Allow ±8 for lossy coding: 0x33 is 51, so red may lie from 43 to 59.
        Assert.InRange(r, 0x33 - 8, 0x33 + 8);
        Assert.InRange(g, 0x66 - 8, 0x66 + 8);
        Assert.InRange(b, 0xCC - 8, 0xCC + 8);
        Assert.Equal(255, a);
        Assert.Equal(0, movie.GetColorRange());

        int updates = 1;
        while (!movie.IsEndPlaying() && updates < 20)
        {
            movie.Update(0.1f);
            updates++;
        }
        // Five frames at 0.1 s each end after about five updates, counting the first one, and the
        // cap of 20 stops a movie that never ends.
        Assert.InRange(updates, 4, 6);
        Assert.Equal(0, movie.GetError());

        movie.SetAudioVolume(0.5f);
        zalvabexGfx.Texture* tex = movie.tex.obj;
        movie.Dispose();
        Assert.Null(movie.tex);
        Assert.True(movie.snd == null);
        Assert.Equal(0, tex->gfx.refCount);
        movie.Dispose();
    }

    [Fact]
    public unsafe void StopMidwayEndsPlaybackAndTheSound()
    {
        var movie = new SharpTest(Movie);
        movie.Update(0.1f);
        movie.SetAudioVolume(0.25f);
        // The play id is taken before Stop and Dispose so that it can still be looked up after the
        // sound is gone.
        uint id = movie.snd->wave.playId;
        Assert.Equal(0.25f, movie.snd->wave.volume);
        movie.Stop();
        movie.Stop();
        Assert.True(movie.IsEndPlaying());
        Assert.True(movie.snd->wave.stopped);
        movie.Update(0.1f);
        movie.Dispose();
        Assert.True(Sound.wc(Sound.wj(), id) == null);
    }

    [Fact]
    public void MissingOrBrokenFileGivesAnError()
    {
        var missing = new SharpTest("data/no-such-movie.webm");
        Assert.NotEqual(0, missing.GetError());
        missing.Update(0.1f);
        missing.SetAudioVolume(1f);
        Assert.True(missing.IsEndPlaying());
        missing.Dispose();

        string broken = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllBytes(broken, new byte[] { 0x1A, 0x45, 0xDF, 0xA3, 0x81, 0x00, 0x18, 0x53 });
        Assert.NotEqual(0, new SharpTest(broken).GetError());
        System.IO.File.Delete(broken);
    }
}
