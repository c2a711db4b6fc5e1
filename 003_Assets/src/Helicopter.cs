using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts;
using GameEngine.Data;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

/// <summary>
/// A helicopter in play, the player's or a bot's. Each frame its control axes (the player's input
/// or the bot's steering) fly it, its guns and actives run, and the local player's one drives the
/// camera and the HUD. It dies when its hit points run out and comes back at a respawn point.
/// </summary>
public class Helicopter : UnityBehaviour
{
    /// <summary>
    /// Seconds from the explosion to the respawn.
    /// </summary>
    private const float RespawnDelay = 3f;

    /// <summary>
    /// Degrees per second of turn at full rotation axis.
    /// </summary>
    private const float TurnSpeed = 90f;

    /// <summary>
    /// Share of the gap to the wanted velocity closed per second, which gives the helicopter its
    /// inertia.
    /// </summary>
    private const float Acceleration = 1.5f;

    /// <summary>
    /// A physics-axis impulse v dies away at its CalmSpeed, so it moves the helicopter by about
    /// v * SharpMoveSpeed / CalmSpeed: a swipe down towards ground d units below drops about d.
    /// </summary>
    private const float SharpMoveSpeed = 32f;

    /// <summary>
    /// Degrees per second of turn per unit of physics rotation: a sharp turn of a helicopter with
    /// top speed 160 is about a quarter turn.
    /// </summary>
    private const float SharpTurnSpeed = 13.5f;

    private const float SharpMoveCalmSpeed = 3f;

    /// <summary>
    /// Below the ceiling the max height warning grows over this many units.
    /// </summary>
    private const float MaxHeightWarningRange = 50f;

    /// <summary>
    /// Aim distance when nothing is under the crosshair.
    /// </summary>
    private const float AimDistance = 1000f;

    /// <summary>
    /// Pixels from the screen's centre to the crosshair's ring at GUI scale 1, as wide as the
    /// homing missile's lock circle.
    /// </summary>
    private const float CrossHairRadius = 65f;

    private const float CameraDistance = 45f;
    private const float CameraHeight = 10f;

    public static Vector3 MinePosition;

    [HideInInspector]
    public float nucleareRocketTime;

    [HideInInspector]
    public ActionTimer<Helicopter> stealthActivateTimer;

    [HideInInspector]
    public ActionTimer<Helicopter> repairActivateTimer;

    private readonly HelicopterControlAxis controlAxis = new HelicopterControlAxis();
    private readonly HelicopterControlAxis physicsControlAxis = new HelicopterControlAxis();
    private readonly ActionTimer machineGunTimer = new ActionTimer(HelicopterInfo.MaxBulletsFrequency);
    private readonly ActionTimer rocketTimer = new ActionTimer(HelicopterInfo.MaxRocketsFrequency);
    private readonly ActionTimer autoAimingRocketTimer = new ActionTimer(HelicopterInfo.MaxAutoAimingRocketsFrequency);

    private GameObject stealthEffect;
    private bool isDeathQueued;
    private float respawnTimer;
    private int lastAttackerId;
    private float hitPointsRegeneration;
    private float flightTime;

    public event EventHandler HelicopterDied;

    public event EventHandler HelicopterRespawn;

    public event EventHandler<HitEventArgs> HelicopterHit;

    /// <summary>
    /// The local player's helicopter, or null.
    /// </summary>
    public static Helicopter MineHelicopter
    {
        get { return PlayerFactory.GetMineHelicopter(); }
    }

    public HelicopterModel Model { get; private set; }

    public HelicopterInfo HelicopterInfo { get; private set; }

    /// <summary>
    /// Null until the model is loaded.
    /// </summary>
    public HelicopterModelType? HelicopterModelType
    {
        get
        {
            if (Model == null)
            {
                return null;
            }

            return Model.Type;
        }
    }

    /// <summary>
    /// The sticks: the player's input or the bot's steering, from -1 to 1 as a share of full
    /// deflection.
    /// </summary>
    public HelicopterControlAxis ControlAxis
    {
        get { return controlAxis; }
    }

    /// <summary>
    /// Impulses of the sharp moves, which die away at their CalmSpeed.
    /// </summary>
    public HelicopterControlAxis PhysicsControlAxis
    {
        get { return physicsControlAxis; }
    }

