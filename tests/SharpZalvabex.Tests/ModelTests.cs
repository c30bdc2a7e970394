/*
 * Checks that ModelData, ModelInstance, billboards, particles, primitives and local lights pass
 * their calls to the native objects and let go of them on Dispose. Model data marked own is
 * detached and synced by ReleaseForToolWithSync; data not so marked keeps its pointer. Each
 * Dispose is called twice to show that the second call changes nothing.
 */
using System;
using SharpZalvabexGfx;
using Xunit;

public class ModelTests
{
    [Fact]
    public unsafe void ModelsPrimitivesAndParticlesReachTheEngine()
    {
        zalvabexGfx.ModelData* nm = Native.New<zalvabexGfx.ModelData>();
        nm->materialCountValid = false;
        nm->vrm = true;
        nm->vrmTextureNum = 5;
        // Because own is set, ReleaseForToolWithSync clears obj, sets attached to -1 and raises
        // the shared sync counter by one.
        var data = new ModelData(nm) { own = true };
        Assert.False(data.evalMaterialCount());
        data.validateVertexDesc();
        data.clearMaterialGUID();
        data.setSkinnedBoundSphereRadiusScale(1.25f);
        Assert.Equal((1, true, 1.25f), (nm->validateVertexDescCount, nm->materialGuidCleared, data.getSkinnedBoundSphereRadiusScale()));
        Assert.True(data.isVrm());
        Assert.Equal(5, data.vrmGetTextureNum());
        Assert.Equal((IntPtr)nm, data.GetModelData().Model);
        int syncs = Module1.modelSyncCount;
        data.ReleaseForToolWithSync();
        Assert.True(data.obj == null);
        Assert.Equal((-1, syncs + 1), (nm->gfx.attached, Module1.modelSyncCount));

        zalvabexGfx.ModelInstance* ni = Native.New<zalvabexGfx.ModelInstance>();
        var model = new ModelInstance { NativeInstance = ni };
        // The motion name is read back from native memory as a null-terminated byte string;
        // motionFlag stays false.
        model.playMotion("walk", 0.3f);
        Assert.Equal(("walk", 0.3f, false), (new string((sbyte*)ni->motionName), ni->motionBlendTime, ni->motionFlag));
        model.Dispose();
        model.Dispose();
        Assert.Equal(0, ni->gfx.refCount);

        Guid guid = Guid.NewGuid();
        // The constructor is expected to set flg1 false and flg2 true, along with the resolution
        // and guid.
        var billboard = new BillboardChar(128u, guid);
        var nb = (zalvabexGfx.BillboardChar*)billboard.obj;
        Assert.Equal((128u, false, true, guid), (nb->resolution, nb->flg1, nb->flg2, nb->guid));
        billboard.play("smile");
        Assert.Equal("smile", new string((sbyte*)nb->playName));
        billboard.Dispose();
        billboard.Dispose();
        Assert.True(billboard.obj == null);
        Assert.Equal(0, nb->primitive.gfx.refCount);

        var particle = new ParticleInstance("fx/spark.efk", 2u);
        Assert.False(particle.useEfkTransform);
        Assert.Equal(("fx/spark.efk", 2u, false), (new string((sbyte*)particle.obj->path), particle.obj->displayID, particle.obj->useEfkTransform));
        Assert.True(new ParticleInstance("fx/spark.efk", 2u, true).obj->useEfkTransform);
        particle.Dispose();
        Assert.True(particle.obj == null);

        // Each primitive type gets its own native object through obj; after two Dispose calls obj
        // is null and refCount is 0.
        foreach (Primitive p in new Primitive[] { new Cube(), new DecalVolume(), new Grid(), new LineCube(), new SharpZalvabexGfx.Plane() })
        {
            zalvabexGfx.Primitive* np = Native.New<zalvabexGfx.Primitive>();
            p.obj = np;
            ((IDisposable)p).Dispose();
            ((IDisposable)p).Dispose();
            Assert.True(p.obj == null);
            Assert.Equal(0, np->gfx.refCount);
        }
        zalvabexGfx.LocalLight* nl = Native.New<zalvabexGfx.LocalLight>();
        var light = new LocalLight { obj = nl };
        light.Dispose();
        light.Dispose();
        Assert.Equal(0, nl->gfx.refCount);
    }

    [Fact]
    public unsafe void NonVrmAndNotOwnedModels()
    {
        zalvabexGfx.ModelData* nm = Native.New<zalvabexGfx.ModelData>();
        nm->vrmTextureNum = 5;
        // Without own, ReleaseForToolWithSync and Dispose keep obj and leave attached at 0.
        var data = new ModelData(nm);
        Assert.False(data.isVrm());
        // The native side holds 5 textures, but a model that is not VRM reports 0.
        Assert.Equal(0, data.vrmGetTextureNum());
        data.ReleaseForToolWithSync();
        data.Dispose();
        Assert.True(data.obj == nm);
        Assert.Equal(0, nm->gfx.attached);

        // Over a null pointer the material count is expected to be valid and the skinned bound
        // scale to be 1.
        var empty = new ModelData(null);
        Assert.False(empty.isVrm());
        Assert.True(empty.evalMaterialCount());
        Assert.Equal(1f, empty.getSkinnedBoundSphereRadiusScale());
    }
}
