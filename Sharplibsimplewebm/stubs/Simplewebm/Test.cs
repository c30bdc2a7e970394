// Replacement for the native WebM layer (the native "Test" decoder and its Module1 functions), which
// is not here. It does the real work: WebmDecoder reads the WebM (EBML) file with the NEbml package
// and decodes its VP8/VP9 frames with Debian's libvpx, converting each frame to RGBA into the
// engine stand-in's texture.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using NEbml.Core;

/// <summary>
/// The native decoder's state; decoder is the GCHandle of the WebmDecoder doing the work.
/// </summary>
public unsafe struct Test
{
    public IntPtr decoder;
    public int error;
    public double decodedSeconds;
    public int colorRange;
    public int width;
    public int height;
}

internal sealed unsafe class WebmDecoder
{
    internal const int ErrorNone = 0;
    internal const int ErrorOpen = 1;
    internal const int ErrorFormat = 2;
    internal const int ErrorDecode = 3;

    private const ulong EbmlHeaderId = 0x1A45DFA3;
    private const ulong SegmentId = 0x18538067;
    private const ulong InfoId = 0x1549A966;
    private const ulong TimecodeScaleId = 0x2AD7B1;
    private const ulong TracksId = 0x1654AE6B;
    private const ulong TrackEntryId = 0xAE;
    private const ulong TrackNumberId = 0xD7;
    private const ulong TrackTypeId = 0x83;
    private const ulong CodecId = 0x86;
    private const ulong VideoId = 0xE0;
    private const ulong PixelWidthId = 0xB0;
    private const ulong PixelHeightId = 0xBA;
    private const ulong ClusterId = 0x1F43B675;
    private const ulong TimecodeId = 0xE7;
    private const ulong SimpleBlockId = 0xA3;
    private const ulong BlockGroupId = 0xA0;
    private const ulong BlockId = 0xA1;

    private readonly List<(ulong track, long time, byte[] data)> blocks = new List<(ulong, long, byte[])>();
    private readonly List<(double seconds, byte[] data)> frames = new List<(double, byte[])>();
    private int next;
    private void* codec;
    private ulong timecodeScale = 1000000;
    private long clusterTime;
    private ulong entryNumber;
    private ulong entryType;
    private string entryCodec;
    private ulong entryWidth;
    private ulong entryHeight;
    private ulong videoTrack;
    private string videoCodec;
    internal int Width;
    internal int Height;

    /// <summary>
    /// Reads the file's video track and starts its decoder; returns an error code, 0 for none.
    /// </summary>
    internal int Open(string path)
    {
        byte[] file;
        try
        {
            file = File.ReadAllBytes(path);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
            return ErrorOpen;
        }
        try
        {
            var reader = new EbmlReader(new MemoryStream(file));
            if (!reader.ReadNext() || reader.ElementId.EncodedValue != EbmlHeaderId)
            {
                return ErrorFormat;
            }
            Walk(reader);
        }
        catch (Exception e) when (e is EbmlDataFormatException || e is IOException || e is InvalidOperationException || e is ArgumentException)
        {
            return ErrorFormat;
        }
        if (videoTrack == 0 || (videoCodec != "V_VP8" && videoCodec != "V_VP9"))
        {
            return ErrorFormat;
        }
        foreach (var block in blocks)
        {
            if (block.track == videoTrack)
            {
                frames.Add((block.time * (double)timecodeScale / 1e9, block.data));
            }
        }
        codec = NativeMemory.AllocZeroed(Vpx.ContextSize);
        IntPtr iface = videoCodec == "V_VP9" ? Vpx.vpx_codec_vp9_dx() : Vpx.vpx_codec_vp8_dx();
        if (Vpx.vpx_codec_dec_init_ver(codec, iface, null, 0, Vpx.DecoderAbiVersion) != 0)
        {
            NativeMemory.Free(codec);
            codec = null;
            return ErrorDecode;
        }
        return ErrorNone;
    }

    private void Walk(EbmlReader reader)
    {
        while (reader.ReadNext())
        {
            ulong id = reader.ElementId.EncodedValue;
            switch (id)
            {
                case SegmentId:
                case InfoId:
                case TracksId:
                case TrackEntryId:
                case VideoId:
                case ClusterId:
                case BlockGroupId:
                    if (id == TrackEntryId)
                    {
                        entryNumber = entryType = entryWidth = entryHeight = 0;
                        entryCodec = null;
                    }
                    reader.EnterContainer();
                    Walk(reader);
                    reader.LeaveContainer();
                    if (id == TrackEntryId && entryType == 1 && videoTrack == 0)
                    {
                        videoTrack = entryNumber;
                        videoCodec = entryCodec;
                        Width = (int)entryWidth;
                        Height = (int)entryHeight;
                    }
                    break;
                case TimecodeScaleId:
                    timecodeScale = reader.ReadUInt();
                    break;
                case TrackNumberId:
                    entryNumber = reader.ReadUInt();
                    break;
                case TrackTypeId:
                    entryType = reader.ReadUInt();
                    break;
                case CodecId:
                    entryCodec = reader.ReadAscii();
                    break;
                case PixelWidthId:
                    entryWidth = reader.ReadUInt();
                    break;
                case PixelHeightId:
                    entryHeight = reader.ReadUInt();
                    break;
                case TimecodeId:
                    clusterTime = (long)reader.ReadUInt();
                    break;
                case SimpleBlockId:
                case BlockId:
                    ReadBlock(reader);
                    break;
            }
        }
    }

