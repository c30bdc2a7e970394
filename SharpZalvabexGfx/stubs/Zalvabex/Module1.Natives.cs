// Stand-in for the native Zalvabex engine's functions (the engine is not here and is not rebuilt).
// Each native keeps what it is handed in the native structs of NativeTypes.cs or, for engine-wide
// settings, in the statics below; it draws, plays and simulates nothing. Allocation and freeing
// are real (NativeMemory). The C++ container natives that no wrapper reaches stay plain.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // Engine-wide state of the stand-in.
    internal static bool axu;
    /// <summary>
    /// Only fqr writes this flag, and only to true, so once set it stays set for the rest of the
    /// process.
    /// </summary>
    internal static bool asyncCommandExec;
    /// <summary>
    /// ezl, ezk and ezj store this value and the next two exactly as given; no range check is made,
    /// so zero or negative counts are kept as they are.
    /// </summary>
    internal static bool limitFPS;
    internal static int maximumFPS;
    internal static int maximumPhysicsUpdateCount;
    /// <summary>
    /// ezi sets this from the first word of a ValueSlot. It holds no reference, and no method here
    /// ever reads it.
    /// </summary>
    internal static unsafe zalvabexGfx.GameView* mainGameView;
    /// <summary>
    /// Counts fri calls across all textures. The per-texture count in Texture.reloadCount is a
    /// separate value that frl bumps.
    /// </summary>
    internal static int fileTextureReloads;
    internal static int modelSyncCount;
    /// <summary>
    /// fag only increments this counter; the memory is released separately by fai, so a full
    /// teardown is fag followed by fai.
    /// </summary>
    internal static int geometryInstancesDestroyed;
    /// <summary>
    /// Bumped by eun. The gizmo's memory is released only by eum.
    /// </summary>
    internal static int cameraGizmosDestroyed;
    /// <summary>
    /// flh adds one and fli subtracts one, so a matched create and destroy pair returns it to its
    /// earlier value. This gives tests a count of mutexes still allocated.
    /// </summary>
    internal static int liveMutexes;
    /// <summary>
    /// These engine-wide outline settings are read and written by fpw, fpv, fpy and fpx. They are
    /// independent of each material's drawOutline and outlineWidth.
    /// </summary>
    internal static bool commonDrawOutline;
    internal static float commonOutlineWidth;
    /// <summary>
    /// fsy sets this and fsx clears it, so fsp reports true only between those two calls.
    /// </summary>
    internal static bool vrReady;
    /// <summary>The stand-in headset's yaw; a test sets it as the device would.</summary>
    internal static float hmdRotateY;
    /// <summary>
    /// fqn allocates this lazily on its first call and returns the same block from then on. Nothing
    /// in the class frees it.
    /// </summary>
    private static unsafe zalvabexIO.Controller* controller;

    /// <summary>Copies a NUL-terminated name into a fixed buffer of capacity bytes, cut to fit.</summary>
    internal static unsafe void CopyName(byte* dst, int capacity, sbyte* src)
    {
        // After the loop, i is both the number of bytes copied and the index where the terminator
        // goes.
        int i = 0;
        // The loop stops at capacity - 1 so one byte is left for the NUL. With capacity 64 and a
        // 70-byte name, 63 bytes are copied and dst[63] becomes 0. A null src copies nothing.
        // capacity must be at least 1.
        for (; src != null && i < capacity - 1 && src[i] != 0; i++)
        {
            // The cast keeps each byte's bit pattern, so UTF-8 bytes above 127 pass through
            // unchanged.
            dst[i] = (byte)src[i];
        }
        // The terminator is written on every path, so a null or empty src leaves dst as an empty
        // string.
        dst[i] = 0;
    }

    /// <summary>
    /// Every allocation through this helper is zero-filled, and its reference count starts at 1.
    /// The caller owns the block, which NativeMemory.Free releases.
    /// </summary>
    private static unsafe T* Create<T>() where T : unmanaged
    {
        // Because the memory is zeroed, every field the caller does not set reads as 0, false,
        // null or an empty string; for example, BillboardChar.playName starts empty.
        T* p = (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));
        ((zalvabexGfx.GfxObject*)p)->refCount = 1;
        return p;
    }

    // C runtime and allocator.
    internal static unsafe void* malloc(ulong size) => NativeMemory.Alloc((nuint)size);

    internal static unsafe void free(void* ptr) => NativeMemory.Free(ptr);

    /// <summary>
    /// The argument order follows C, with the destination first.
    /// </summary>
    internal static unsafe void* memmove(void* dst, void* src, ulong count)
    {
        // Buffer.MemoryCopy takes the source first, hence the swap. It copies as if through a
        // temporary buffer, so overlapping ranges come out correctly. The destination size passed
        // is count, so it never limits the copy.
        Buffer.MemoryCopy(src, dst, count, count);
        // Returns dst, as C memmove does, so calls can be chained.
        return dst;
    }

    /// <summary>
    /// The @ is needed because new is a C# keyword. Unlike fge and faj, this memory is not zeroed.
    /// </summary>
    internal static unsafe void* @new(ulong size) => NativeMemory.Alloc((nuint)size);

    /// <summary>
    /// The size argument is ignored; only the pointer is needed to free the block.
    /// </summary>
    internal static unsafe void delete(void* ptr, ulong size) => NativeMemory.Free(ptr);

    internal static unsafe void* dek(ulong size) => NativeMemory.Alloc((nuint)size);

    internal static unsafe void dex(void* ptr) => NativeMemory.Free(ptr);

    internal static unsafe void dmf(void* ptr) => NativeMemory.Free(ptr);

    internal static unsafe void dmm(void* ptr) => NativeMemory.Free(ptr);

    /// <summary>
    /// Only size is used; flags, file, line and alignment have no effect on the allocation.
    /// </summary>
    internal static unsafe void* zalvabexAlloc(ulong size, int flags, sbyte* file, uint line, uint alignment) => NativeMemory.Alloc((nuint)size);

    /// <summary>
    /// flags is ignored.
    /// </summary>
    internal static unsafe void zalvabexFree(void* ptr, int flags) => NativeMemory.Free(ptr);

    /// <summary>
    /// Calls dtor directly on ptr. Nothing is caught, so any exception from dtor reaches the
    /// caller.
    /// </summary>
    internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* ptr) => dtor(ptr);

    /// <summary>
    /// The parameter name is null and only the message is set; dej and ddn differ only in that
    /// text.
    /// </summary>
    internal static void dej() => throw new ArgumentOutOfRangeException(null, "vector too long");

    internal static void ddn() => throw new ArgumentOutOfRangeException(null, "string too long");

    // Containers that no wrapper reaches.
    internal static unsafe void cyu(std.BufferHandle* buffer) { }

    /// <summary>
    /// These container natives and the ones that follow have empty bodies, so calling them changes
    /// no state.
    /// </summary>
    internal static unsafe void cyt(std.TextureVector* vector) { }

    internal static unsafe void cyl(SharpZalvabexBase.ct.__l2.CallbackHandle* handle, sbyte* argument) { }

    internal static unsafe void etd(zalvabexBase.Job* job) { }

    internal static unsafe void dau(std.ContainerProxy* target) { }

    internal static unsafe void dbz(std.ContainerProxy* target, std.ContainerProxy* source) { }

    /// <summary>
    /// dda, dim, diq and doy hand back the dest they were given, having copied nothing. A caller
    /// that advances an output pointer by the result therefore stays where it started.
    /// </summary>
    internal static unsafe sbyte* dda(sbyte* dest, ulong count, std.RawBuffer* buffer) => dest;

    internal static unsafe void ddo(std.ListHead* head, ulong capacity) { }

    internal static unsafe void dgh(std.HookBlock* block) { }

    internal static unsafe void dfq(std.HookList* list, zalvabexGfx.GameViewDrawHook** value) { }

    internal static unsafe ushort* dim(ushort* first, ushort* last, ushort* dest, std.UshortAllocator* allocator) => dest;

    internal static unsafe void die(std.thread* thread, SharpZalvabexGfx.cv.__l2.TaskHandle* task) { }

    internal static unsafe zalvabexGfx.GameViewDrawHook** diq(zalvabexGfx.GameViewDrawHook** first, zalvabexGfx.GameViewDrawHook** last, zalvabexGfx.GameViewDrawHook** dest, std.HookAllocator* allocator) => dest;

    internal static unsafe void dfh(SharpZalvabexGfx.cv.__l2.TaskHandle* target, SharpZalvabexGfx.cv.__l2.TaskHandle* source) { }

    internal static unsafe void dfg(SharpZalvabexGfx.cv.__l2.TaskHandle* task) { }

    internal static void ezn(int result) { }

    internal static unsafe void dnj(std.GeometryItemVector* vector, zalvabexGfx.GeometryItem* item) { }

    internal static unsafe void dnv(std.GeometryItemVector* vector) { }

    internal static unsafe void fas(zalvabexGfx.GeometryItem* target, zalvabexGfx.GeometryItem* source) { }

    internal static unsafe zalvabexGfx.GeometryItem* doy(zalvabexGfx.GeometryItem* first, zalvabexGfx.GeometryItem* last, zalvabexGfx.GeometryItem* dest, std.GeometryItemAllocator* allocator) => dest;

    internal static unsafe void far(zalvabexGfx.GeometryItem* item) { }

    // Gfx objects: references and wrappers.
    internal static unsafe void ese(zalvabexGfx.GfxObject* o) => o->attached++;

    /// <summary>
    /// attached and refCount are plain int counters. These functions never free an object at zero
    /// and never clamp the value, so an unmatched call can push a count below zero.
    /// </summary>
    internal static unsafe void ffp(zalvabexGfx.GfxObject* o) => o->attached--;

    /// <summary>
    /// Create starts refCount at 1. After evf it is 2, and euc brings it back to 1, which fra then
    /// reports.
    /// </summary>
    internal static unsafe void evf(zalvabexGfx.GfxObject* o) => o->refCount++;

    internal static unsafe void euc(zalvabexGfx.GfxObject* o) => o->refCount--;

    /// <summary>
    /// The void* overload assumes the object begins with a GfxObject; every gfx struct here lays
    /// out its counters first.
    /// </summary>
    internal static unsafe void euc(void* o) => euc((zalvabexGfx.GfxObject*)o);

    internal static unsafe int fra(zalvabexGfx.GfxObject* o) => o->refCount;

    /// <summary>
    /// The components are stored as given, with no clamping to any range.
    /// </summary>
    internal static unsafe void esy(zalvabexGfx.Color* c, float r, float g, float b, float a)
    {
        c->r = r;
        c->g = g;
        c->b = b;
        c->a = a;
    }

    // Textures, framebuffers, fonts.
    internal static unsafe uint evp(zalvabexGfx.Texture* t) => t->width;

    /// <summary>
    /// Texture width and height, and the stored dimensions read by frj and frk, are separate
    /// fields. Nothing here keeps the two pairs equal.
    /// </summary>
    internal static unsafe uint evn(zalvabexGfx.Texture* t) => t->height;

    internal static unsafe uint frj(zalvabexGfx.Texture* t) => t->storedWidth;

    internal static unsafe uint frk(zalvabexGfx.Texture* t) => t->storedHeight;

    /// <summary>
    /// frn sets the magnification filter and fro sets the minification filter.
    /// </summary>
    internal static unsafe void frn(zalvabexGfx.Texture* t, zalvabexGfx.Texture.FILTER f) => t->magFilter = f;

    internal static unsafe void fro(zalvabexGfx.Texture* t, zalvabexGfx.Texture.FILTER f) => t->minFilter = f;

    /// <summary>
    /// frp, frq and frr set the U, V and W wrap modes in that order.
    /// </summary>
    internal static unsafe void frp(zalvabexGfx.Texture* t, zalvabexGfx.WRAPTYPE w) => t->wrapU = w;

    internal static unsafe void frq(zalvabexGfx.Texture* t, zalvabexGfx.WRAPTYPE w) => t->wrapV = w;

    internal static unsafe void frr(zalvabexGfx.Texture* t, zalvabexGfx.WRAPTYPE w) => t->wrapW = w;

    internal static unsafe void frm(zalvabexGfx.Texture* t, zalvabexGfx.TEXTURETYPE type) => t->type = type;

    internal static unsafe void frv(zalvabexGfx.Texture* t, zalvabexGfx.TEXTUREUSAGE usage) => t->usage = usage;

    internal static unsafe void frt(zalvabexGfx.Texture* t, bool flg) => t->compress = flg;

    internal static unsafe void fru(zalvabexGfx.Texture* t, zalvabexGfx.PremultipliedType p) => t->premultiplied = p;

    internal static unsafe bool fpg(zalvabexGfx.Texture* t) => t->srgb;

    internal static unsafe void ffd(zalvabexGfx.Texture* t, bool b) => t->srgb = b;

    internal static unsafe void frs(zalvabexGfx.Texture* t, bool flg) => t->genMipmap = flg;

    /// <summary>
    /// frl counts reloads for one texture, while fri counts them for the whole engine.
    /// </summary>
    internal static unsafe void frl(zalvabexGfx.Texture* t) => t->reloadCount++;

    internal static void fri() => fileTextureReloads++;

    /// <summary>
    /// A texture whose memory was zeroed reports kINVALID, which is that enum's value 0.
    /// </summary>
    internal static unsafe zalvabexGfx.TEXTUREFORMAT fpf(zalvabexGfx.Texture* t) => t->format;

    internal static unsafe void evl(zalvabexGfx.Framebuffer* fb)
    {
        // A null framebuffer is accepted and ignored.
        if (fb != null)
        {
            // This only marks the framebuffer as returned. The flag is never reset here, and no
            // memory is freed.
            fb->returnedTemporary = true;
        }
    }

    internal static unsafe void euw(zalvabexGfx.Font* f, float pos, float line)
    {
        f->leadingPos = pos;
        f->leadingLine = line;
    }

    // Game views.
    internal static unsafe void dfu(std.ValueSlot* target, std.ValueSlot* source)
    {
        *target = source != null ? *source : default;
    }

    internal static unsafe uint fpe(zalvabexGfx.GameView* v) => v->displayID;

    /// <summary>
    /// Counts calls to frd; nothing else about the view changes.
    /// </summary>
    internal static unsafe void frd(zalvabexGfx.GameView* v) => v->clearSettingsCount++;

    /// <summary>
    /// frg can only turn the 2D gizmo on; no method here turns it off.
    /// </summary>
    internal static unsafe void frg(zalvabexGfx.GameView* v) => v->use2DGizmo = true;

    internal static unsafe void fpc(zalvabexGfx.GameView* v, bool flg) => v->distanceFadeEnable = flg;

    internal static unsafe void fpd(zalvabexGfx.GameView* v, float start) => v->distanceFadeStart = start;

    internal static unsafe void frf(zalvabexGfx.GameView* v) => v->physics = true;

    /// <summary>
    /// The manipulator is created on the first call only, so repeated calls keep the same pointer.
    /// Nothing here frees it, which is why the managed wrapper does not release it either.
    /// </summary>
    internal static unsafe void fre(zalvabexGfx.GameView* v)
    {
        if (v->manipulator == null)
        {
            v->manipulator = (zalvabexGfx.Manipulator*)NativeMemory.AllocZeroed((nuint)sizeof(zalvabexGfx.Manipulator));
        }
    }

    /// <summary>
    /// Returns null until fre has run for this view.
    /// </summary>
    internal static unsafe zalvabexGfx.Manipulator* ewp(zalvabexGfx.GameView* v) => v->manipulator;

    /// <summary>
    /// Only _Ptr, the object word, is used. _Rep is ignored, and no reference count is taken.
    /// </summary>
    internal static unsafe void ezi(std.ValueSlot* slot) => mainGameView = (zalvabexGfx.GameView*)slot->_Ptr;

    internal static unsafe void fpb(zalvabexGfx.GameView* v, zalvabexGfx.ModelBoundSphereDrawType type) => v->modelBoundSphereDrawType = type;

    /// <summary>
    /// This writes into the view's own Color through esy, so the same no-clamp rule applies.
    /// </summary>
    internal static unsafe void frh(zalvabexGfx.GameView* v, float r, float g, float b, float a) => esy(&v->hiddenStencilColor, r, g, b, a);

    /// <summary>
    /// The texture pointer is stored without calling evf, so the view does not keep the texture
    /// alive.
    /// </summary>
    internal static unsafe void fqd(zalvabexGfx.GameView* v, zalvabexGfx.Texture* tex, float value)
    {
        v->reflectionMap = tex;
        v->reflectionMapValue = value;
    }

    internal static unsafe void fqe(zalvabexGfx.GameView* v, Guid id, float value)
    {
        v->lutMap = id;
        v->lutMapValue = value;
    }

    /// <summary>
    /// Sub-views are appended in order up to the 8 slots of the fixed buffers. A ninth call is
    /// dropped silently, and adding the same sub-view twice takes two slots.
    /// </summary>
    internal static unsafe void fqf(zalvabexGfx.GameView* v, zalvabexGfx.GameView* sub, int trigger)
    {
        if (v->subViewCount < 8)
        {
            // Fixed-size buffers cannot hold pointer types, so each pointer is stored as a long.
            v->subViews[v->subViewCount] = (long)sub;
            v->subViewTriggers[v->subViewCount] = trigger;
            v->subViewCount++;
        }
    }

    internal static unsafe void fqg(zalvabexGfx.GameView* v, zalvabexGfx.GameView* sub, bool flg)
    {
        // The flag is recorded even when sub is not found.
        v->lastRemoveFlag = flg;
        for (int i = 0; i < v->subViewCount; i++)
        {
            // Only the first matching slot is removed, so a sub-view added twice needs two calls
            // to remove.
            if (v->subViews[i] == (long)sub)
            {
                // Decrementing first makes subViewCount the index of the last entry. That entry
                // then fills the hole, so order is not kept; for example, removing A from [A,B,C]
                // leaves [C,B].
                v->subViewCount--;
                v->subViews[i] = v->subViews[v->subViewCount];
                v->subViewTriggers[i] = v->subViewTriggers[v->subViewCount];
                return;
            }
        }
    }

    /// <summary>
    /// Both matrices are copied by value, so later changes to the caller's matrices do not reach
    /// the view.
    /// </summary>
    internal static unsafe void fqh(zalvabexGfx.GameView* v, SharpZalvabexMath.Matrix4* proj, SharpZalvabexMath.Matrix4* view)
    {
        v->cameraProj = *proj;
        v->cameraView = *view;
    }

    internal static void fqr() => asyncCommandExec = true;

    internal static void ezl(bool flg) => limitFPS = flg;

    internal static void ezk(int fps) => maximumFPS = fps;

    internal static void ezj(int count) => maximumPhysicsUpdateCount = count;

    // Materials.
    internal static unsafe float feg(zalvabexGfx.Material* m) => m->uScrollSpeed;

    internal static unsafe float fee(zalvabexGfx.Material* m) => m->vScrollSpeed;

    internal static unsafe void fdp(zalvabexGfx.Material* m, float v) => m->uScrollSpeed = v;

    internal static unsafe void fdn(zalvabexGfx.Material* m, float v) => m->vScrollSpeed = v;

    /// <summary>
    /// uDiv and vDiv are stored exactly as given, including 0.
    /// </summary>
    internal static unsafe uint fec(zalvabexGfx.Material* m) => m->uDiv;

    internal static unsafe uint feb(zalvabexGfx.Material* m) => m->vDiv;

    internal static unsafe void fdl(zalvabexGfx.Material* m, uint v) => m->uDiv = v;

    internal static unsafe void fdk(zalvabexGfx.Material* m, uint v) => m->vDiv = v;

    internal static unsafe float fdz(zalvabexGfx.Material* m) => m->uvStepInterval;

    internal static unsafe void fdi(zalvabexGfx.Material* m, float v) => m->uvStepInterval = v;

    internal static unsafe bool fdy(zalvabexGfx.Material* m) => m->uvStepUseModelUVOrigin;

    internal static unsafe void fdh(zalvabexGfx.Material* m, bool v) => m->uvStepUseModelUVOrigin = v;

    internal static unsafe uint fea(zalvabexGfx.Material* m) => m->uvStepFrameCount;

    internal static unsafe void fdj(zalvabexGfx.Material* m, uint v) => m->uvStepFrameCount = v;

    internal static unsafe void fdq(zalvabexGfx.Material* m, bool flg) => m->uScrollAnim = flg;

    internal static unsafe void fdo(zalvabexGfx.Material* m, bool flg) => m->vScrollAnim = flg;

    internal static unsafe void fdm(zalvabexGfx.Material* m, bool flg) => m->uvStepAnim = flg;

    internal static unsafe bool feh(zalvabexGfx.Material* m) => m->uScrollAnim;

    internal static unsafe bool fef(zalvabexGfx.Material* m) => m->vScrollAnim;

    internal static unsafe bool fed(zalvabexGfx.Material* m) => m->uvStepAnim;

    internal static unsafe void fdg(zalvabexGfx.Material* m, bool flg) => m->emissiveBlink = flg;

    internal static unsafe bool fdx(zalvabexGfx.Material* m) => m->emissiveBlink;

    internal static unsafe void fdf(zalvabexGfx.Material* m, float v) => m->emissiveBlinkSpeed = v;

    internal static unsafe float fdw(zalvabexGfx.Material* m) => m->emissiveBlinkSpeed;

    internal static unsafe void fde(zalvabexGfx.Material* m, bool flg) => m->emissiveLinkBuildingLight = flg;

    internal static unsafe bool fdv(zalvabexGfx.Material* m) => m->emissiveLinkBuildingLight;

    internal static unsafe void fdd(zalvabexGfx.Material* m, bool flg) => m->castShadow = flg;

    internal static unsafe bool fdu(zalvabexGfx.Material* m) => m->castShadow;

    /// <summary>
    /// No method here writes castShadowSettable or passType, so both keep the values the material
    /// was created with.
    /// </summary>
    internal static unsafe bool fqv(zalvabexGfx.Material* m) => m->castShadowSettable;

    internal static unsafe zalvabexGfx.BASEDRAWPASSTYPE fdt(zalvabexGfx.Material* m) => m->passType;

    internal static unsafe int fpj(zalvabexGfx.Material* m) => m->sortIndex;

    internal static unsafe void fqw(zalvabexGfx.Material* m, int v) => m->sortIndex = v;

    /// <summary>
    /// Returns the field's address so the caller can read or write cullType in place. The pointer
    /// is valid only as long as the material.
    /// </summary>
    internal static unsafe int* faw(zalvabexGfx.Material* m) => &m->cullType;

    /// <summary>
    /// These per-material outline fields are kept apart from the engine-wide values held in
    /// commonDrawOutline and commonOutlineWidth.
    /// </summary>
    internal static unsafe void fqx(zalvabexGfx.Material* m, bool flg) => m->drawOutline = flg;

    internal static unsafe bool fpm(zalvabexGfx.Material* m) => m->drawOutline;

    internal static unsafe void fpt(zalvabexGfx.Material* m, float w) => m->outlineWidth = w;

    internal static unsafe float fpk(zalvabexGfx.Material* m) => m->outlineWidth;

    internal static unsafe void fpr(zalvabexGfx.Material* m, bool flg) => m->overrideOutline = flg;

    internal static unsafe bool fpn(zalvabexGfx.Material* m) => m->overrideOutline;

    internal static unsafe void fqy(zalvabexGfx.Material* m, bool flg) => m->distanceFade = flg;

    internal static unsafe bool fpo(zalvabexGfx.Material* m) => m->distanceFade;

    internal static unsafe void fqz(zalvabexGfx.Material* m, bool flg) => m->receiveDecal = flg;

    internal static unsafe bool fpp(zalvabexGfx.Material* m) => m->receiveDecal;

    internal static bool fpw() => commonDrawOutline;

    internal static void fpv(bool flg) => commonDrawOutline = flg;

    internal static float fpy() => commonOutlineWidth;

    internal static void fpx(float w) => commonOutlineWidth = w;

    // Material and geometry instances.
    internal static unsafe void* fge(ulong size) => NativeMemory.AllocZeroed((nuint)size);

    /// <summary>
    /// Fills in memory obtained from fge, setting only the material pointer, and returns the same
    /// pointer. The lifecycle is fge, then fgc, then fgd.
    /// </summary>
    internal static unsafe zalvabexGfx.MaterialInstance* fgc(zalvabexGfx.MaterialInstance* inst, zalvabexGfx.Material* mtl)
    {
        inst->material = mtl;
        return inst;
    }

    /// <summary>
    /// Frees the instance without touching the material's reference count.
    /// </summary>
    internal static unsafe void fgd(void* inst) => NativeMemory.Free(inst);

    internal static unsafe void* faj(ulong size) => NativeMemory.AllocZeroed((nuint)size);

    /// <summary>
    /// Initialises memory from faj with the given mesh, index, flags and material, storing no
    /// references. The instance is torn down with fag, which only counts, and then fai, which
    /// frees.
    /// </summary>
    internal static unsafe zalvabexGfx.GeometryInstance* fah(zalvabexGfx.GeometryInstance* inst, zalvabexGfx.geomInfo* mesh, int index, long flags, zalvabexGfx.MaterialInstance* material)
    {
        inst->mesh = mesh;
        inst->index = index;
        inst->flags = flags;
        inst->material = material;
        return inst;
    }

    internal static unsafe void fag(zalvabexGfx.GeometryInstance* inst) => geometryInstancesDestroyed++;

    internal static unsafe void fai(void* inst) => NativeMemory.Free(inst);

    /// <summary>
    /// Marks the bounds as stale; nothing in this class clears the flag.
    /// </summary>
    internal static unsafe void fpa(zalvabexGfx.GeometryInstance* inst) => inst->boundaryInvalid = true;

    // Models, primitives, particles.
    internal static unsafe bool fqt(zalvabexGfx.ModelData* m) => m->materialCountValid;

    /// <summary>
    /// Counts validation calls without examining any data.
    /// </summary>
    internal static unsafe void fqs(zalvabexGfx.ModelData* m) => m->validateVertexDescCount++;

    internal static unsafe void fqu(zalvabexGfx.ModelData* m) => m->materialGuidCleared = true;

    internal static unsafe void fqb(zalvabexGfx.ModelData* m, float v) => m->skinnedBoundSphereRadiusScale = v;

    internal static unsafe float fqc(zalvabexGfx.ModelData* m) => m->skinnedBoundSphereRadiusScale;

    /// <summary>
    /// vrm and vrmTextureNum have no setters here, so they report the model's initial values.
    /// </summary>
    internal static unsafe bool fqa(zalvabexGfx.ModelData* m) => m->vrm;

    internal static unsafe int fkf(zalvabexGfx.ModelData* m) => m->vrmTextureNum;

    internal static void evc() => modelSyncCount++;

    /// <summary>
    /// motionName holds 64 bytes, so at most 63 bytes of the name are kept.
    /// </summary>
    internal static unsafe void fkp(zalvabexGfx.ModelInstance* inst, sbyte* name, float blendTime, bool flg)
    {
        CopyName(inst->motionName, 64, name);
        inst->motionBlendTime = blendTime;
        inst->motionFlag = flg;
    }

    /// <summary>
    /// Create writes refCount through primitive.gfx, the struct's first field, so the new billboard
    /// starts with a count of 1.
    /// </summary>
    internal static unsafe zalvabexGfx.BillboardChar* fma(uint resolution, bool flg1, bool flg2, Guid guid)
    {
        zalvabexGfx.BillboardChar* b = Create<zalvabexGfx.BillboardChar>();
        b->resolution = resolution;
        b->flg1 = flg1;
        b->flg2 = flg2;
        b->guid = guid;
        return b;
    }

    internal static unsafe void fmb(zalvabexGfx.BillboardChar* b, sbyte* name, bool flg)
    {
        CopyName(b->playName, 64, name);
        b->playFlag = flg;
    }

    /// <summary>
    /// The path is cut to 255 bytes plus its terminator.
    /// </summary>
    internal static unsafe zalvabexGfx.ParticleInstance* fna(sbyte* path, uint displayID, bool useEfkTransform)
    {
        zalvabexGfx.ParticleInstance* p = Create<zalvabexGfx.ParticleInstance>();
        CopyName(p->path, 256, path);
        p->displayID = displayID;
        p->useEfkTransform = useEfkTransform;
        return p;
    }

    internal static unsafe void eun(zalvabexGfx.CameraGizmo* gizmo) => cameraGizmosDestroyed++;

    internal static unsafe void eum(void* gizmo) => NativeMemory.Free(gizmo);

    // Base services, physics, input, VR.
    internal static unsafe zalvabexBase.Mutex* flh()
    {
        // The counter is bumped before allocation. The returned Mutex is zeroed memory and
        // provides no locking.
        liveMutexes++;
        return (zalvabexBase.Mutex*)NativeMemory.AllocZeroed((nuint)sizeof(zalvabexBase.Mutex));
    }

    internal static unsafe void fli(zalvabexBase.Mutex* mutex)
    {
        liveMutexes--;
        NativeMemory.Free(mutex);
    }

    /// <summary>
    /// Writes into a block the caller supplies. The GCHandle stays owned by the caller, and
    /// GCHandle.FromIntPtr on the managed field recovers it. vtable is left zero.
    /// </summary>
    internal static unsafe SharpZalvabexPhysics.NativePhysicsNotifyTarget* efh(SharpZalvabexPhysics.NativePhysicsNotifyTarget* target, GCHandle handle)
    {
        target->vtable = IntPtr.Zero;
        target->managed = GCHandle.ToIntPtr(handle);
        return target;
    }

    internal static unsafe void efq(void* block) => NativeMemory.Free(block);

    internal static unsafe zalvabexIO.Controller* fqn()
    {
        if (controller == null)
        {
            controller = (zalvabexIO.Controller*)NativeMemory.AllocZeroed((nuint)sizeof(zalvabexIO.Controller));
        }
        return controller;
    }

    /// <summary>
    /// fsy always succeeds and reports true.
    /// </summary>
    internal static bool fsy()
    {
        vrReady = true;
        return true;
    }

    internal static bool fsp() => vrReady;

    /// <summary>
    /// Returns whatever was last assigned to hmdRotateY, unchanged.
    /// </summary>
    internal static float fsq() => hmdRotateY;

    internal static void fsx() => vrReady = false;
}
