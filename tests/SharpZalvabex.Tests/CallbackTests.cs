/*
 * Checks that engine entry points, each given a GCHandle to a managed object as a raw pointer,
 * reach that object's overrides. It covers the Task lifecycle callbacks in order, a Job run once,
 * a draw hook that receives its buffer and hook point, and a Render that draws an added drawable
 * and returns the matrices set on it. The recording subclasses store what they receive so the
 * asserts can compare it. A second test expects an exception thrown by a job to be written to the
 * error stream instead of escaping InvokeFromPointer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using SharpZalvabexBase;
using SharpZalvabexGfx;
using SharpZalvabexMath;
using Xunit;

public class CallbackTests
{
    /// <summary>
    /// Records one string per callback with the float in its default ToString form, so 0.5f gives
    /// "fixed 0.5" and 2f gives "update 2".
    /// </summary>
    class RecordingTask : Task
    {
        public List<string> Calls = new List<string>();
        public override void initialize() => Calls.Add("initialize");
        public override void finalize() => Calls.Add("finalize");
        public override void startFixedUpdate(float delta) => Calls.Add("fixed " + delta);
        public override void afterAnimate(float elapsed) => Calls.Add("animate " + elapsed);
        public override void afterSimulate(float elapsed) => Calls.Add("simulate " + elapsed);
        public override void update(float elapsed) => Calls.Add("update " + elapsed);
    }

    class RecordingJob : Job
    {
        /// <summary>
        /// When set, Execute throws it after counting the run, so Runs still shows that the job
        /// started.
        /// </summary>
        public Exception Throw;
        public int Runs;
        public override void Execute()
        {
            Runs++;
            if (Throw != null) throw Throw;
        }
    }

    class RecordingHook : GameViewDrawHook
    {
        public InternalCommandBuffer Buffer;
        public GameViewDrawHookPoint Point;
        public override void gameviewHookDraw(InternalCommandBuffer icb, GameViewDrawHookPoint point) => (Buffer, Point) = (icb, point);
    }

    class RecordingDrawable : Drawable
    {
        public Render Drawn;
        public override void draw(Render scn) => Drawn = scn;
    }

    /// <summary>
    /// Returns the IntPtr form of a normal GCHandle as the raw pointer the entry points take; the
    /// caller must free the handle, or the object stays rooted.
    /// </summary>
    static unsafe void* Handle(object target, out GCHandle handle)
    {
        handle = GCHandle.Alloc(target);
        return (void*)GCHandle.ToIntPtr(handle);
    }

    [Fact]
    public unsafe void EngineCallbacksReachManagedOverrides()
    {
        var task = new RecordingTask();
        void* t = Handle(task, out GCHandle th);
        Task.onInitialize(t);
        Task.onStartFixedUpdate(t, 0.5f);
        Task.onAfterAnimate(t, 0.25f);
        Task.onAfterSimulate(t, 0.125f);
        Task.onUpdate(t, 2f);
        Task.onFinalize(t);
        th.Free();
        Assert.Equal(new[] { "initialize", "fixed 0.5", "animate 0.25", "simulate 0.125", "update 2", "finalize" }, task.Calls);

        var job = new RecordingJob();
        Job.InvokeFromPointer(Handle(job, out GCHandle jh));
        jh.Free();
        Assert.Equal(1, job.Runs);

        var hook = new RecordingHook();
        // The test never reads through this pointer; it only compares it with what the hook
        // recorded.
        var buffer = (zalvabexGfx.GameViewDrawCommandBuffer*)0x1000;
        GameViewDrawHook.call(Handle(hook, out GCHandle hh), buffer, (zalvabexGfx.GameViewDrawHookPoint)3);
        hh.Free();
        Assert.True(hook.Buffer._obj == buffer);
        Assert.Equal((GameViewDrawHookPoint)3, hook.Point);
        Assert.Null(hook.Buffer.close());

        var render = new Render();
        var drawable = new RecordingDrawable();
        // addDrawable is expected to call draw at once, so the drawable already holds the Render.
        render.addDrawable(drawable);
        Assert.Same(render, drawable.Drawn);
        Matrix4 proj = Matrix4.scale(1, 2, 3), view = Matrix4.translate(4, 5, 6), p = default, v = default;
        render.setViewMatrix(proj, view);
        render.getViewMatrix(ref p, ref v);
        Assert.Equal((proj, view), (p, v));
    }

    [Fact]
    public unsafe void ThrowingJobIsReportedNotRethrown()
    {
        var job = new RecordingJob { Throw = new InvalidOperationException("job broke") };
        // The error stream is put back in finally, so later output goes to the real stream even
        // when the call or an assert fails.
        TextWriter saved = Console.Error;
        var error = new StringWriter();
        Console.SetError(error);
        try
        {
            Job.InvokeFromPointer(Handle(job, out GCHandle jh));
            jh.Free();
        }
        finally
        {
            Console.SetError(saved);
        }
        // Both asserts are reached only if InvokeFromPointer returned normally, so together they
        // show the exception was caught and its message printed.
        Assert.Equal(1, job.Runs);
        Assert.Contains("job broke", error.ToString());
    }
}