    public Team PlayerTeam { get; set; }

    public int UserId { get; set; }

    public string UserName { get; set; }

    public int ProfileUserId { get; set; }

    public virtual bool IsAi
    {
        get { return false; }
    }

    /// <summary>
    /// The local player's own helicopter.
    /// </summary>
    public bool IsMine
    {
        get { return !IsAi && UserId == PlayerFactory.UserId; }
    }

    /// <summary>
    /// Steered and judged in this game: the player's helicopter and the bots.
    /// </summary>
    public bool IsLocal
    {
        get { return IsMine || IsAi; }
    }

    /// <summary>
    /// Alive and in play; false from its death to its respawn.
    /// </summary>
    public bool IsActive { get; private set; }

    public bool IsPaused
    {
        get { return GameContent.Instance != null && GameContent.Instance.IsPaused; }
    }

    /// <summary>
    /// Takes no damage.
    /// </summary>
    public bool IsGod { get; set; }

    /// <summary>
    /// Comes back after its death; a bot only when its round asks for it.
    /// </summary>
    public bool IsNeedToRespawn { get; set; }

    public bool IsDrivingBack { get; private set; }

    /// <summary>
    /// Units per second flown.
    /// </summary>
    public float Speed { get; private set; }

    /// <summary>
    /// The velocity in the helicopter's own axes: x to the right, y up, z forward.
    /// </summary>
    public Vector3 Force { get; private set; }

    public bool IsFireBullet { get; set; }

    public bool IsFireRocket { get; set; }

    public bool IsFireIrcm { get; set; }

    public ArmoryItem ArmoryActive { get; private set; }

    public ArmoryItem ArmoryPassive { get; private set; }

    public bool IsActivateActiveArmory { get; private set; }

    public GameObject ShieldEffect { get; private set; }

    /// <summary>
    /// Sets up a helicopter made from its model's prefab: who flies it, its model and its combat
    /// state. The local player's helicopter fights with the pilot's armory.
    /// </summary>
    public void Init(HelicopterInitialParameters parameters)
    {
        UserId = parameters.UserId;
        UserName = parameters.UserName;
        ProfileUserId = parameters.ProfileUserId;
        PlayerTeam = parameters.Team;
        // The bots of a round come back like the players; a mission's bots die for good.
        IsNeedToRespawn = !IsAi || (GameContent.Instance != null && GameContent.Instance.PlayersRating != null);
        Model = new HelicopterModel(Transform, parameters.ModelType);
        ArmoryActive = IsMine ? ArmoryManager.SelectedActive : ArmoryItem.ActiveNone;
        ArmoryPassive = IsMine ? ArmoryManager.SelectedPassive : ArmoryItem.PassiveNone;
        HelicopterInfo = GetHelicopterInfo();
        IsActive = true;
    }

    public virtual void Hit(int playerId, int damage, int armoryItem, ProjectileType projectileType)
    {
        if (!IsActive)
        {
            return;
        }

        Helicopter attacker = PlayerFactory.GetHelicopter(playerId);
        if (attacker != null && attacker != this && attacker.PlayerTeam == PlayerTeam && Options.GameType != GameType.FreeForAllMode)
        {
            return;
        }

        lastAttackerId = playerId;
        if (IsLocal && !IsGod)
        {
            HelicopterInfo.SetDamage(damage);
        }

        if (IsMine && GuiManager.Instance != null)
        {
            GuiManager.Instance.AddBulletHole(projectileType);
        }

        if (HelicopterHit != null)
        {
            HelicopterHit(this, new HitEventArgs(projectileType));
        }
    }

    /// <summary>
    /// Out of hit points: the helicopter blows up on its next update, unless a hit handler has
    /// mended it by then.
    /// </summary>
    public void QueueRespawn()
    {
        isDeathQueued = true;
    }

    public virtual void Respawn()
    {
        Transform.position = MissionManager.Instance != null
                                 ? MissionManager.Instance.GetRespawnPoint(PlayerTeam)
                                 : RespawnManager.Instance.GetRespawnPoint((int)PlayerTeam);
        Transform.rotation = Quaternion.identity;
        Force = Vector3.zero;
        Speed = 0f;
        HelicopterInfo.ResetHelicopterInfo();
        IsActive = true;
        Model.Visible = true;
        if (HelicopterRespawn != null)
        {
            HelicopterRespawn(this, EventArgs.Empty);
        }
    }

