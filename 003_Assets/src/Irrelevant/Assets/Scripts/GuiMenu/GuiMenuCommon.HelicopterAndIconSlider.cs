/*
 * Drives the hangar menu's 3D helicopter preview and its icon scroll strip. Helicopter spawns a
 * model at a per-type position and tilt, finds its rotor transforms, attaches a looping engine
 * sound and applies a skin; InitializeHelicopter must run before Update or ChangeTexture, which
 * use the helicopter, type and rotor fields it sets. RotateHelicopterTouch turns mouse or touch
 * input into camera rotation, height and zoom through GuiMenuCameraHelper, with decaying inertia
 * after release. SliderForIcons wraps a GUI scroll view that BeginHorizontalSliderForIcons and
 * EndHorizontalSlider must bracket, and the camera code skips touches inside its visible rect.
 */
namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using global::Assets.Resources.Objects.Helicopters.Scripts;
    using global::Assets.Resources.Objects.Helicopters.Scripts.Info;
    using global::Assets.Scripts;
    using global::Assets.Scripts.World.Players.PilotData;
    using global::Assets.Scripts.World.Players.PilotData.Skins;

    using UnityEngine;

    public static partial class GuiMenuCommon
    {
        public static partial class Helicopter
        {
            /// <summary>
            /// Skins the spawned model's mesh at bodyObject/body. It first picks a base material:
            /// the store default for Skin.DefaultStore, a Ka85-specific material for that model, or
            /// the general default for every other model. It then replaces that material's main
            /// texture with the skin texture for the model type. It needs a helicopter already
            /// spawned by InitializeHelicopter.
            /// </summary>
            public static void ChangeTexture(Skin skin, HelicopterModelType helicopterModelType)
            {
                var bodyObject = helicopter.transform.FindChild("bodyObject");
                Transform body = bodyObject.FindChild("body");

                MeshRenderer rendererMainMaterial = body.GetComponent<MeshRenderer>();

                if (skin == Skin.DefaultStore)
                {
                    rendererMainMaterial.material =
                        (Material)Resources.Load(SkinHelper.GetDefaultStoreMaterialPath(), typeof(Material));
                }
                else
                {
                    if (helicopterModelType == HelicopterModelType.Ka85)
                    {
                        rendererMainMaterial.material =
                            (Material)Resources.Load(SkinHelper.GetPathForKa85Material(skin), typeof(Material));
                    }
                    else
                    {
                        rendererMainMaterial.material =
                            (Material)Resources.Load(SkinHelper.GetDefaultMaterialPath(), typeof(Material));
                    }
                }

                // Runs after the base material is chosen, so the skin texture is what shows
                // whichever material was loaded.
                rendererMainMaterial.material.mainTexture =
                    (Texture)Resources.Load(SkinHelper.GetSkinTexturePath(skin, helicopterModelType));

                // Transform.FindChild returns null for a missing child, so models without wheels
                // skip the two blocks below.
                Transform wheel = body.FindChild("Wheel");
                Transform closedWheel = body.FindChild("wheel closed");

                if (wheel != null)
                {
                    wheel.renderer.material = rendererMainMaterial.material;
                }
                if (closedWheel != null)
                {
                    // The wheel meshes get the body's material so they match the chosen skin.
                    closedWheel.renderer.material = rendererMainMaterial.material;
                    // The closed-wheel mesh is skinned but hidden, so only the "Wheel" mesh shows
                    // in the preview.
                    closedWheel.renderer.enabled = false;
                }
            }

            public static void DestroyHelicopter()
            {
                // After destruction completes, Unity's overloaded null check treats the field as
                // null, so later checks see the preview as gone.
                if (helicopter != null)
                {
                    UnityEngine.Object.Destroy(helicopter);
                }
            }

            /// <summary>
            /// Replaces the preview with a new instance of the given model, positions it, then sets
            /// up rotors, engine audio and the default skin in that order. Passing Undefined throws
            /// instead of spawning.
            /// </summary>
            public static void InitializeHelicopter(HelicopterModelType helicopterModelTypeParameter)
            {
                if (helicopterModelTypeParameter != HelicopterModelType.Undefined)
                {
                    // Stored first because LoadRotorAudio, ChangeTexture's caller and UpdateRotors
                    // read the shared type rather than this parameter.
                    helicopterModelType = helicopterModelTypeParameter;

                    // The previous model is removed before the new one is assigned, so switching
                    // types does not leave the old model in the scene.
                    if (helicopter != null)
                    {
                        DestroyHelicopter();
                    }

                    var currentHelicopterPosition = Vector3.zero;
                    Quaternion currentHelicopterRotation = Quaternion.identity;

                    // Hand-set offsets that seat each model in the preview. Unlisted types sit 0.8
                    // below the origin with no tilt. Ka52 and both Rah66 entries keep the origin
                    // and only rotate about X. Mi28, for example, is raised 1.1 and rotated -5
                    // about X.
                    switch (helicopterModelTypeParameter)
                    {
                        case HelicopterModelType.Uh1:
                            currentHelicopterPosition = new Vector3(0.0f, -0.6f, 0.0f);
                            break;
                        case HelicopterModelType.Uh60:
                            currentHelicopterPosition = new Vector3(0.0f, -0.6f, 0.0f);
                            break;
                        case HelicopterModelType.Mi24:
                            currentHelicopterPosition = new Vector3(0.0f, 1.29f, 0.0f);
                            break;
                        case HelicopterModelType.Mi28:
                            currentHelicopterPosition = new Vector3(0.0f, 1.1f, 0.0f);
                            currentHelicopterRotation = Quaternion.Euler(-5.0f, 0.0f, 0.0f);
                            break;
                        case HelicopterModelType.Ka52:
                            currentHelicopterRotation = Quaternion.Euler(-0.5f, 0.0f, 0.0f);
                            break;
                        case HelicopterModelType.Ka50:
                            currentHelicopterPosition = new Vector3(0.0f, -0.2f, 0.0f);
                            break;
                        case HelicopterModelType.At99:
                            currentHelicopterPosition = new Vector3(0.0f, -0.4f, 0.0f);
                            break;
                        case HelicopterModelType.X2:
                            currentHelicopterPosition = new Vector3(0.0f, -4.1f, 0.0f);
                            break;
                        case HelicopterModelType.Ka58:
                            currentHelicopterPosition = new Vector3(0.0f, 0.25f, 0.0f);
                            currentHelicopterRotation = Quaternion.Euler(-2.5f, 0.0f, 0.0f);
                            break;
                        case HelicopterModelType.Ka85:
                            currentHelicopterPosition = new Vector3(0.0f, -0.85f, 0.0f);
                            break;
                        case HelicopterModelType.Rah66:
                            currentHelicopterRotation = Quaternion.Euler(-4.0f, 0.0f, 0.0f);
                            break;
                        case HelicopterModelType.Rah66Shambi:
                            currentHelicopterRotation = Quaternion.Euler(-4.0f, 0.0f, 0.0f);
                            break;
                        case HelicopterModelType.As332:
                            currentHelicopterPosition = new Vector3(0.0f, 1.1f, 0.0f);
                            break;
                        case HelicopterModelType.Ah64:
                            currentHelicopterPosition = new Vector3(0.0f, 1.0f, 0.0f);
                            currentHelicopterRotation = Quaternion.Euler(-5.0f, 0.0f, 0.0f);
                            break;
                        case HelicopterModelType.Pah2:
                            currentHelicopterPosition = new Vector3(0.0f, -0.2f, 0.0f);
                            currentHelicopterRotation = Quaternion.Euler(-2.0f, 0.0f, 0.0f);
                            break;
                        case HelicopterModelType.Ah1W:
                            currentHelicopterPosition = new Vector3(0.0f, 0.1f, 0.0f);
                            break;
                        case HelicopterModelType.Mi8:
                            currentHelicopterPosition = new Vector3(0.0f, 1.6f, 0.0f);
                            currentHelicopterRotation = Quaternion.Euler(-1.0f, 0.0f, 0.0f);
                            break;
                        case HelicopterModelType.W3A:
                            currentHelicopterPosition = new Vector3(0.0f, -0.74f, 0.0f);
                            break;
                        case HelicopterModelType.Lynx:
                            currentHelicopterPosition = new Vector3(0.0f, -1.43f, 0.0f);
                            break;
                        case HelicopterModelType.Csh2:
                            currentHelicopterPosition = new Vector3(0.0f, -0.3f, 0.0f);
                            break;
                        case HelicopterModelType.Z10:
                            currentHelicopterPosition = new Vector3(0.0f, -4.8f, 0.0f);
                            break;
                        default:
                            currentHelicopterPosition = new Vector3(0.0f, -0.8f, 0.0f);
                            break;
                    }

                    // Instantiates the hangar prefab for the stored type at the chosen pose. The
                    // cast requires the loaded asset to be a GameObject.
                    helicopter = (GameObject)Object.Instantiate(
                        HelicopterUtils.LoadHelicopterForHangar(helicopterModelType),
                        currentHelicopterPosition,
                        currentHelicopterRotation);

                    // Fills the shared rotor transforms that UpdateRotors spins on every Update
                    // call.
                    LoadRotors(helicopter);
                    LoadRotorAudio(helicopter);

                    // Always starts with the default skin. The profile overload below then
                    // overwrites it with the pilot's selection.
                    ChangeTexture(Skin.Default, helicopterModelType);
                }
                else
                {
                    throw new System.Exception("Helicopter Model was not set.");
                }
            }

            public static void InitializeHelicopter()
            {
                // NoPilots is tested first, so Profile.Pilot is read only when a pilot exists.
                if (!Profile.NoPilots && !Profile.Pilot.NoHelicopters)
                {
                    InitializeHelicopter(Profile.Pilot.HelicopterModelType);
                    // In this path ChangeTexture runs twice: first with Skin.Default inside the
                    // call above, then with the selected skin, which is the one that stays.
                    ChangeTexture(Profile.Pilot.Helicopter.SelectedSkin, Profile.Pilot.HelicopterModelType);
                }
                else
                {
                    DestroyHelicopter();
                }
            }

            public static void Update()
            {
                // Uses the rotor fields and type set by InitializeHelicopter, so a model must be
                // spawned before this is called.
                UpdateRotors();
            }

            /// <summary>
            /// Adds a looping engine AudioSource for the stored model type at volume 0.5 and pitch
            /// 0.9. Linear rolloff makes the volume fall off in a straight line with distance from
            /// the listener. Each new helicopter instance gets one source, because this runs once
            /// per InitializeHelicopter call.
            /// </summary>
            private static void LoadRotorAudio(GameObject helicopter)
            {
                var audio = helicopter.AddComponent<AudioSource>();
                audio.clip = AudioManager.GetHelicopterEngineSound(helicopterModelType);
                audio.volume = 0.5f;
                audio.pitch = 0.9f;
                audio.loop = true;
                audio.rolloffMode = AudioRolloffMode.Linear;
                audio.Play();
            }

            /// <summary>
            /// Looks up "rotor", "rotor2" and "rotor_back" under bodyObject/body. A model lacking
            /// one of them leaves that field null.
            /// </summary>
            private static void LoadRotors(GameObject helicopter)
            {
                var bodyObject = helicopter.transform.FindChild("bodyObject");
                Transform body = bodyObject.FindChild("body");
                mainRotor = body.FindChild("rotor");
                mainRotor2 = body.FindChild("rotor2");
                tailRotor = body.FindChild("rotor_back");
            }

            /// <summary>
            /// Advances one shared angle by 500 per second of unscaled time, so the rotors keep
            /// turning when Time.timeScale is zero. At a 0.02 s frame each call adds 10. The second
            /// main rotor is given the negated angle. The rotation axes come from the model type's
            /// data.
            /// </summary>
            private static void UpdateRotors()
            {
                const float rotorRotationSpeed = 500.0f;
                rotorRotation += rotorRotationSpeed * Time.unscaledDeltaTime;

                var helicopterModelTypeInfo = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

                HelicopterModel.RotateHorizontal(mainRotor, rotorRotation, helicopterModelTypeInfo.MainRotorAxis);
                HelicopterModel.RotateHorizontal(mainRotor2, -rotorRotation, helicopterModelTypeInfo.MainRotorAxis);
                HelicopterModel.RotateVertical(tailRotor, rotorRotation, helicopterModelTypeInfo.BackRotorAxis);
            }
        }

        // Класс для вращения вертолета на тач-устройствах
        public static class RotateHelicopterTouch
        {
            private static float inertiaDuration = 0.75f;

            private static float maxScrollSpeed = 0.0f;

            /// <summary>
            /// Converts pixel drag distance into camera rotation for one-finger drags and for the
            /// inertia spin after release.
            /// </summary>
            private static float multiplier = 0.2f;

            /// <summary>
            /// The previous touch position, updated on every Moved phase so that each delta covers
            /// only one frame.
            /// </summary>
            private static Vector2 scrollPositionTouchStart;

            /// <summary>
            /// The smoothed drag velocity, shared by the mouse and touch paths. Only its x part
            /// drives the inertia rotation once input stops.
            /// </summary>
            private static Vector2 scrollSpeed;

            /// <summary>
            /// The two pinch fingers as last seen, used to measure how their spacing changes
            /// between frames.
            /// </summary>
            private static Touch touch1Cached;

            private static Touch touch2Cached;

            /// <summary>
            /// Tests a touch against a rect laid out in 960x640 base units with 150-unit left and
            /// right margins. That gives a region 660 wide and 640 high starting at x 150, which
            /// RectHelper scales to the screen.
            /// </summary>
            public static bool IsTouchInSuitableRegion(Touch touch)
            {
                const int ScreenMarginLeftInBaseCoordinates = 150;
                const int ScreenMarginRightInBaseCoordinates = 150;
                const int ScreenMarginTopInBaseCoordinates = 0;
                const int ScreenMarginBottomInBaseCoordinates = 0;
                Rect rectContainsSuitableTouches =
                    RectHelper.CreateScaledRect(
                    ScaleType.ScalePositionAndSize,
                    ScreenMarginLeftInBaseCoordinates,
                    ScreenMarginTopInBaseCoordinates,
                    960 - ScreenMarginLeftInBaseCoordinates - ScreenMarginRightInBaseCoordinates,
                    640 - ScreenMarginTopInBaseCoordinates - ScreenMarginBottomInBaseCoordinates,
                    -1,
                    -1);
                return RectHelper.IsTouchInRect(touch, rectContainsSuitableTouches);
            }

            /// <summary>
            /// Desktop path. While the left button is held, the Rotation axis turns the camera and
            /// the VerticalCamera axis raises it, and both feed scrollSpeed. After release the
            /// camera keeps turning from scrollSpeed.x and slows down. The Vertical axis zooms at
            /// any time.
            /// </summary>
            public static void UpdateMouseForRotation()
            {
                if (Input.GetMouseButton(0))
                {
                    // изменение угла обзора вертолёта
                    float rotationX = Input.GetAxis("Rotation");
                    float moveHigher = Input.GetAxis("VerticalCamera");
                    const float RotationMultiplier = 0.2f;
                    rotationX = rotationX * RotationMultiplier;

                    GuiMenuCameraHelper.RotateCamera(rotationX);
                    // The axis value is negated and scaled by 20 before it moves the camera
                    // height.
                    GuiMenuCameraHelper.MoveCameraHigher(-moveHigher * 20.0f);

                    // Averages the old speed with this frame's rate per second. With scrollSpeed.x
                    // at 0 and a scaled rotationX of 0.1 over 0.02 s, the new x is (0 + 5) * 0.5 =
                    // 2.5.
                    scrollSpeed = (scrollSpeed + new Vector2(rotationX, moveHigher) / Time.unscaledDeltaTime) * 0.5f;
                }
                else if (scrollSpeed != Vector2.zero)
                {
                    // Inertia keeps rotating at the smoothed speed and shrinks it by the factor 1
                    // - 3·dt. At 0.02 s that factor is 0.94. Below a magnitude of 0.01 the speed
                    // snaps to zero, which ends this branch.
                    GuiMenuCameraHelper.RotateCamera(scrollSpeed.x * Time.unscaledDeltaTime * 0.2f);
                    scrollSpeed *= (1.0f - 3.0f * Time.unscaledDeltaTime);
                    if (scrollSpeed.magnitude < 0.01)
                    {
                        scrollSpeed = Vector2.zero;
                    }
                }

                // приближение и отдаление вертолёта
                float moveValue = Input.GetAxis("Vertical");
                if (Mathf.Abs(moveValue) > 0f)
                {
                    // The zoom step per axis unit is 0.1 on Mac and 0.3 elsewhere.
                    float zoomMultiplier = (Version.IsMac) ? 0.1f : 0.3f;
                    GuiMenuCameraHelper.MoveCameraCloser(moveValue * zoomMultiplier);
                }
            }

            /// <summary>
            /// Entry point for camera control. Off mobile it hands off to the mouse handler. On
            /// mobile, one finger rotates or raises the camera, two fingers pinch to zoom, and the
            /// spin carries on by inertia once every finger has lifted.
            /// </summary>
            public static void UpdateTouchForRotation()
            {
                if (!GuiTournamentMain.IsNeedCameraRotate)
                {
                    return; // вертолет и камера неподвижны
                }

                if (!Version.IsMobileOs)
                {
                    UpdateMouseForRotation();
                    return;
                }

                int touchCount = Input.touchCount;
                if (touchCount > 0)
                {
                    Touch firstTouch = Input.GetTouch(0);

                    // если касание приходится на слайдер иконок или окно деталей иконы вне боя, то обработка
                    // вращения не происходит
                    if ((GuiMenuCommon.SliderForIcons.IsTouchInSlider(firstTouch) == false)
                        && (GuiMenuShop.IsShowingAdditionalInfo == false))
                    {
                        if (touchCount == 1)
                        {
                            if (firstTouch.phase == TouchPhase.Began)
                            {
                                scrollPositionTouchStart = firstTouch.position;
                                scrollSpeed = Vector2.zero;
                            }
                            if (firstTouch.phase == TouchPhase.Moved)
                            {
                                Vector2 deltaPosition = firstTouch.position - scrollPositionTouchStart;
                                scrollPositionTouchStart = firstTouch.position;

                                // A drag acts only along its dominant axis. A delta of (10, 4)
                                // rotates the camera by 10 * 0.2 = 2 and leaves its height
                                // unchanged.
                                if (Mathf.Abs(deltaPosition.x) > Mathf.Abs(deltaPosition.y))
                                {
                                    GuiMenuCameraHelper.RotateCamera(deltaPosition.x * multiplier);
                                }
                                else
                                {
                                    GuiMenuCameraHelper.MoveCameraHigher(deltaPosition.y * 0.05f);
                                }

                                // The same halving average as the mouse path, here in pixels per
                                // second, so a fling carries on turning after the finger lifts.
                                scrollSpeed = (scrollSpeed + deltaPosition / Time.unscaledDeltaTime) * 0.5f;
                            }
                        }

                        if (touchCount == 2)
                        {
                            Touch touch1 = Input.GetTouch(0);
                            Touch touch2 = Input.GetTouch(1);

                            // A new finger in either slot resets the reference pair, so the first
                            // Moved frame measures from the pinch start rather than from an older
                            // pair.
                            if ((touch1.phase == TouchPhase.Began) || (touch2.phase == TouchPhase.Began))
                            {
                                touch1Cached = touch1;
                                touch2Cached = touch2;
                            }
                            if ((touch1.phase == TouchPhase.Moved) && (touch2.phase == TouchPhase.Moved))
                            {
                                // Positive when the fingers spread. Spacing that grows from 200 to
                                // 240 px passes 40 * 0.05 = 2 to MoveCameraCloser.
                                float distance =
                                    Vector2.Distance(touch1.position, touch2.position)
                                    - Vector2.Distance(touch1Cached.position, touch2Cached.position);
                                GuiMenuCameraHelper.MoveCameraCloser(distance * 0.05f);

                                touch1Cached = touch1;
                                touch2Cached = touch2;
                            }
                        }
                    }
                }

                // Inertia runs only with no fingers down, so touching the screen again stops the
                // spin at once. The decay matches the mouse path.
                if ((touchCount == 0) && (scrollSpeed != Vector2.zero))
                {
                    GuiMenuCameraHelper.RotateCamera(scrollSpeed.x * Time.unscaledDeltaTime * multiplier);
                    scrollSpeed *= (1.0f - 3.0f * Time.unscaledDeltaTime);
                    if (scrollSpeed.magnitude < 0.01)
                    {
                        scrollSpeed = Vector2.zero;
                    }
                }
            }
        }

        // Слайдер исходных иконок 
        public static class SliderForIcons
        {
            /// <summary>
            /// Set from outside to enable touch scrolling. While it is false, Update does nothing.
            /// </summary>
            public static bool IsNeedingToCheckTouch;

            /// <summary>
            /// The full content rect of the icon row. Its width minus visibleRect.width is the
            /// largest scroll offset.
            /// </summary>
            private static Rect containerRect;

            /// <summary>
            /// True from the first drag past the 20-pixel threshold until the finger ends or is
            /// cancelled.
            /// </summary>
            private static bool isMoving;
            /// <summary>
            /// The smoothed fling velocity of the offset in pixels per second. It is added after
            /// release and decays to zero.
            /// </summary>
            private static float maxScrollSpeed = 0.0f;

            /// <summary>
            /// The offset handed to and returned by GUI.BeginScrollView. This class changes only
            /// its x part.
            /// </summary>
            private static Vector2 scrollPosition;

            /// <summary>
            /// The slider offset and the finger x at touch start. Drags are measured against these,
            /// not frame to frame.
            /// </summary>
            private static float scrollPositionSliderStart;

            private static float scrollPositionTouchStart;

            private static float timeTouchPhaseEnded;

            /// <summary>
            /// The on-screen viewport of the strip. The camera code also reads it through
            /// IsTouchInSlider.
            /// </summary>
            private static Rect visibleRect;

            private static float inertiaDuration = 0.75f;

            public static bool IsMoving
            {
                get { return isMoving; }
            }

            public static bool IsOnTheLeftEdge
            {
                get { return scrollPosition.x == 0.0f; }
            }

            public static bool IsOnTheRightEdge
            {
                // One unit of slack lets an offset a fraction short of the maximum still count as
                // the right edge.
                get { return scrollPosition.x >= containerRect.width - visibleRect.width - 1; }
            }

            public static int ScrollPositionX
            {
                get { return (int)scrollPosition.x; }

                // Clamps to the range from 0 to containerRect.width - visibleRect.width, using the
                // rects from the last Begin call. Before any Begin call both widths are zero, so
                // every value clamps to 0.
                set
                {
                    scrollPosition.x = value;
                    if (scrollPosition.x < 0.0f)
                    {
                        scrollPosition.x = 0.0f;
                    }
                    if (scrollPosition.x > containerRect.width - visibleRect.width)
                    {
                        scrollPosition.x = containerRect.width - visibleRect.width;
                    }
                }
            }

            /// <summary>
            /// Opens the icon scroll view and returns its offset. EndHorizontalSlider must follow
            /// once the icons are drawn. The content is 162 units per icon and the viewport 810
            /// units, five icons' width, both less a scaled adjustment of 6: ten icons give 1620 -
            /// 6·HorizontalMultiplier. Content height comes from the corners texture.
            /// </summary>
            public static Vector2 BeginHorizontalSliderForIcons(int numberOfIcons)
            {
                int sliderScaledTop = 514 - Consts.CornersTopTouchSliderOffset;

                int sliderScaledLeft = GuiMenuCommon.Draw.GetLeftForIcon(0, 5, 0, false);
                const int HorizontalAdjust = 6;

                int sliderWidth =
                    (162 * numberOfIcons)
                    - (int)(HorizontalAdjust * DeviceMultipliers.HorizontalMultiplier);

                var cornersTexture =
                    CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"];
                int sliderHeight = cornersTexture.height;

                const int IconsContainerRectLeft = 0;
                const int IconsContainerRectTop = 0;
                int iconsContainerRectWidth = 810
                                               -
                                               (int)(HorizontalAdjust * DeviceMultipliers.HorizontalMultiplier);
                const int IconsContainerRectHeight = 500;

                return BeginHorizontalSlider(
                    sliderScaledLeft,
                    sliderScaledTop,
                    sliderWidth,
                    sliderHeight,
                    IconsContainerRectLeft,
                    IconsContainerRectTop,
                    iconsContainerRectWidth,
                    IconsContainerRectHeight,
                    sliderScaledLeft,
                    sliderScaledTop);
            }

            public static void EndHorizontalSlider()
            {
                GUI.EndScrollView();
            }

            public static bool IsTouchInSlider(Touch touch)
            {
                return RectHelper.IsTouchInRect(touch, visibleRect);
            }

            public static void MoveHorizontal(int delta)
            {
                // The delta is in base units, so it is scaled by HorizontalMultiplier before
                // clamping. With a multiplier of 1.5, a 162 step moves 243.
                scrollPosition.x += delta * DeviceMultipliers.HorizontalMultiplier;

                if (scrollPosition.x < 0.0f)
                {
                    scrollPosition.x = 0.0f;
                }
                if (scrollPosition.x > containerRect.width - visibleRect.width)
                {
                    scrollPosition.x = containerRect.width - visibleRect.width;
                }
            }

            public static void MoveToNeighbourIcon(bool toRight)
            {
                // 162 is one icon's base width, the same per-icon width used in
                // BeginHorizontalSliderForIcons.
                int delta = (toRight ? 1 : -1) * 162;
                MoveHorizontal(delta);
            }

            /// <summary>
            /// With one finger inside the viewport the content follows the drag. With no fingers
            /// the last fling coasts and decays. The offset is clamped only on frames with at least
            /// one touch, since the zero-touch branch returns before FixScrollPosition.
            /// </summary>
            public static void Update()
            {
                if (IsNeedingToCheckTouch)
                {
                    int touchCount = Input.touchCount;

                    if (touchCount == 1)
                    {
                        Touch touch = Input.GetTouch(0);
                        if (RectHelper.IsTouchInRect(touch, visibleRect))
                        {
                            if (touch.phase == TouchPhase.Began)
                            {
                                scrollPositionTouchStart = touch.position.x;
                                scrollPositionSliderStart = scrollPosition.x;
                            }

                            if (touch.phase == TouchPhase.Moved)
                            {
                                // A 20-pixel dead zone keeps taps on icons from scrolling. Past it
                                // the offset tracks the finger from the start point: moving left
                                // 50 px raises the offset by 50 and reveals icons further right.
                                if (System.Math.Abs(scrollPositionTouchStart - touch.position.x) > 20)
                                {
                                    Vector2 lastScrollPosition = scrollPosition;
                                    scrollPosition.x = scrollPositionSliderStart
                                                       + (scrollPositionTouchStart - touch.position.x);

                                    // The same halving average as the camera code: the new speed
                                    // is (old speed + this frame's offset change per second) / 2.
                                    maxScrollSpeed = maxScrollSpeed + (scrollPosition.x - lastScrollPosition.x)
                                                     / Time.unscaledDeltaTime;
                                    maxScrollSpeed = maxScrollSpeed * 0.5f;

                                    timeTouchPhaseEnded = Time.time;
                                    isMoving = true;
                                }
                            }

                            if ((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled))
                            {
                                isMoving = false;
                            }
                        }
                    }

                    if (touchCount == 0)
                    {
                        if (maxScrollSpeed != 0)
                        {
                            // At 1000 px/s and a 0.02 s frame the offset moves 20 and the speed
                            // drops to 940. Below 0.01 it stops.
                            scrollPosition.x += maxScrollSpeed * Time.unscaledDeltaTime;
                            maxScrollSpeed = maxScrollSpeed * (1.0f - 3.0f * Time.unscaledDeltaTime);
                            if (Mathf.Abs(maxScrollSpeed) < 0.01)
                            {
                                maxScrollSpeed = 0.0f;
                            }
                        }

                        return;
                    }
                    FixScrollPosition();
                }
            }

            /// <summary>
            /// Rebuilds both rects with the current screen scaling on every call, then opens a
            /// Unity scroll view. The offset it returns replaces scrollPosition, so scrollbar
            /// changes made through Unity's GUI are kept.
            /// </summary>
            private static Vector2 BeginHorizontalSlider(
                int left,
                int top,
                int width,
                int height,
                int leftOffset,
                int topOffset,
                int visibleWidth,
                int visibleHeight,
                int containerLeft,
                int containerTop)
            {
                visibleRect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePositionAndWidth,
                    left,
                    top,
                    visibleWidth,
                    visibleHeight,
                    containerLeft,
                    containerTop);

                containerRect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePositionAndWidth,
                    leftOffset,
                    topOffset,
                    width,
                    height,
                    0,
                    0);

                scrollPosition = GUI.BeginScrollView(visibleRect, scrollPosition, containerRect);
                return scrollPosition;
            }

            /// <summary>
            /// The same clamp as ScrollPositionX and MoveHorizontal. With fewer than five icons the
            /// upper bound is below zero, and because it is tested second it wins.
            /// </summary>
            private static void FixScrollPosition()
            {
                if (scrollPosition.x < 0.0f)
                {
                    scrollPosition.x = 0.0f;
                }
                if (scrollPosition.x > containerRect.width - visibleRect.width)
                {
                    scrollPosition.x = containerRect.width - visibleRect.width;
                }
            }
        }
    }
}
