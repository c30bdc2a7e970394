// Part of the replacement for the native WebM layer: the few libvpx calls it decodes VP8/VP9 with,
// from Debian's libvpx7 (libvpx.so.7).
using System;
using System.Runtime.InteropServices;

internal static unsafe class Vpx
{
    private const string Lib = "libvpx.so.7";

    /// <summary>VPX_DECODER_ABI_VERSION of libvpx 1.12: 3 + VPX_CODEC_ABI_VERSION (4 + 5).</summary>
    internal const int DecoderAbiVersion = 12;

    /// <summary>Large enough for vpx_codec_ctx_t (56 bytes on 64-bit).</summary>
    internal const int ContextSize = 64;

    /// <summary>The leading fields of vpx_image_t.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Image
    {
        public int fmt;
        public int cs;
        public int range;
        public uint w;
        public uint h;
        public uint bit_depth;
        public uint d_w;
        public uint d_h;
        public uint r_w;
        public uint r_h;
        public uint x_chroma_shift;
        public uint y_chroma_shift;
        public byte* planeY;
        public byte* planeU;
        public byte* planeV;
        public byte* planeA;
        public int strideY;
        public int strideU;
        public int strideV;
        public int strideA;
    }

    [DllImport(Lib)]
    internal static extern IntPtr vpx_codec_vp8_dx();

    [DllImport(Lib)]
    internal static extern IntPtr vpx_codec_vp9_dx();

    [DllImport(Lib)]
    internal static extern int vpx_codec_dec_init_ver(void* ctx, IntPtr iface, void* cfg, long flags, int ver);

    [DllImport(Lib)]
    internal static extern int vpx_codec_decode(void* ctx, byte* data, uint size, void* userPriv, long deadline);

    [DllImport(Lib)]
    internal static extern Image* vpx_codec_get_frame(void* ctx, void** iter);

    [DllImport(Lib)]
    internal static extern int vpx_codec_destroy(void* ctx);
}