    public void FireBullet()
    {
        Transform muzzle = Model.FireBulletPoint();
        CreateProjectile(ProjectileType.Bullet, muzzle.position, GetAimDirection(muzzle.position), HelicopterInfo.BulletDamage, HelicopterInfo.BulletSpeed, 0,
                         IsMine ? ArmoryManager.SelectedGun : ArmoryItem.GunDefault);
        PlayFireSound(AudioEvent.FireMachineGun, muzzle.position);
        if (IsLocal)
        {
            HelicopterInfo.Bullets--;
        }

        if (IsMine)
        {
            Profile.Pilot.BulletShotCount++;
        }
    }

    public void FireRocket()
    {
        Transform muzzle = Model.FireRocketPoint();
        CreateProjectile(ProjectileType.Rocket, muzzle.position, GetAimDirection(muzzle.position), HelicopterInfo.RocketDamage, HelicopterInfo.RocketSpeed, 0,
                         IsMine ? ArmoryManager.SelectedRocket : ArmoryItem.RocketDefault);
        PlayFireSound(AudioEvent.FireRocketWithoutTargeting, muzzle.position);
        if (IsLocal)
        {
            HelicopterInfo.Rockets--;
        }

        if (IsMine)
        {
            Profile.Pilot.RocketShotCount++;
        }
    }

    /// <summary>
    /// Launches a homing rocket from the nose at the target, or straight ahead without one.
    /// </summary>
    public void FireAutoAimingRocket(Helicopter target)
    {
        Vector3 position = Model.Body.position + Model.BodyObject.forward * 10f;
        CreateProjectile(ProjectileType.RocketWithAutoAiming, position, Model.BodyObject.forward, HelicopterInfo.AutoAimingRocketDamage, HelicopterInfo.AutoAimingRocketSpeed,
                         target != null ? target.UserId : 0, IsMine ? ArmoryManager.SelectedMissile : ArmoryItem.MissileDefault);
        if (IsLocal)
        {
            HelicopterInfo.AutoAimingRockets--;
        }

        if (IsMine)
        {
            Profile.Pilot.AutoRocketShotCount++;
        }
    }

    public void FireIrcm()
    {
        IRCMManager.LaunchIRCM(this);
    }

    /// <summary>
    /// Uses one of the active armory items: stealth, repair and the shield last until their timer
    /// or the shield runs out, ammo and decoys act at once.
    /// </summary>
    public void ActivateActiveArmory()
    {
        // The local player's counts go back to the armory through the HUD.
        if (IsLocal && HelicopterInfo.Actives > 0)
        {
            HelicopterInfo.Actives--;
        }

        switch (ArmoryActive)
        {
            case ArmoryItem.ActiveStealth:
            case ArmoryItem.ActiveRepair:
                IsActivateActiveArmory = true;
                break;
            case ArmoryItem.ActiveShield:
                IsActivateActiveArmory = true;
                HelicopterInfo.ShieldHitPoints = ArmoryManager.GetValueModifier(ArmoryItem.ActiveShield);
                break;
            case ArmoryItem.ActiveAmmo:
                HelicopterInfo.Bullets = HelicopterInfo.MaxBulletsCount.Value;
                HelicopterInfo.Rockets = HelicopterInfo.MaxRocketsCount.Value;
                AudioManager.Play(AudioEvent.PickUpWeapon);
                break;
            case ArmoryItem.ActiveIRCM:
                FireIrcm();
                break;
        }
    }

    /// <summary>
    /// Ends the running active item; its timer is dropped so the next use starts a new one.
    /// </summary>
    public void DeactivateActiveArmory(Helicopter helicopter)
    {
        IsActivateActiveArmory = false;
        switch (ArmoryActive)
        {
            case ArmoryItem.ActiveStealth:
                stealthActivateTimer = null;
                InitStealthShieldEffect(false);
                break;
            case ArmoryItem.ActiveRepair:
                repairActivateTimer = null;
                break;
            case ArmoryItem.ActiveShield:
                InitShieldEffect(false);
                break;
        }
    }

    public void InitShieldEffect(bool show)
    {
        ShieldEffect = ShowEffect(ShieldEffect, "Prefabs/eff shield", show);
    }