    /// <summary>
    /// A block is the track number (an EBML varint), a 16-bit time relative to its cluster, a flags
    /// byte, then the frame. Laced blocks carry audio, not video frames, and are passed over.
    /// </summary>
    private void ReadBlock(EbmlReader reader)
    {
        var data = new byte[reader.ElementSize];
        reader.ReadBinary(data, 0, data.Length);
        int length = 1;
        while (length <= 8 && (data[0] & (0x80 >> (length - 1))) == 0)
        {
            length++;
        }
        ulong track = (ulong)(data[0] & (0xFF >> length));
        for (int i = 1; i < length; i++)
        {
            track = (track << 8) | data[i];
        }
        short time = (short)((data[length] << 8) | data[length + 1]);
        if ((data[length + 2] & 0x06) != 0)
        {
            return;
        }
        blocks.Add((track, clusterTime + time, data[(length + 3)..]));
    }

    /// <summary>
    /// Decodes frames until one gives a picture, which goes to tex as RGBA; false at the end of the
    /// movie, after Stop, or on a decoding error (then t->error is set).
    /// </summary>
    internal bool DecodeNext(Test* t, zalvabexGfx.Texture* tex)
    {
        while (codec != null && next < frames.Count)
        {
            (double seconds, byte[] data) = frames[next++];
            fixed (byte* p = data)
            {
                if (Vpx.vpx_codec_decode(codec, p, (uint)data.Length, null, 0) != 0)
                {
                    t->error = ErrorDecode;
                    return false;
                }
            }
            t->decodedSeconds = seconds;
            void* iter = null;
            Vpx.Image* img = Vpx.vpx_codec_get_frame(codec, &iter);
            if (img != null)
            {
                t->colorRange = img->range;
                if (tex != null)
                {
                    ToRgba(img, tex);
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// BT.601 YUV to RGBA, studio or full range as the frame says; 8-bit planar frames only.
    /// </summary>
    private static void ToRgba(Vpx.Image* img, zalvabexGfx.Texture* tex)
    {
        if (tex->pixels == null || (img->fmt & 0x800) != 0)
        {
            return;
        }
        uint w = Math.Min(img->d_w, tex->width);
        uint h = Math.Min(img->d_h, tex->height);
        bool full = img->range == 1;
        for (uint y = 0; y < h; y++)
        {
            byte* row = tex->pixels + y * tex->width * 4;
            for (uint x = 0; x < w; x++)
            {
                uint cy = y >> (int)img->y_chroma_shift;
                uint cx = x >> (int)img->x_chroma_shift;
                double Y = img->planeY[y * img->strideY + x];
                double U = img->planeU[cy * img->strideU + cx] - 128.0;
                double V = img->planeV[cy * img->strideV + cx] - 128.0;
                double r, g, b;
                if (full)
                {
                    r = Y + 1.402 * V;
                    g = Y - 0.344 * U - 0.714 * V;
                    b = Y + 1.772 * U;
                }
                else
                {
                    Y = 1.164 * (Y - 16.0);
                    r = Y + 1.596 * V;
                    g = Y - 0.391 * U - 0.813 * V;
                    b = Y + 2.018 * U;
                }
                row[x * 4] = (byte)Math.Clamp(r + 0.5, 0.0, 255.0);
                row[x * 4 + 1] = (byte)Math.Clamp(g + 0.5, 0.0, 255.0);
                row[x * 4 + 2] = (byte)Math.Clamp(b + 0.5, 0.0, 255.0);
                row[x * 4 + 3] = 255;
            }
        }
    }

    /// <summary>
    /// Ends decoding and frees the codec; a second call does nothing.
    /// </summary>
    internal void Close()
    {
        if (codec != null)
        {
            Vpx.vpx_codec_destroy(codec);
            NativeMemory.Free(codec);
            codec = null;
        }
    }
}

internal partial class Module1
{
    private static unsafe WebmDecoder Decoder(Test* t)
    {
        return t->decoder != IntPtr.Zero ? (WebmDecoder)GCHandle.FromIntPtr(t->decoder).Target : null;
    }

    /// <summary>
    /// Opens the movie at path; the Test comes back even when it fails, holding the error.
    /// </summary>
    internal static unsafe Test* vw(sbyte* path)
    {
        Test* t = (Test*)NativeMemory.AllocZeroed((nuint)sizeof(Test));
        var decoder = new WebmDecoder();
        t->error = decoder.Open(new string(path));
        if (t->error == WebmDecoder.ErrorNone)
        {
            t->decoder = GCHandle.ToIntPtr(GCHandle.Alloc(decoder));
            t->width = decoder.Width;
            t->height = decoder.Height;
        }
        return t;
    }

    internal static unsafe void vy(Test* t, int* width, int* height)
    {
        *width = t->width;
        *height = t->height;
    }

    /// <summary>
    /// Decodes the next frame into tex; false at the end of the movie.
    /// </summary>
    internal static unsafe bool vx(Test* t, zalvabexGfx.Texture* tex)
    {
        WebmDecoder decoder = Decoder(t);
        return decoder != null && decoder.DecodeNext(t, tex);
    }

    internal static unsafe int wh(Test* t) => t->error;

    internal static unsafe double wg(Test* t) => t->decodedSeconds;

    internal static unsafe int vz(Test* t) => t->colorRange;

    /// <summary>
    /// Stops decoding: the decoder is closed and let go, and what it decoded stays readable.
    /// </summary>
    internal static unsafe void wd(Test* t)
    {
        WebmDecoder decoder = Decoder(t);
        if (decoder != null)
        {
            decoder.Close();
            GCHandle.FromIntPtr(t->decoder).Free();
            t->decoder = IntPtr.Zero;
        }
    }
}
