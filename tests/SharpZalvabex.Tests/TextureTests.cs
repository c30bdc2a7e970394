/*
 * Builds zeroed native graphics objects holding one reference through Native.New, wraps them, and
 * checks that wrapper setters write the native fields and that referencing and attaching move the
 * native counters as expected. A wrapper with no object must answer defaults and ignore calls.
 */
using SharpZalvabexGfx;
using Xunit;

public class TextureTests
{
    [Fact]
    public unsafe void TextureSettingsReachTheNativeTexture()
    {
        zalvabexGfx.Texture* n = Native.New<zalvabexGfx.Texture>();
        n->width = 64;
        n->height = 32;
        n->storedWidth = 64;
        n->storedHeight = 32;
        n->format = (zalvabexGfx.TEXTUREFORMAT)3;
        n->wrapW = zalvabexGfx.WRAPTYPE.kREPEAT;

        var tex = new Texture(n);
        Assert.Equal((64, 32, 64, 32), (tex.getWidth(), tex.getHeight(), tex.getStoredWidth(), tex.getStoredHeight()));
        tex.setMagFilter(TEXTUREFILTER.kBILINEAR);
        tex.setMinFilter((TEXTUREFILTER)0);
        // setWrap sets only the U and V wraps, so W keeps its kREPEAT until setWWrap.
        tex.setWrap(WRAPTYPE.kCLAMP);
        tex.setType(2);
        tex.setUsage((TEXTUREUSAGE)1);
        tex.setCompress(true);
        tex.setPremultiplied((PREMULTIPLIEDTYPE)1);
        tex.setSrgb(true);
        tex.setGenMipmap(true);
        Assert.Equal(zalvabexGfx.Texture.FILTER.kBILINEAR, n->magFilter);
        Assert.Equal(zalvabexGfx.Texture.FILTER.kNEREST, n->minFilter);
        Assert.Equal((zalvabexGfx.WRAPTYPE.kCLAMP, zalvabexGfx.WRAPTYPE.kCLAMP, zalvabexGfx.WRAPTYPE.kREPEAT), (n->wrapU, n->wrapV, n->wrapW));
        tex.setWWrap(WRAPTYPE.kCLAMP);
        Assert.Equal(zalvabexGfx.WRAPTYPE.kCLAMP, n->wrapW);
        Assert.Equal(((zalvabexGfx.TEXTURETYPE)2, (zalvabexGfx.TEXTUREUSAGE)1, true, (zalvabexGfx.PremultipliedType)1, true), (n->type, n->usage, n->compress, n->premultiplied, n->genMipmap));
        Assert.True(tex.isSrgb());
        Assert.Equal((TEXTUREFFORMAT)3, tex.getTextureFormat());

        // References: wrappers attach, the count moves and is read from the native object.
        Texture copy = tex.makeNewReference();
        Assert.True(copy.isEqual(tex));
        Assert.False(copy.isEqual(new Texture()));
        // Both tex and copy are attached to the same native texture.
        Assert.Equal(2, n->gfx.attached);
        tex.addRef();
        // Native.New started the count at 1, so 2 after one addRef shows that attaching added no
        // reference.
        Assert.Equal(2, tex.getRef());
        tex.removeRef();
        copy.Release();
        Assert.Equal((1, 1), (n->gfx.attached, n->gfx.refCount));

        // A creator also removes its reference, once.
        var creator = new Texture { obj = n };
        creator.Release();
        creator.Release();
        Assert.Equal((0, 0), (n->gfx.refCount, n->gfx.attached));
    }

    [Fact]
    public void EmptyTextureAnswersDefaults()
    {
        var empty = new Texture();
        Assert.Equal((0, 0, 0, 0), (empty.getWidth(), empty.getHeight(), empty.getStoredWidth(), empty.getStoredHeight()));
        // -1000 is what getRef answers when there is no native object.
        Assert.Equal(-1000, empty.getRef());
        Assert.Equal(TEXTUREFFORMAT.kINVALID, empty.getTextureFormat());
        Assert.False(empty.isSrgb());
        empty.setWrap(WRAPTYPE.kCLAMP);
        empty.Dispose();
    }

    [Fact]
    public unsafe void FramebufferSpriteBatchAndFontHandTheirObjectsBack()
    {
        zalvabexGfx.Framebuffer* nfb = Native.New<zalvabexGfx.Framebuffer>();
        var fb = new Framebuffer(nfb);
        // Unlike Texture, the Framebuffer constructor takes a reference, lifting the count from 1
        // to 2.
        Assert.Equal(2, nfb->gfx.refCount);
        Framebuffer.releaseTemporaryFramebuffer(fb);
        fb.Dispose();
        // Handing the framebuffer back sets the native flag, and Dispose then drops the count back
        // to 1.
        Assert.True(nfb->returnedTemporary);
        Assert.Equal(1, nfb->gfx.refCount);
        Framebuffer.releaseTemporaryFramebuffer(null);

        zalvabexGfx.SpriteBatch* nsb = Native.New<zalvabexGfx.SpriteBatch>();
        var sb = new SpriteBatch { obj = nsb };
        sb.Release();
        sb.Release();
        Assert.Equal(0, nsb->gfx.refCount);

        zalvabexGfx.Font* nf = Native.New<zalvabexGfx.Font>();
        new Font { obj = nf }.setLeadingOffset(1.5f, 2.5f);
        Assert.Equal((1.5f, 2.5f), (nf->leadingPos, nf->leadingLine));
        // A font with no native object must ignore the call.
        new Font().setLeadingOffset(1f, 1f);
    }
}