    public void InitStealthShieldEffect(bool show)
    {
        stealthEffect = ShowEffect(stealthEffect, "Prefabs/eff stealth", show);
    }

    public void SharpMoveUpAction()
    {
        PhysicsControlAxis.CalmSpeed = SharpMoveCalmSpeed;
        PhysicsControlAxis.Vertical = 10f;
        HelicopterInfo.Energy = 0f;
    }

    /// <summary>
    /// Drops towards the ground (layer 4) when it is near, else a fixed way down.
    /// </summary>
    public void SharpMoveDownAction()
    {
        RaycastHit hit;
        PhysicsControlAxis.CalmSpeed = SharpMoveCalmSpeed;
        PhysicsControlAxis.Vertical = Physics.Raycast(Model.Body.position, Vector3.down, out hit, 75f, 1 << 4) ? -hit.distance * 7f / 75f : -10f;
        HelicopterInfo.Energy = 0f;
    }

    public void SharpMoveRightAction()
    {
        PhysicsControlAxis.CalmSpeed = SharpMoveCalmSpeed;
        PhysicsControlAxis.Rotation = 3200f / HelicopterInfo.MaxSpeed;
        HelicopterInfo.Energy = 0f;
    }

    public void SharpMoveLeftAction()
    {
        PhysicsControlAxis.CalmSpeed = SharpMoveCalmSpeed;
        PhysicsControlAxis.Rotation = -3200f / HelicopterInfo.MaxSpeed;
        HelicopterInfo.Energy = 0f;
    }

    protected virtual HelicopterInfo GetHelicopterInfo()
    {
        return HelicopterInfoHelper.GetHelicopterInfoForCurrentPilot(this);
    }

    protected override void Update()
    {
        if (Model == null)
        {
            return;
        }

        float deltaTime = Time.unscaledDeltaTime;
        if (isDeathQueued)
        {
            isDeathQueued = false;
            if (IsActive && HelicopterInfo.HitPoints <= 0f)
            {
                Die();
            }
        }

        if (!IsActive)
        {
            UpdateRespawn(deltaTime);
            return;
        }

        if (IsPaused)
        {
            return;
        }

        if (IsMine)
        {
            ReadInput();
        }

        Fly(deltaTime);
        if (IsMine)
        {
            Aim();
        }

        this.UpdateGuns(machineGunTimer, rocketTimer, autoAimingRocketTimer);
        this.UpdateActivites();
        if (IsMine)
        {
            Regenerate(deltaTime);
            AutoAimingManager.Update(this, deltaTime);
            ParkingManager.Update(this);
            UpdateHud();
        }
    }

    protected void LateUpdate()
    {
        if (Model != null && IsMine && !GameContent.Cinema)
        {
            UpdateCamera();
        }
    }

    /// <summary>
    /// The wave of a big explosion hurts what it reaches.
    /// </summary>
    protected override void OnTriggerEnter(Collider c)
    {
        if (c.name == "ExplosionWave")
        {
            var explosion = c.GetComponent<ExplosionNew>();
            if (explosion != null)
            {
                Hit(explosion.PlayerId, explosion.Damage, 0, ProjectileType.ExplosionWave);
            }
        }
    }

    /// <summary>
    /// The effect is made on first show and rides on the body.
    /// </summary>
    private GameObject ShowEffect(GameObject effect, string prefab, bool show)
    {
        if (effect == null && show)
        {
            effect = (GameObject)Instantiate(Resources.Load(prefab));
            effect.transform.parent = Model.Body;
            effect.transform.localPosition = Vector3.zero;
            effect.transform.localRotation = Quaternion.identity;
            // An overlay of the body (the shield) takes the body's mesh and its size from it.
            var overlay = effect.GetComponent<RotateToFaceCamera>();
            var bodyMesh = Model.Body.GetComponent<MeshFilter>();
            if (overlay != null && bodyMesh != null)
            {
                overlay.SetRadius(Transform, Model.Body, bodyMesh);
            }
        }

        if (effect != null)
        {
            effect.SetActive(show);
        }

        return effect;
    }

    private void CreateProjectile(ProjectileType type, Vector3 position, Vector3 direction, int damage, float speed, int targetUserId, ArmoryItem armoryItem)
    {
        ProjectileFactory.Instance.CreateProjectile(type, position, Quaternion.LookRotation(direction), UserId, damage, speed, targetUserId, armoryItem);
    }

