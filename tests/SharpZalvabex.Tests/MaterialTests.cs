/*
 * Checks that Material setters write through to the native material and that the getters read the
 * values back, including the shared outline settings, and that MaterialInstance and
 * GeometryInstance link their native objects. A Material without a native object is expected to
 * return defaults: 1 for the divisions, step interval, frame count and blink speed, and 0 or false
 * otherwise. Module1.geometryInstancesDestroyed is static and shared, so the tests compare it
 * before and after Dispose, not against a fixed number.
 */
using SharpZalvabexGfx;
using Xunit;

public class MaterialTests
{
    [Fact]
    public unsafe void MaterialSettingsAndInstancesReachTheEngine()
    {
        zalvabexGfx.Material* n = Native.New<zalvabexGfx.Material>();
        // cullType is set directly on the native side so that getCullType can be checked without a
        // setter.
        n->cullType = 2;
        var mtl = new Material { obj = n };
        mtl.setUScrollSpeed(0.5f);
        mtl.setVScrollSpeed(0.25f);
        mtl.setUDiv(4);
        mtl.setVDiv(3);
        mtl.setUVStepInterval(0.2f);
        mtl.setUVStepUseModelUVOrigin(true);
        mtl.setUVStepFrameCount(6);
        mtl.enableUScrollAnim(true);
        mtl.enableVScrollAnim(true);
        mtl.enableUVStepAnim(true);
        mtl.enableEmissiveBlink(true);
        mtl.setEmissiveBlinkSpeed(3f);
        mtl.enableEmissiveLinkBuildingLight(true);
        mtl.setCastShadow(true);
        mtl.setSortIndex(9);
        mtl.setDrawOutlineEnable(true);
        mtl.setOutlineWidth(1.5f);
        mtl.setOverrideOutlineSetting(true);
        mtl.setDistanceFadeEnable(true);
        mtl.setReceiveDecal(true);
        Assert.Equal((0.5f, 0.25f, 4u, 3u, 0.2f, 6u, 3f, 9, 1.5f), (mtl.getUScrollSpeed(), mtl.getVScrollSpeed(), mtl.getUDiv(), mtl.getVDiv(), mtl.getUVStepInterval(), mtl.getUVStepFrameCount(), mtl.getEmissiveBlinkSpeed(), mtl.getSortIndex(), mtl.getOutlineWidth()));
        Assert.True(mtl.getUVStepUseModelUVOrigin() && mtl.isEnableUScrollAnim() && mtl.isEnableVScrollAnim() && mtl.isEnableUVStepAnim());
        Assert.True(mtl.isEnableEmissiveBlink() && mtl.isEmissiveLinkBuildingLight() && mtl.getCastShadow() && mtl.getDrawOutlineEnable());
        Assert.True(mtl.getOverrideOutlineSetting() && mtl.getDistanceFadeEnable() && mtl.getReceiveDecal());
        Assert.Equal((CULLTYPE)2, mtl.getCullType());
        Material.setCommonDrawOutlineEnable(true);
        Material.setCommonOutlineWidth(2f);
        Assert.True(Material.getCommonDrawOutlineEnable());
        Assert.Equal(2f, Material.getCommonOutlineWidth());

        var inst = new MaterialInstance(mtl);
        Assert.True(inst.obj->material == n);
        zalvabexGfx.geomInfo mesh;
        // mesh is an uninitialised local; only its address is compared, so the struct's contents
        // are never read here.
        var geom = new GeometryInstance(new GeomCluster { mesh = &mesh }, inst);
        Assert.True(geom.obj->mesh == &mesh && geom.obj->material == inst.obj);
        geom.boundaryInvalidate();
        Assert.True(geom.obj->boundaryInvalid);
        int destroyed = Module1.geometryInstancesDestroyed;
        geom.Dispose();
        geom.Dispose();
        // Two Dispose calls add only one destruction, so the second Dispose destroys nothing.
        Assert.Equal(destroyed + 1, Module1.geometryInstancesDestroyed);
        Assert.True(geom.obj == null);
        inst.Dispose();
        Assert.True(inst.obj == null);
    }

    [Fact]
    public unsafe void MaterialRulesAndEmptyArguments()
    {
        var empty = new Material();
        // The defaults are listed in the same order as the tuple in the test above.
        Assert.Equal((0f, 0f, 1u, 1u, 1f, 1u, 1f, 0, 0f), (empty.getUScrollSpeed(), empty.getVScrollSpeed(), empty.getUDiv(), empty.getVDiv(), empty.getUVStepInterval(), empty.getUVStepFrameCount(), empty.getEmissiveBlinkSpeed(), empty.getSortIndex(), empty.getOutlineWidth()));
        Assert.False(empty.isEnableUScrollAnim() || empty.getCastShadow() || empty.getDrawOutlineEnable() || empty.isEnableSetSortIndex());

        zalvabexGfx.Material* n = Native.New<zalvabexGfx.Material>();
        var mtl = new Material { obj = n };
        // A sort index is expected to be settable for the translucent-begin and unlit-decal
        // passes, but not for pass value 5.
        n->passType = zalvabexGfx.BASEDRAWPASSTYPE.BDPT_OBJ_TRANSLUCENT_BEGIN;
        Assert.True(mtl.isEnableSetSortIndex());
        n->passType = zalvabexGfx.BASEDRAWPASSTYPE.BDPT_OBJ_DECALUNLIT;
        Assert.True(mtl.isEnableSetSortIndex());
        n->passType = (zalvabexGfx.BASEDRAWPASSTYPE)5;
        Assert.False(mtl.isEnableSetSortIndex());

        // A null cluster gives no native geometry, so boundaryInvalidate must not fail and Dispose
        // must leave the destruction count unchanged.
        var geom = new GeometryInstance(null, new MaterialInstance(mtl));
        Assert.True(geom.obj == null);
        geom.boundaryInvalidate();
        int destroyed = Module1.geometryInstancesDestroyed;
        geom.Dispose();
        Assert.Equal(destroyed, Module1.geometryInstancesDestroyed);
    }
}
