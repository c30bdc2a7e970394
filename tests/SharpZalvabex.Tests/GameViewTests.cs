/*
 * Checks that a GameView reached through a value slot passes its settings, maps, sub-views and
 * camera to the native view's fields, and that the static settings land in Module1's fields. Slot
 * builds each slot by hand, so the tests can point a view at a prepared native view or at null.
 * Over a null pointer the same calls are expected not to fail, and the camera is still kept on the
 * managed side.
 */
using System;
using SharpZalvabexGfx;
using SharpZalvabexMath;
using Xunit;

public class GameViewTests
{
    /// <summary>
    /// Allocates 16 zeroed bytes and sets only _Ptr; these slots are not freed.
    /// </summary>
    static unsafe std.ValueSlot* Slot(zalvabexGfx.GameView* view)
    {
        var slot = (std.ValueSlot*)System.Runtime.InteropServices.NativeMemory.AllocZeroed(16);
        slot->_Ptr = (long)view;
        return slot;
    }

    [Fact]
    public unsafe void ViewSettingsReachTheNativeView()
    {
        zalvabexGfx.GameView* n = Native.New<zalvabexGfx.GameView>();
        n->displayID = 7;
        zalvabexGfx.GameView* subNative = Native.New<zalvabexGfx.GameView>();
        var view = new GameView(Slot(n));
        var sub = new GameView(Slot(subNative));

        Assert.True(view.getNativePtr() == n);
        Assert.Equal(7u, view.getDisplayID());
        Assert.Null(view.getManipulator());
        view.clearSettings();
        view.use2DGizmo();
        view.setDistanceFadeEnable(true);
        view.setDistanceFadeStart(12f);
        view.addPhysics();
        view.addManipulator();
        view.setModelBoundSphereDrawType((ModelBoundSphereDrawType)2);
        view.setHiddenStencilColor(0.1f, 0.2f, 0.3f, 0.4f);
        Assert.Equal((1, true, true, 12f, true), (n->clearSettingsCount, n->use2DGizmo, n->distanceFadeEnable, n->distanceFadeStart, n->physics));
        Assert.True(view.getManipulator().obj == n->manipulator && n->manipulator != null);
        Assert.Equal((zalvabexGfx.ModelBoundSphereDrawType)2, n->modelBoundSphereDrawType);
        Assert.Equal(0.3f, n->hiddenStencilColor.b);

        zalvabexGfx.Texture* map = Native.New<zalvabexGfx.Texture>();
        view.setReflectionMap(new Texture(map));
        Guid lut = Guid.NewGuid();
        view.setLutMap(lut);
        Assert.True(n->reflectionMap == map);
        Assert.Equal((lut, 0f, 0f), (n->lutMap, n->lutMapValue, n->reflectionMapValue));

        view.addSubGameView(sub);
        // A sub-view is stored as its native pointer value with the Always trigger; removing it
        // brings the count back to 0 and sets lastRemoveFlag.
        Assert.Equal((1, (long)subNative, (int)SubGameViewDrawTrigger.Always), (n->subViewCount, n->subViews[0], n->subViewTriggers[0]));
        view.removeSubGameView(sub);
        Assert.Equal((0, true), (n->subViewCount, n->lastRemoveFlag));

        // Before setCamera is called, the projection reads back as the identity.
        Assert.Equal(Matrix4.identity(), view.getCameraProj());
        Matrix4 proj = Matrix4.scale(2, 2, 1), look = Matrix4.translate(1, 2, 3);
        view.setCamera(proj, look);
        Assert.Equal((proj, look), (view.getCameraProj(), view.getCameraView()));
        Assert.Equal((proj, look), (n->cameraProj, n->cameraView));

        GameView.setMainGameView(view);
        GameView.useAsyncCommandExec();
        GameView.enableLimitFPS(true);
        GameView.setMaximumFPS(30);
        GameView.setMaximumPhysicsUpdateCount(4);
        Assert.True(Module1.mainGameView == n);
        Assert.Equal((true, true, 30, 4), (Module1.asyncCommandExec, Module1.limitFPS, Module1.maximumFPS, Module1.maximumPhysicsUpdateCount));

        // After two Dispose calls the view's pointer is null and the native refCount reads 1, so
        // the second call must not touch the native view again.
        view.Dispose();
        view.Dispose();
        Assert.True(view.getNativePtr() == null);
        Assert.Equal(1, n->gfx.refCount);
    }

    [Fact]
    public unsafe void ViewOverAnEmptySlotSkipsTheEngine()
    {
        // None of the calls below may throw over an empty slot, and getCameraProj still returns
        // the matrix passed to setCamera.
        var view = new GameView(Slot(null));
        Assert.True(view.getNativePtr() == null);
        Assert.Equal(0u, view.getDisplayID());
        view.clearSettings();
        view.addManipulator();
        Assert.Null(view.getManipulator());
        view.setReflectionMap(null);
        // The view is added as its own sub-view only to show that the call is accepted when there
        // is no native view.
        view.addSubGameView(view);
        view.setCamera(Matrix4.translate(1, 0, 0), Matrix4.identity());
        Assert.Equal(Matrix4.translate(1, 0, 0), view.getCameraProj());
        view.Dispose();
    }
}
