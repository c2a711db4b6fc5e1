/*
 * Moves a bus along an ordered chain of waypoints. An invisible physics sphere carries the motion:
 * a ConstantForce pushes it toward the current waypoint, and each frame a separately instantiated
 * bus model is moved onto the sphere and turned to follow its velocity. Waypoints are the children
 * of RoutesPrefab whose names are RoutesPrefix plus a number, sorted by that number. If the
 * sphere's GameObject is destroyed, a new one is built at the start waypoint and the same model is
 * reused.
 */
using System.Collections.Generic;
using Irrelevant.Assets.Resources.Objects.GroundObjects.Scripts;
using UnityEngine;

public class TrafficManager : UnityBehaviour
{
    public const string VehicleName = "Vehicle";

    public GameObject BusPrefab;
    public bool LoopRoutes;
    public GameObject RoutesPrefab;
    public string RoutesPrefix;
    public int Speed;
    public int StartPoint;

    private float angleZ;

    private GameObject bus;
    private Transform busTransform;
    private Transform busWheelBack;
    private Transform busWheelForward;
    public int InitialHitPoints = 20;

    private int hitPoints;
    private int nextPointIndex;
    private readonly List<Route> routes = new List<Route>();
    private Vector3 targetPosition;
    private Vector3 vectorXy;

    private Vehicle vehicle;

    private ConstantForce vehicleConstantForce;
    private GameObject vehicleGameObject;
    private Rigidbody vehicleRigidbody;
    private Transform vehicleTransform;

    protected override void Start()
    {
        // Routes must be loaded, and the sphere and model created, before InitStartPosition
        // indexes routes and moves both.
        LoadRoutes();
        GenerateVehicleColider();
        LoadVehicleModel();
        InitStartPosition();
    }

    protected override void Update()
    {
        if (!IsVehicleDestroyed())
        {
            RotateBus();

            var distance = Vector2.Distance(
                new Vector2(vehicleTransform.position.x,
                            vehicleTransform.position.z),
                new Vector2(targetPosition.x, targetPosition.z));

            // Distance is measured in x and z only. Under 10 units the next waypoint is taken;
            // under 80 the push drops from 10 to 7 per unit of Speed, slowing the approach.
            if (distance < 10)
            {
                NavigateToNextRoute();
            }
            else if (distance < 80)
            {
                vehicleConstantForce.force = (7 * Speed) * GetDirectionVector();
            }
            else
            {
                vehicleConstantForce.force = (10 * Speed) * GetDirectionVector();
            }

            // The model only copies position here; its rotation comes from RotateBus.
            busTransform.position = vehicleTransform.position;
        }
        else
        {
            // Builds a fresh sphere with full hit points at the start waypoint.
            RespawnVehicle();
        }
    }

    private void GenerateVehicleColider()
    {
        vehicleGameObject = new GameObject { name = VehicleName, layer = 9 };
        vehicleGameObject.AddComponent(typeof (SphereCollider));

        vehicle = (Vehicle) vehicleGameObject.AddComponent(typeof (Vehicle));
        vehicle.HitPoints = InitialHitPoints;

        vehicleRigidbody = (Rigidbody) vehicleGameObject.AddComponent(typeof (Rigidbody));
        vehicleRigidbody.drag = 1.3f;
        vehicleRigidbody.mass = 10;

        vehicleConstantForce = (ConstantForce) vehicleGameObject.AddComponent(typeof (ConstantForce));

        vehicleTransform = vehicleGameObject.transform;
        // Scale 10 makes the sphere collider's default 0.5 radius cover 5 units.
        vehicleTransform.localScale = new Vector3(10, 10, 10);
    }

    private Vector3 GetDirectionVector()
    {
        return (targetPosition - vehicleTransform.position).normalized;
    }

    private void InitStartPosition()
    {
        nextPointIndex = StartPoint;

        // Places both objects on waypoint StartPoint and advances the index, so the first Update,
        // at distance 0, targets the following waypoint. StartPoint must be a valid index.
        targetPosition = routes[nextPointIndex++].Position;

        busTransform.position = vehicleTransform.position = targetPosition;
    }

    private bool IsVehicleDestroyed()
    {
        // A destroyed Unity object compares equal to null, so this is true after the sphere is
        // destroyed.
        return vehicleGameObject == null;
    }

    private void LoadRoutes()
    {
        var routesTransform = RoutesPrefab.transform;
        var childNumber = routesTransform.childCount;

        for (var i = 0; i < childNumber; i++)
        {
            var route = routesTransform.GetChild(i).gameObject;
            var name = route.name;

            if (name.StartsWith(RoutesPrefix))
            {
                // A child named RoutesPrefix followed by 12 gets order 12; a suffix that is not a
                // number makes Convert.ToInt32 throw.
                var routeOrder = System.Convert.ToInt32(name.Substring(RoutesPrefix.Length));

                routes.Add(new Route
                {
                    Order = routeOrder,
                    Position = route.transform.position
                });
            }
        }

        routes.Sort((Route r1, Route r2) => r1.Order.CompareTo(r2.Order));
    }

    private void LoadVehicleModel()
    {
        bus = (GameObject) Object.Instantiate(BusPrefab);

        busTransform = bus.transform;
        busWheelBack = busTransform.FindChild("WheelBack");
        busWheelForward = busTransform.FindChild("WheelForward");
    }

    private void NavigateToNextRoute()
    {
        // At the end of the list, looping wraps the index to 0 (with 5 waypoints, 5 becomes 0);
        // without looping the vehicle stops.
        if (routes.Count > nextPointIndex || LoopRoutes)
        {
            if (routes.Count == nextPointIndex)
            {
                nextPointIndex = 0;
            }

            targetPosition = routes[nextPointIndex].Position;

            nextPointIndex++;
        }
        else
        {
            StopVehicle();
        }
    }

    private void RespawnVehicle()
    {
        GenerateVehicleColider();
        InitStartPosition();
    }

    private void RotateBus()
    {
        var velocity = vehicleRigidbody.velocity;

        if (velocity.magnitude > 0)
        {
            // Pitch in degrees comes from the vertical part of the travel direction and is eased
            // toward its target at a rate of 5 per second; heading is eased the same way in the
            // horizontal plane.
            angleZ = Mathf.Lerp(angleZ, Mathf.Asin(velocity.normalized.y)*180/3.1415927f, 5*Time.unscaledDeltaTime);

            // Vertical speed is removed, so heading and wheel spin use horizontal motion only.
            velocity.y = 0;

            vectorXy = Vector3.Slerp(vectorXy, velocity, 5*Time.unscaledDeltaTime);
            vectorXy.Normalize();

            // Points the model's negative x axis along travel, then tilts it about its forward
            // axis by the pitch.
            busTransform.right = -vectorXy;
            busTransform.Rotate(Vector3.forward, -angleZ);

            busWheelBack.Rotate(Vector3.down, Time.unscaledDeltaTime*15*velocity.magnitude);
            busWheelForward.Rotate(Vector3.down, Time.unscaledDeltaTime*15*velocity.magnitude);
        }
    }

    private void StopVehicle()
    {
        // Very high drag halts the sphere; since it stays near the last waypoint, Update keeps
        // calling this each frame.
        vehicleRigidbody.drag = 1000f;
        vehicleConstantForce.force = Vector3.zero;
    }
}
