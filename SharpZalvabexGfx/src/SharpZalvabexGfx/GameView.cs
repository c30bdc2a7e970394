/*
 * Wraps a native game view, reached through a NativeHandle slot, and forwards rendering settings
 * to it through Module1 calls. Each instance method tests the handle first, so on an empty or
 * disposed view the native call is skipped, but any managed state is still updated. A private
 * settings record keeps flag-and-value pairs. setCamera, setReflectionMap and setLutMap write into
 * it, and getCameraProj and getCameraView read it back, falling back to identity. Dispose frees
 * the slot, and when owning is set it first calls euc on the native view.
 */
using SharpZalvabexBase;
using SharpZalvabexMath;
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx
{
    public partial class GameView : IDisposable
    {
        public static GameViewDrawSuspendChecker s_checker;

        /// <summary>
        /// Starts false. ignoreSuspendChecker sets it to true, and nothing in this class sets it
        /// back.
        /// </summary>
        public bool m_ignoreSuspendChecker;

        /// <summary>
        /// Starts false. When true, destroy calls euc on the native view before freeing the slot,
        /// so whoever sets it decides whether disposal also releases the view.
        /// </summary>
        public bool owning;

        /// <summary>
        /// The slot's first word is the native view pointer. After destroy frees the slot and nulls
        /// m_ptr, every op_Implicit test in this class fails and the native calls are skipped.
        /// </summary>
        private SharpZalvabexBase.NativeHandle obj;

        /// <summary>
        /// Written by some setters before the handle test, so it keeps their values even when the
        /// view is empty.
        /// </summary>
        private readonly GameView.settings context;

        private bool _saved;

        /// <summary>
        /// A second record of the same shape, built alongside context; settings.copy can fill one
        /// record from another field by field.
        /// </summary>
        private readonly GameView.settings contextSaved;

        public unsafe GameView(std.ValueSlot* ptr)
        {
            m_ignoreSuspendChecker = false;
            owning = false;
            context = new GameView.settings();
            _saved = false;
            contextSaved = new GameView.settings();
            obj = new SharpZalvabexBase.NativeHandle();
            // dfu receives the new zeroed slot and the caller's ptr. The handle tests true
            // afterwards only if the slot's first word is non-zero. owning stays false, so a plain
            // Dispose frees just the slot.
            Module1.dfu(obj.m_ptr, ptr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gives the same pointer as op_MemberSelection, but returns null instead of reading the
        /// slot when the handle is empty or disposed.
        /// </summary>
        public unsafe zalvabexGfx.GameView* getNativePtr()
        {
            zalvabexGfx.GameView* a;
            if (obj.op_Implicit())
            {
                a = *(zalvabexGfx.GameView**)obj.m_ptr;
            }
            else
            {
                a = null;
            }
            GC.KeepAlive(this);
            return a;
        }

        /// <summary>
        /// Returns 0 for an empty handle, so a result of 0 does not tell an empty view apart from
        /// one whose fpe result is 0.
        /// </summary>
        public unsafe uint getDisplayID()
        {
            uint a;
            if (obj.op_Implicit())
            {
                a = Module1.fpe(obj.op_MemberSelection());
            }
            else
            {
                a = 0u;
            }
            GC.KeepAlive(this);
            return a;
        }

        /// <summary>
        /// Only the native side is reset through frd. context keeps its flags, so getCameraProj
        /// still returns the last matrix given to setCamera.
        /// </summary>
        public unsafe void clearSettings()
        {
            if (obj.op_Implicit())
            {
                Module1.frd(obj.op_MemberSelection());
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same as calling the two-argument overload with v = 0.
        /// </summary>
        public void setReflectionMap(Texture tex)
        {
            setReflectionMap(tex, 0f);
        }

        /// <summary>
        /// Records the map in context, then hands it to the native view.
        /// </summary>
        public unsafe void setReflectionMap(Texture tex, float v)
        {
            context._setReflectionMap = true;
            context._reflectionMap = tex;
            if (obj.op_Implicit())
            {
                // A null tex reaches fqd as a null pointer instead of being skipped. context then
                // holds null while _setReflectionMap stays true.
                Module1.fqd(obj.op_MemberSelection(), tex != null ? tex.obj : null, v);
            }
            GC.KeepAlive(this);
        }

        public void setLutMap(Guid id)
        {
            setLutMap(id, 0f);
        }

        /// <summary>
        /// Like setReflectionMap, but the map is named by a Guid passed by value to fqe. context
        /// keeps the last id even when the handle is empty.
        /// </summary>
        public unsafe void setLutMap(Guid id, float v)
        {
            context._setLutMap = true;
            context._lutMap = id;
            if (obj.op_Implicit())
            {
                Module1.fqe(obj.op_MemberSelection(), id, v);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Records both matrices in context, where getCameraProj and getCameraView read them, and
        /// hands them to the native view.
        /// </summary>
        public unsafe void setCamera(Matrix4 proj, Matrix4 view)
        {
            context._setCamera = true;
            context._cameraProj = proj;
            context._cameraView = view;
            if (obj.op_Implicit())
            {
                // proj and view are by-value parameters, so fqh gets the addresses of this call's
                // own copies; they are valid only until the method returns.
                Module1.fqh(obj.op_MemberSelection(), &proj, &view);
            }
            GC.KeepAlive(this);
        }

        public unsafe void use2DGizmo()
        {
            if (obj.op_Implicit())
            {
                Module1.frg(obj.op_MemberSelection());
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This setter and the ones around it are forwarded only. Unlike the camera and map
        /// setters, their values are not recorded in context.
        /// </summary>
        public unsafe void setDistanceFadeEnable([MarshalAs(UnmanagedType.U1)] bool flg)
        {
            if (obj.op_Implicit())
            {
                Module1.fpc(obj.op_MemberSelection(), flg);
            }
            GC.KeepAlive(this);
        }

        public unsafe void setDistanceFadeStart(float v)
        {
            if (obj.op_Implicit())
            {
                Module1.fpd(obj.op_MemberSelection(), v);
            }
            GC.KeepAlive(this);
        }

        public unsafe void addPhysics()
        {
            if (obj.op_Implicit())
            {
                Module1.frf(obj.op_MemberSelection());
            }
            GC.KeepAlive(this);
        }

        public unsafe void addManipulator()
        {
            if (obj.op_Implicit())
            {
                Module1.fre(obj.op_MemberSelection());
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Calls ewp twice: once to test for null and once to wrap the result. A new Manipulator
        /// wrapper is made on each call. Returns null for an empty handle or a null native result.
        /// </summary>
        public unsafe Manipulator getManipulator()
        {
            Manipulator a;
            if (obj.op_Implicit() && Module1.ewp(obj.op_MemberSelection()) != null)
            {
                a = new Manipulator(Module1.ewp(obj.op_MemberSelection()));
            }
            else
            {
                a = null;
            }
            GC.KeepAlive(this);
            return a;
        }

        /// <summary>
        /// gv must not be null. ezi receives the slot itself, not the view pointer stored in it,
        /// and is called even when the handle is empty.
        /// </summary>
        public static unsafe void setMainGameView(GameView gv)
        {
            Module1.ezi(gv.obj.m_ptr);
        }

        /// <summary>
        /// The managed enum is cast to the native enum by value, so the two enums' numeric values
        /// must line up.
        /// </summary>
        public unsafe void setModelBoundSphereDrawType(ModelBoundSphereDrawType flg)
        {
            if (obj.op_Implicit())
            {
                Module1.fpb(obj.op_MemberSelection(), (zalvabexGfx.ModelBoundSphereDrawType)flg);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Defaults the trigger to Always, so the sub view is added with no condition.
        /// </summary>
        public void addSubGameView(GameView sub)
        {
            addSubGameView(sub, SubGameViewDrawTrigger.Always);
        }

        /// <summary>
        /// Skipped when either view is empty.
        /// </summary>
        public unsafe void addSubGameView(GameView sub, SubGameViewDrawTrigger trigger)
        {
            if (obj.op_Implicit() && sub != null && sub.obj.op_Implicit())
            {
                // The trigger reaches fqf as its int value, which again relies on both sides
                // numbering the triggers alike.
                Module1.fqf(obj.op_MemberSelection(), sub.obj.op_MemberSelection(), (int)trigger);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Defaults flg to true.
        /// </summary>
        public void removeSubGameView(GameView sub)
        {
            removeSubGameView(sub, true);
        }

        public unsafe void removeSubGameView(GameView sub, [MarshalAs(UnmanagedType.U1)] bool flg)
        {
            if (obj.op_Implicit() && sub != null && sub.obj.op_Implicit())
            {
                Module1.fqg(obj.op_MemberSelection(), sub.obj.op_MemberSelection(), flg);
            }
            GC.KeepAlive(this);
        }

        public void ignoreSuspendChecker()
        {
            m_ignoreSuspendChecker = true;
        }

        /// <summary>
        /// The four components go to frh unchanged; no range check is made here.
        /// </summary>
        public unsafe void setHiddenStencilColor(float r, float g, float b, float a)
        {
            if (obj.op_Implicit())
            {
                Module1.frh(obj.op_MemberSelection(), r, g, b, a);
            }
            GC.KeepAlive(this);
        }

        public static void useAsyncCommandExec()
        {
            Module1.fqr();
        }

        public static void setPerformanceMeterDrawMode(int mode)
        {
        }

        /// <summary>
        /// Writes the static Module1.axu directly. The setting is shared by every view, not held
        /// per instance.
        /// </summary>
        public static void enableDraw([MarshalAs(UnmanagedType.U1)] bool flg)
        {
            Module1.axu = flg;
        }

        /// <summary>
        /// This call and the two after it pass their argument straight to Module1 with no view and
        /// no range check.
        /// </summary>
        public static void enableLimitFPS([MarshalAs(UnmanagedType.U1)] bool flg)
        {
            Module1.ezl(flg);
        }

        public static void setMaximumFPS(int fps)
        {
            Module1.ezk(fps);
        }

        public static void setMaximumPhysicsUpdateCount(int count)
        {
            Module1.ezj(count);
        }

        /// <summary>
        /// Returns identity until setCamera has run once. After that it returns the last recorded
        /// matrix, even if the handle was empty when setCamera ran.
        /// </summary>
        public Matrix4 getCameraProj()
        {
            if (context._setCamera)
            {
                return context._cameraProj;
            }
            return Matrix4.identity();
        }

        /// <summary>
        /// Follows the same rule as getCameraProj, using the view matrix from the same setCamera
        /// call.
        /// </summary>
        public Matrix4 getCameraView()
        {
            if (context._setCamera)
            {
                return context._cameraView;
            }
            return Matrix4.identity();
        }

        /// <summary>
        /// The native view is released through destroy only on an explicit Dispose.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                destroy();
            }
        }

        /// <summary>
        /// Releases the native view's reference when owning, then frees the slot; the handle is
        /// left empty, so a second call does nothing.
        /// </summary>
        private unsafe void destroy()
        {
            if (obj.m_ptr != null)
            {
                if (owning && obj.op_Implicit())
                {
                    // Tested through op_Implicit, so a slot left zeroed by dfu is freed without
                    // calling euc.
                    Module1.euc((zalvabexGfx.GfxObject*)obj.op_MemberSelection());
                }
                Module1.FreeMemory(obj.m_ptr);
                obj.m_ptr = null;
            }
            GC.KeepAlive(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Pairs each stored value with a _set flag that says whether a setter has assigned it, so
        /// readers can tell an assigned value from a field default.
        /// </summary>
        private class settings
        {
            /// <summary>
            /// Copies by plain assignment. It leaves out the viewport rectangle and _setViewport;
            /// the cascade set flags; the SSAO algorithm, blur type, linear threshold level and
            /// fade distance; the billboard light modulation; and all sharpen fields. The target
            /// keeps its own values for those.
            /// </summary>
            public void copy(GameView.settings o)
            {
                _setSpriteBatch = o._setSpriteBatch;
                _spriteBatch = o._spriteBatch;
                _setCamera = o._setCamera;
                _cameraProj = o._cameraProj;
                _cameraView = o._cameraView;
                _setDLPosture = o._setDLPosture;
                _directionalLightPosture = o._directionalLightPosture;
                _setDLColor = o._setDLColor;
                _directionalLightColor = o._directionalLightColor;
                _setDLShadowColor = o._setDLShadowColor;
                _directionalLightShadowColor = o._directionalLightShadowColor;
                _setDLShadowVM = o._setDLShadowVM;
                _directionalLightShadowVolumeMargin = o._directionalLightShadowVolumeMargin;
                _setDLShadowBias = o._setDLShadowBias;
                _directionalLightShadowBias = o._directionalLightShadowBias;
                _setDLShadowDistane = o._setDLShadowDistane;
                _directionalLightShadowDistance = o._directionalLightShadowDistance;
                _cascadeStep1 = o._cascadeStep1;
                _cascadeStep2 = o._cascadeStep2;
                _cascadeStep3 = o._cascadeStep3;
                _cascadeCount = o._cascadeCount;
                _enableCascadeVisualize = o._enableCascadeVisualize;
                _setAmbientLight = o._setAmbientLight;
                _ambientLight = o._ambientLight;
                _setViewportSize = o._setViewportSize;
                _viewportSizeWidth = o._viewportSizeWidth;
                _viewportSizeHeight = o._viewportSizeHeight;
                _setDisplayID = o._setDisplayID;
                _displayID = o._displayID;
                _setBackGroundColor = o._setBackGroundColor;
                _backGroundColor = o._backGroundColor;
                _setBloom = o._setBloom;
                _bloom = o._bloom;
                _setBloomParam = o._setBloomParam;
                _bloomParamApply = o._bloomParamApply;
                _bloomParamHilightThreshold = o._bloomParamHilightThreshold;
                _setAutoExposure = o._setAutoExposure;
                _autoExposure = o._autoExposure;
                _setAutoExposureParam = o._setAutoExposureParam;
                _autoExposureParamTargetBrightness = o._autoExposureParamTargetBrightness;
                _autoExposureParamMinScale = o._autoExposureParamMinScale;
                _autoExposureParamMaxScale = o._autoExposureParamMaxScale;
                _setChromaticAbberation = o._setChromaticAbberation;
                _chromaticAbberation = o._chromaticAbberation;
                _setChromaticAbberationParam = o._setChromaticAbberationParam;
                _chromaticAbberationParmSize = o._chromaticAbberationParmSize;
                _setDof = o._setDof;
                _dof = o._dof;
                _setDofParam = o._setDofParam;
                _dofParamSmoothStart = o._dofParamSmoothStart;
                _dofParamSmoothRange = o._dofParamSmoothRange;
                _dofParamRadius = o._dofParamRadius;
                _setFxaa = o._setFxaa;
                _fxaa = o._fxaa;
                _setReflectionMap = o._setReflectionMap;
                _reflectionMap = o._reflectionMap;
                _setSkyBoxMaterial = o._setSkyBoxMaterial;
                _skyBoxMaterial = o._skyBoxMaterial;
                _setLutMap = o._setLutMap;
                _lutMap = o._lutMap;
                _setFogColor = o._setFogColor;
                _fogColor = o._fogColor;
                _setFogParam = o._setFogParam;
                _fogParamStart = o._fogParamStart;
                _fogParamDepthDensity = o._fogParamDepthDensity;
                _fogParamHeightFallOff = o._fogParamHeightFallOff;
                _setSSAOParam = o._setSSAOParam;
                _ssaoParamRadius = o._ssaoParamRadius;
                _ssaoParamMinLimit = o._ssaoParamMinLimit;
                _ssaoParamMaxLimit = o._ssaoParamMaxLimit;
                _ssaoParamShadowScle = o._ssaoParamShadowScle;
                _ssaoParamSampleCount = o._ssaoParamSampleCount;
                _ssaoParamContrast = o._ssaoParamContrast;
                _ssaoParamColor = o._ssaoParamColor;
                _setSSSSS = o._setSSSSS;
                _SSSSS = o._SSSSS;
                _setSSSSSParam = o._setSSSSSParam;
                _SSSSSParamRadius = o._SSSSSParamRadius;
                _SSSSSParamSampleCount = o._SSSSSParamSampleCount;
                _SSSSSParamApply = o._SSSSSParamApply;
                _setShadowMapScale = o._setShadowMapScale;
                _shadowMapScale = o._shadowMapScale;
                _setEnableVignette = o._setEnableVignette;
                _enableVignette = o._enableVignette;
                _setVignette = o._setVignette;
                _vignatte = o._vignatte;
                _setIBLIntensity = o._setIBLIntensity;
                _IBLIntensity = o._IBLIntensity;
                _setReflectionIntensity = o._setReflectionIntensity;
                _reflectionIntensity = o._reflectionIntensity;
                _setUsetDeferredLighting = o._setUsetDeferredLighting;
                _usetDeferredLighting = o._usetDeferredLighting;
            }

            public settings()
            {
                _setSpriteBatch = false;
                _setCamera = false;
                _setDLPosture = false;
                _setDLColor = false;
                _setDLShadowColor = false;
                _setDLShadowVM = false;
                _setDLShadowBias = false;
                _setDLShadowDistane = false;
                _setCascadeStep = false;
                _setCascadeCount = false;
                // The only field given a non-default starting value; every false assignment here
                // matches the C# field default.
                _cascadeCount = 4;
                _setEnableCascadeViusalize = false;
                _enableCascadeVisualize = false;
                _setAmbientLight = false;
                _setViewport = false;
                _setViewportSize = false;
                _setDisplayID = false;
                _setBackGroundColor = false;
                _setBloom = false;
                _setBloomParam = false;
                _setAutoExposure = false;
                _setAutoExposureParam = false;
                _setChromaticAbberation = false;
                _setChromaticAbberationParam = false;
                _setDof = false;
                _setDofParam = false;
                _setFxaa = false;
                _setReflectionMap = false;
                _setSkyBoxMaterial = false;
                _setLutMap = false;
                _setFogColor = false;
                _setFogParam = false;
                _setSSAOParam = false;
                _setSSSSS = false;
                _setSSSSSParam = false;
                _setShadowMapScale = false;
                _setEnableVignette = false;
                _setVignette = false;
                _setIBLIntensity = false;
                _setBillboardLightModulation = false;
                _setReflectionIntensity = false;
                _setUsetDeferredLighting = false;
                _setSharpen = false;
                _sharpen = false;
                _setSharpenParam = false;
            }

            public bool _setSpriteBatch;

            public SpriteBatch _spriteBatch;

            /// <summary>
            /// Gates getCameraProj and getCameraView. Until it is true they return identity, not
            /// the default-valued matrices below.
            /// </summary>
            public bool _setCamera;

            public Matrix4 _cameraProj;

            public Matrix4 _cameraView;

            public bool _setDLPosture;

            public Matrix4 _directionalLightPosture;

            public bool _setDLColor;

            public Color _directionalLightColor;

            public bool _setDLShadowColor;

            public Color _directionalLightShadowColor;

            public bool _setDLShadowVM;

            public float _directionalLightShadowVolumeMargin;

            public bool _setDLShadowBias;

            public float _directionalLightShadowBias;

            public bool _setDLShadowDistane;

            public float _directionalLightShadowDistance;

            public bool _setCascadeStep;

            public float _cascadeStep1;

            public float _cascadeStep2;

            public float _cascadeStep3;

            public bool _setCascadeCount;

            public int _cascadeCount;

            public bool _setEnableCascadeViusalize;

            public bool _enableCascadeVisualize;

            public bool _setAmbientLight;

            public Color _ambientLight;

            public bool _setViewport;

            public int _viewportX;

            public int _viewportY;

            public int _viewportWidth;

            public int _viewportHeight;

            public bool _setViewportSize;

            public int _viewportSizeWidth;

            public int _viewportSizeHeight;

            public bool _setDisplayID;

            public uint _displayID;

            public bool _setBackGroundColor;

            public Color _backGroundColor;

            public bool _setBloom;

            public bool _bloom;

            public bool _setBloomParam;

            public float _bloomParamApply;

            public float _bloomParamHilightThreshold;

            public bool _setAutoExposure;

            public bool _autoExposure;

            public bool _setAutoExposureParam;

            public float _autoExposureParamTargetBrightness;

            public float _autoExposureParamMinScale;

            public float _autoExposureParamMaxScale;

            public bool _setChromaticAbberation;

            public bool _chromaticAbberation;

            public bool _setChromaticAbberationParam;

            public float _chromaticAbberationParmSize;

            public bool _setDof;

            public bool _dof;

            public bool _setDofParam;

            public float _dofParamSmoothStart;

            public float _dofParamSmoothRange;

            public float _dofParamRadius;

            public bool _setFxaa;

            public bool _fxaa;

            public bool _setReflectionMap;

            public Texture _reflectionMap;

            public bool _setSkyBoxMaterial;

            public Guid _skyBoxMaterial;

            public bool _setLutMap;

            public Guid _lutMap;

            public bool _setFogColor;

            public Color _fogColor;

            public bool _setFogParam;

            public float _fogParamStart;

            public float _fogParamDepthDensity;

            public float _fogParamHeightFallOff;

            public bool _setSSAOParam;

            public float _ssaoParamRadius;

            public float _ssaoParamMinLimit;

            public float _ssaoParamMaxLimit;

            public float _ssaoParamShadowScle;

            public int _ssaoParamSampleCount;

            public float _ssaoParamContrast;

            public Color _ssaoParamColor;

            public SSAOALGORITHM _ssaoAlgorithm;

            public SSAOBLURTYPE _ssaoBlurType;

            public int _ssaoLinearThresholdLevel;

            public float _ssaoFadeDistance;

            public bool _setSSSSS;

            public bool _SSSSS;

            public bool _setSSSSSParam;

            public float _SSSSSParamRadius;

            public int _SSSSSParamSampleCount;

            public float _SSSSSParamApply;

            public bool _setShadowMapScale;

            public float _shadowMapScale;

            public bool _setEnableVignette;

            public bool _enableVignette;

            public bool _setVignette;

            public float _vignatte;

            public bool _setIBLIntensity;

            public float _IBLIntensity;

            public bool _setBillboardLightModulation;

            public float _billboardLightModulation;

            public bool _setReflectionIntensity;

            public float _reflectionIntensity;

            public bool _setUsetDeferredLighting;

            public bool _usetDeferredLighting;

            public bool _setSharpen;

            public bool _sharpen;

            public bool _setSharpenParam;

            public float _sharpenParamStrength;

            public float _sharpenParamDistance;
        }
    }
}
