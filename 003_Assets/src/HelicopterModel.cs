using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using UnityEngine;

/// <summary>
/// The look of a flying helicopter: the "bodyObject/body" of its prefab, the rotors, the cockpit
/// shown in the cockpit view, the muzzles and the point its guns aim at.
/// </summary>
public class HelicopterModel
{
    private const float RotorRotationSpeed = 1500f;

    private readonly Transform mainRotor;
    private readonly Transform mainRotor2;
    private readonly Transform tailRotor;
    private readonly Transform[] bulletPoints;
    private readonly Transform[] rocketPoints;
    private readonly EffFire[] bulletEffects;
    private readonly EffFire[] rocketEffects;
    private readonly HelicopterModelTypeDataBase data;

    private GameObject cockpit;
    private bool visible = true;
    private bool isBodyShown = true;
    private bool isCockpitShown;
    private float rotorRotation;
    private int nextBulletPoint;
    private int nextRocketPoint;

    /// <summary>
    /// The helicopter object is an instance of the model's prefab; its "bodyObject" carries the
    /// tilt and its "body" the meshes, rotors and muzzles.
    /// </summary>
    public HelicopterModel(Transform helicopter, HelicopterModelType type)
    {
        Type = type;
        data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(type);
        BodyObject = FindOrAddChild(helicopter, "bodyObject");
        Body = FindOrAddChild(BodyObject, "body");
        BodyRenderer = Body.renderer ?? Body.GetComponentInChildren<Renderer>();
        mainRotor = Body.FindChild("rotor");
        mainRotor2 = Body.FindChild("rotor2");
        tailRotor = Body.FindChild("rotor_back");
        bulletPoints = FindPoints("fire_left", "fire_right");
        rocketPoints = FindPoints("rocket_start_left", "rocket_start_right");
        bulletEffects = AddEffects(bulletPoints, "Prefabs/eff bullet_start");
        rocketEffects = AddEffects(rocketPoints, "Prefabs/eff rocket_start");
        CrossHairPoint = Body.position + BodyObject.forward * 500f;
    }

    public HelicopterModelType Type { get; private set; }

    /// <summary>
    /// Turns with the helicopter and tilts with its moves.
    /// </summary>
    public Transform BodyObject { get; private set; }

    public Transform Body { get; private set; }

    public Renderer BodyRenderer { get; private set; }

    /// <summary>
    /// The point the guns and rockets aim at.
    /// </summary>
    public Vector3 CrossHairPoint { get; private set; }

    /// <summary>
    /// Shows or hides the whole model; what the camera view hides stays hidden.
    /// </summary>
    public bool Visible
    {
        get { return visible; }
        set
        {
            visible = value;
            ApplyVisibility();
        }
    }

    public static void RotateHorizontal(Transform rotor, float rotation, Vector3 axis)
    {
        if (rotor != null)
        {
            rotor.localRotation = Quaternion.AngleAxis(rotation, axis);
        }
    }

    public static void RotateVertical(Transform rotor, float rotation, Vector3 axis)
    {
        if (rotor != null)
        {
            rotor.localRotation = Quaternion.AngleAxis(rotation, axis);
        }
    }

    public void SetCrossHairPoint(Vector3 point)
    {
        CrossHairPoint = point;
    }

    public void ShowHelicopterBody(bool show)
    {
        isBodyShown = show;
        ApplyVisibility();
    }

    /// <summary>
    /// The cockpit is loaded the first time it is shown.
    /// </summary>
    public void ShowHelicopterCockpit(bool show)
    {
        isCockpitShown = show;
        if (show && cockpit == null)
        {
            cockpit = (GameObject)Object.Instantiate(HelicopterUtils.LoadHelicopterCockpit(Type));
            cockpit.transform.parent = Body;
            cockpit.transform.localPosition = Vector3.zero;
            cockpit.transform.localRotation = Quaternion.identity;
        }

        ApplyVisibility();
    }

    /// <summary>
    /// The muzzle of the next bullet: the guns fire in turn.
    /// </summary>
    public Transform FireBulletPoint()
    {
        nextBulletPoint = (nextBulletPoint + 1) % bulletPoints.Length;
        Shoot(bulletEffects[nextBulletPoint]);
        return bulletPoints[nextBulletPoint];
    }

    public Transform FireRocketPoint()
    {
        nextRocketPoint = (nextRocketPoint + 1) % rocketPoints.Length;
        Shoot(rocketEffects[nextRocketPoint]);
        return rocketPoints[nextRocketPoint];
    }

    /// <summary>
    /// Spins the rotors and tilts the body: the nose dips as the helicopter speeds forward and the
    /// body banks into strafes and turns, each as a share of full deflection.
    /// </summary>
    public void Update(float deltaTime, float forward, float strafe, float turn)
    {
        rotorRotation = (rotorRotation + RotorRotationSpeed * deltaTime) % 360f;
        RotateHorizontal(mainRotor, rotorRotation, data.MainRotorAxis);
        RotateHorizontal(mainRotor2, -rotorRotation, data.MainRotorAxis);
        RotateVertical(tailRotor, rotorRotation, data.BackRotorAxis);

        Quaternion tilt = Quaternion.Euler(15f * forward, 0f, -20f * Mathf.Clamp(strafe + turn, -1f, 1f));
        BodyObject.localRotation = Quaternion.Slerp(BodyObject.localRotation, tilt, Mathf.Clamp01(3f * deltaTime));
    }

    private static void Shoot(EffFire effect)
    {
        if (effect != null)
        {
            effect.Shoot();
        }
    }

    private static void SetRenderers(Transform root, bool enabled)
    {
        foreach (Renderer renderer in root.GetComponentsInChildren<Renderer>(true))
        {
            renderer.enabled = enabled;
        }
    }

    /// <summary>
    /// A prefab without the part gets an empty one, so the body can tilt apart from the heading.
    /// </summary>
    private static Transform FindOrAddChild(Transform parent, string name)
    {
        Transform child = parent.FindChild(name);
        if (child == null)
        {
            child = new GameObject(name).transform;
            child.parent = parent;
            child.localPosition = Vector3.zero;
            child.localRotation = Quaternion.identity;
        }

        return child;
    }

    private static EffFire[] AddEffects(Transform[] points, string prefab)
    {
        var effects = new EffFire[points.Length];
        for (int i = 0; i < points.Length; i++)
        {
            if (points[i] != null)
            {
                var effectObject = (GameObject)Object.Instantiate(Resources.Load(prefab));
                effectObject.transform.parent = points[i];
                effectObject.transform.localPosition = Vector3.zero;
                effectObject.transform.localRotation = Quaternion.identity;
                effects[i] = effectObject.GetComponent<EffFire>();
            }
        }

        return effects;
    }

    /// <summary>
    /// The named muzzles of the body; a model without them fires from the body itself.
    /// </summary>
    private Transform[] FindPoints(string left, string right)
    {
        Transform leftPoint = Body.FindChild(left);
        Transform rightPoint = Body.FindChild(right);
        if (leftPoint == null && rightPoint == null)
        {
            return new[] { Body };
        }

        return new[] { leftPoint ?? rightPoint, rightPoint ?? leftPoint };
    }

    private void ApplyVisibility()
    {
        SetRenderers(BodyObject, visible && isBodyShown);
        if (cockpit != null)
        {
            SetRenderers(cockpit.transform, visible && isCockpitShown);
        }
    }
}