    private Vector3 GetAimDirection(Vector3 muzzle)
    {
        Vector3 direction = Model.CrossHairPoint - muzzle;
        return direction.sqrMagnitude > 1f ? direction.normalized : Model.BodyObject.forward;
    }

    private void PlayFireSound(AudioEvent audioEvent, Vector3 position)
    {
        if (IsMine)
        {
            AudioManager.Play(audioEvent, 1, 1f);
        }
        else
        {
            AudioManager.Play(audioEvent, position);
        }
    }

    /// <summary>
    /// The player's sticks and buttons: the HUD's on a device, the keyboard's and the gamepad's
    /// axes on a computer.
    /// </summary>
    private void ReadInput()
    {
        GuiManager gui = GuiManager.Instance;
        if (gui == null)
        {
            return;
        }

        if (Version.IsMobileOs)
        {
            ControlAxis.Horizontal = gui.GetAxisX();
            ControlAxis.Vertical = gui.GetAxisY();
            ControlAxis.Forward = gui.GetAxisZ();
            ControlAxis.Rotation = gui.GetAxisRotation();
            ControlAxis.VerticalCamera = gui.GetAxisVerticalCamera();
        }
        else
        {
            ControlAxis.Horizontal = Mathf.Clamp(Input.GetAxis("Strafe") + JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.Strafe), -1f, 1f);
            ControlAxis.Vertical = Mathf.Clamp(Input.GetAxis("Altitude") + JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.Vertical), -1f, 1f);
            ControlAxis.Forward = Mathf.Clamp(Input.GetAxis("Vertical") + JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.Forward), -1f, 1f);
            ControlAxis.Rotation = Mathf.Clamp(Input.GetAxis("Horizontal") + JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.Rotation), -1f, 1f);
        }

        ControlAxis.IsFireBullet = gui.IsFireBulletPressed;
        ControlAxis.IsFireRocket = gui.IsFireRocketPressed;
        ControlAxis.IsFireAutoAimingRocket = gui.IsFireAutoAimingRocketPressed;
        ControlAxis.IsFireIRCM = gui.IsFireIRCMPressed;
        ControlAxis.IsActivateActives = gui.IsActivesPressed;
    }

    /// <summary>
    /// The flight: the velocity eases towards what the axes ask for, the sharp-move impulses add to
    /// it, and the helicopter stays level, turning about the vertical only, inside the map.
    /// </summary>
    private void Fly(float deltaTime)
    {
        float maxSpeed = HelicopterInfo.MaxSpeed;
        if (ArmoryPassive == ArmoryItem.PassiveSpeed)
        {
            maxSpeed *= 1f + ArmoryManager.GetValueModifier(ArmoryItem.PassiveSpeed) / 100f;
        }

        var wanted = new Vector3(ControlAxis.Horizontal * maxSpeed * 0.5f, ControlAxis.Vertical * HelicopterInfo.MaxVerticalSpeed, ControlAxis.Forward * maxSpeed);
        Force = Vector3.Lerp(Force, wanted, Mathf.Clamp01(Acceleration * deltaTime));
        Speed = Force.magnitude;
        IsDrivingBack = Force.z < -1f;

        PhysicsControlAxis.Calm(deltaTime);
        Vector3 move = Force + Vector3.up * (PhysicsControlAxis.Vertical * SharpMoveSpeed);
        float turn = ControlAxis.Rotation * TurnSpeed + PhysicsControlAxis.Rotation * SharpTurnSpeed;
        Transform.Translate(move * deltaTime, Space.Self);
        Transform.Rotate(Vector3.up, turn * deltaTime, Space.World);
        KeepInMap();

        Model.Update(deltaTime, Force.z / maxSpeed, Force.x / maxSpeed, ControlAxis.Rotation);
    }

    /// <summary>
    /// The helicopter stops at the map's bounds; the player's one shows the wall there.
    /// </summary>
    private void KeepInMap()
    {
        if (GameContent.Instance == null)
        {
            return;
        }

        Vector3 min = GameContent.Instance.MapLimitMin;
        Vector3 max = GameContent.Instance.MapLimitMax;
        Vector3 position = Transform.position;
        var inside = new Vector3(Mathf.Clamp(position.x, min.x, max.x), Mathf.Clamp(position.y, min.y, max.y), Mathf.Clamp(position.z, min.z, max.z));
        if (inside != position)
        {
            Transform.position = inside;
            var border = new Vector3(position.x - inside.x, 0f, position.z - inside.z);
            if (IsMine && border != Vector3.zero)
            {
                EffEndMap.CreateWall(border.normalized, inside);
            }
        }
    }

    /// <summary>
    /// Energy fills up again, hit points mend and ammunition comes back over time.
    /// </summary>
    private void Regenerate(float deltaTime)
    {
        HelicopterInfo.Energy += deltaTime * HelicopterBoosts.GetEnergyMultiplier();
        HelicopterInfo.BulletsUpdate += deltaTime * HelicopterBoosts.GetBulletRegenarationSpeed();
        HelicopterInfo.AutoAimingRocketsUpdate += deltaTime * HelicopterBoosts.GetAutoRocketRegenarationSpeed();

        // The hit points ignore changes under 0.1, so the mending is added in whole points.
        if (HelicopterInfo.HitPoints > 0f && HelicopterInfo.HitPoints < HelicopterInfo.MaxHitPoints.Value)
        {
            hitPointsRegeneration += deltaTime * HelicopterBoosts.GetRegenarationSpeed();
            if (hitPointsRegeneration >= 1f)
            {
                HelicopterInfo.HitPoints += Mathf.Floor(hitPointsRegeneration);
                hitPointsRegeneration -= Mathf.Floor(hitPointsRegeneration);
            }
        }

        flightTime += deltaTime;
        if (flightTime >= 1f)
        {
            Profile.Pilot.FlightSeconds += (int)flightTime;
            flightTime -= (int)flightTime;
        }
    }

    /// <summary>
    /// Aims the guns at the point on the crosshair's line that lies as far as what the crosshair
    /// covers, so that they meet what the player sees there: with autocorrection, the ray's hit,
    /// else the nearest target inside the crosshair's ring; without it, or with nothing covered,
    /// the aim distance.
    /// </summary>
    private void Aim()
    {
        Camera camera = GetCamera();
        GuiManager gui = GuiManager.Instance;
        if (camera == null || gui == null)
        {
            return;
        }

        Transform cameraTransform = camera.transform;
        float distance = AimDistance;
        if (HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Model.Type).IsAutocorrectCrosshair)
        {
            // The ray is looked for from beyond the helicopter itself.
            RaycastHit hit;
            distance = Physics.Raycast(cameraTransform.position + cameraTransform.forward * CameraDistance, cameraTransform.forward, out hit, AimDistance)
                           ? CameraDistance + hit.distance
                           : GetCoveredTargetDistance(camera, gui.Scale);
        }

        Model.SetCrossHairPoint(cameraTransform.position + cameraTransform.forward * distance);
    }

    /// <summary>
    /// Feeds the crosshair's gauges and warnings.
    /// </summary>
    private void UpdateHud()
    {
        GuiManager gui = GuiManager.Instance;
        if (gui == null)
        {
            return;
        }

        gui.UpdateEnergyIndicator(HelicopterInfo.Energy / HelicopterInfo.MaxEnergy);
        gui.UpdateCrossHairTargetLocked(AutoAimingManager.IsAimTaken);

        float height = Transform.position.y;
        float bottom = 0f;
        float ceiling = height;
        if (GameContent.Instance != null)
        {
            bottom = GameContent.Instance.MapLimitMin.y;
            ceiling = GameContent.Instance.MapLimitMax.y;
        }

        gui.UpdateCrossHairIndicators(Mathf.Clamp01(Speed / HelicopterInfo.MaxSpeed), Mathf.Clamp01((height - bottom) / Mathf.Max(ceiling - bottom, 1f)), height, Speed);

        float toCeiling = ceiling - height;
        bool isNearCeiling = GameContent.Instance != null && toCeiling < MaxHeightWarningRange;
        gui.ShowMaxHeight(isNearCeiling);
        if (isNearCeiling)
        {
            gui.SetMaxHeightDistance(1f - toCeiling / MaxHeightWarningRange);
        }
    }

    /// <summary>
    /// How far ahead of the camera lies the nearest solid collider of another object within aim
    /// range whose centre is inside the crosshair's ring on screen; the aim distance if none is.
    /// </summary>
    private float GetCoveredTargetDistance(Camera camera, float guiScale)
    {
        Vector3 centre = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        float nearest = AimDistance;
        foreach (Collider collider in Physics.OverlapSphere(camera.transform.position, AimDistance))
        {
            if (collider.isTrigger || collider.transform.root == Transform.root)
            {
                continue;
            }

            Vector3 onScreen = camera.WorldToScreenPoint(collider.bounds.center);
            float distance = onScreen.z;
            onScreen.z = 0f;
            if (distance > CameraDistance && distance < nearest && (onScreen - centre).magnitude < CrossHairRadius * guiScale)
            {
                nearest = distance;
            }
        }

        return nearest;
    }

    /// <summary>
    /// Puts the camera where the player's view asks: behind, at the nose, in the cockpit, or ahead
    /// looking back.
    /// </summary>
    private void UpdateCamera()
    {
        Camera camera = GetCamera();
        GuiManager gui = GuiManager.Instance;
        if (camera == null || gui == null)
        {
            return;
        }

        Transform cameraTransform = camera.transform;
        Vector3 forward = Transform.forward;
        Vector3 up = Transform.up;
        if (gui.IsBackCamera)
        {
            cameraTransform.position = Transform.position + forward * CameraDistance + up * CameraHeight;
            cameraTransform.rotation = Quaternion.LookRotation(-forward, up);
        }
        else
        {
            switch (gui.CameraView)
            {
                case CameraState.FrontView:
                    cameraTransform.position = Model.Body.position + forward * 5f;
                    break;
                case CameraState.InCockpit:
                    cameraTransform.position = Model.Body.position + up;
                    break;
                default:
                    cameraTransform.position = Transform.position - forward * CameraDistance + up * CameraHeight;
                    break;
            }

            cameraTransform.rotation = Quaternion.LookRotation(forward, up);
        }

        MinePosition = cameraTransform.position;
    }

    private Camera GetCamera()
    {
        return GameContent.Instance != null && GameContent.Instance._gameCamera != null ? GameContent.Instance._gameCamera : Camera.main;
    }

    /// <summary>
    /// Blows up: the model hides, the killer gets the frag and the death is told.
    /// </summary>
    private void Die()
    {
        IsActive = false;
        Force = Vector3.zero;
        Speed = 0f;
        if (IsActivateActiveArmory)
        {
            DeactivateActiveArmory(this);
        }

        InitShieldEffect(false);
        Model.Visible = false;
        if (GameContent.Instance != null && GameContent.Instance.HelicopterExplosion != null)
        {
            // The wreck's wave counts as its own, so it spares its side.
            var explosion = (GameObject)Instantiate(GameContent.Instance.HelicopterExplosion, Model.Body.position, Quaternion.identity);
            var wave = explosion.GetComponent<ExplosionNew>();
            if (wave != null)
            {
                wave.PlayerId = UserId;
            }
        }

        AudioManager.Play(AudioEvent.ExplosionHelicopter, Model.Body.position);

        if (IsMine)
        {
            Profile.Pilot.Deaths++;
            AudioManager.StopPlayLoop(AudioEvent.LowHealth);
            AutoAimingManager.ResetAim(this);
            if (GuiManager.Instance != null)
            {
                GuiManager.Instance.ClearAllHoles();
            }
        }
        else if (PlayerFactory.IsMineHelicopter(lastAttackerId))
        {
            if (IsAi)
            {
                Profile.Pilot.FragsOnBots++;
            }
            else
            {
                Profile.Pilot.FragsOnPlayers++;
            }
        }

        respawnTimer = RespawnDelay;
        if (HelicopterDied != null)
        {
            HelicopterDied(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// After the delay a dead helicopter comes back if it should; a bot that should not is
    /// removed, the player's one stays down.
    /// </summary>
    private void UpdateRespawn(float deltaTime)
    {
        if (respawnTimer <= 0f)
        {
            return;
        }

        respawnTimer -= deltaTime;
        if (respawnTimer > 0f)
        {
            return;
        }

        if (IsNeedToRespawn)
        {
            Respawn();
        }
        else if (IsAi)
        {
            Destroy(gameObject);
        }
    }
}
