/*
 * Drives the locale, mutex, performance-meter, physics-target, controller and VR wrappers,
 * checking each against engine-side state, partly through values kept on Module1.
 */
using System.Runtime.InteropServices;
using SharpZalvabexBase;
using SharpZalvabexBase.PerformanceMeter;
using SharpZalvabexIO;
using SharpZalvabexPhysics;
using SharpZalvabexVr;
using Xunit;

public class ServiceTests
{
    [Fact]
    public unsafe void BaseServicesPhysicsAndInputReachTheEngine()
    {
        Locale.setJapanese(true);
        Assert.Equal(zalvabexBase.Locale.LANGUAGEID.LANGUAGE_JAPANESE, zalvabexBase.Locale.language);
        Locale.setJapanese(false);
        Assert.Equal(zalvabexBase.Locale.LANGUAGEID.LANGUAGE_WINDOWS, zalvabexBase.Locale.language);

        int mutexes = Module1.liveMutexes;
        var mutex = new Mutex();
        Assert.True(mutex.obj != null);
        Assert.Equal(mutexes + 1, Module1.liveMutexes);
        mutex.Dispose();
        // Disposing twice must leave the live count at its starting value, not one below.
        mutex.Dispose();
        Assert.Equal(mutexes, Module1.liveMutexes);

        var period = new PerformanceMeter.AutoPeriod("load");
        // The empty using block only disposes the period, and the native record must then hold an
        // end tick no earlier than its start.
        using (period)
        {
        }
        var native = (zalvabexBase.PerformanceMeter.Period*)period.NativePtr;
        Assert.Equal("load", new string((sbyte*)native->name));
        Assert.Equal((uint)System.Drawing.Color.Red.ToArgb(), native->color);
        Assert.True(native->endTicks >= native->startTicks && native->startTicks > 0);

        var target = new PhysicsNotifyTarget();
        // The native target keeps a GCHandle pointing back at the wrapper, and Dispose must clear
        // the pointer and free the handle.
        Assert.Same(target, GCHandle.FromIntPtr(target.nativetgt->managed).Target);
        target.Dispose();
        Assert.True(target.nativetgt == null && !target.handle.IsAllocated);

        Assert.True(new Controller().obj != null && new Controller().obj == Module1.fqn());
    }

    [Fact]
    public void VrHeadsetReportsOnlyWhileReady()
    {
        // The rotation is set ahead, yet it must read 0 until Init succeeds and again after Exit.
        Module1.hmdRotateY = 0.75f;
        Assert.False(Func.IsReady());
        Assert.Equal(0f, Func.GetHmdRotateY());
        Func.Exit();
        Assert.True(Func.Init());
        Assert.True(Func.IsReady());
        Assert.Equal(0.75f, Func.GetHmdRotateY());
        Func.Exit();
        Assert.False(Func.IsReady());
        Assert.Equal(0f, Func.GetHmdRotateY());
    }
}
