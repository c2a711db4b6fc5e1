using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Internal;

namespace Player
{
    // The effects that the game makes from prefabs (explosions, the map's edge, the shield) and the moving scenery
    // that sits in the levels (traffic, a shuttle on its pad, wind turbines, weather, far-off detail). The code names
    // what each script needs (children, fields); which level holds which scenery is the Player's choice, after the
    // maps' names. Scripts are named, as in Scenes.
    public static class Scenery
    {
        public static void Register()
        {
            // GameContent's explosions: the flames' sprite sheet, and the debris of a helicopter or a base (ChunkScript);
            // a wreck's has the wave that grows and harms (ExplosionNew), a rocket's burst none, and a ship's is on water.
            // A destroyed air-defence post leaves a wreck, a renderer that MCalculator sizes to the post.
            Engine.RegisterPrefab("Objects/Explosions/Prefabs/Explosion", () => Explosion("Explosion", false, false, 0));
            Engine.RegisterPrefab("Objects/Explosions/Prefabs/RocketExplosion", () => Explosion("RocketExplosion", false, false, 0));
            Engine.RegisterPrefab("Objects/Explosions/Prefabs/HelicopterExplosion", () => Explosion("HelicopterExplosion", true, false, 3));
            Engine.RegisterPrefab("Objects/Explosions/Prefabs/HelicopterExplosionWater", () => Explosion("HelicopterExplosionWater", true, true, 0));
            Engine.RegisterPrefab("Objects/Explosions/Prefabs/BaseExplosion", () => Explosion("BaseExplosion", true, false, 3));
            Engine.RegisterPrefab("Objects/Explosions/Prefabs/PvoExplosion", () => Explosion("PvoExplosion", true, false, 0));
            Engine.RegisterPrefab("Objects/Explosions/Prefabs/RocketGG", () => Explosion("RocketGG", false, false, 0));
            Engine.RegisterPrefab("Objects/Explosions/Prefabs/SeacraftExplosion", () => Explosion("SeacraftExplosion", true, true, 0));
            Engine.RegisterPrefab("Objects/Explosions/Prefabs/VehicleDestroyed", () => Renderer(new GameObject("VehicleDestroyed")));
            Engine.RegisterPrefab("Prefabs/eff end map", () => Renderer(Scenes.Add(new GameObject("eff end map"), "EffEndMap")));
            Engine.RegisterPrefab("Prefabs/eff shield", Shield);
            Engine.RegisterPrefab("Prefabs/lod", () =>
            {
                var lod = new GameObject("lod");
                for (int i = 0; i < 3; i++)
                {
                    Renderer(Child(lod, "LOD_" + i, new Vector3(i * 1000f, 0f, 0f)));
                }
                return lod;
            });
            Engine.RegisterPrefab("Objects/GroundObjects/Prefabs/bus", () =>
            {
                var bus = Renderer(new GameObject("bus"));
                Child(bus, "WheelBack", new Vector3(-3f, -1f, 0f));
                Child(bus, "WheelForward", new Vector3(3f, -1f, 0f));
                return bus;
            });
        }

        // The scenery of the level of that name.
        public static void Build(string level)
        {
            switch (level)
            {
                case "GreatIndustry":
                    Scenes.Add(new GameObject("MapLODLoader"), "MapLODLoader");
                    Turbine(new Vector3(-600f, 0f, 900f));
                    Turbine(new Vector3(-680f, 0f, 900f));
                    var chimney = Particles(Child(null, "Chimney Smoke", new Vector3(300f, 120f, -400f)));
                    Scenes.Add(chimney, "Assets.Resources.Fenlezo.Effects.ChaosParticleSystemCreatorController");
                    Scenes.Set(chimney, "Assets.Resources.Fenlezo.Effects.ChaosParticleSystemCreatorController", "ParticleSizeSize", 20f);
                    Scenes.Set(chimney, "Assets.Resources.Fenlezo.Effects.ChaosParticleSystemCreatorController", "ParticleLifeTime", 8f);
                    Scenes.Set(chimney, "Assets.Resources.Fenlezo.Effects.ChaosParticleSystemCreatorController", "ParticleColor32", new Color32(90, 90, 90, 160));
                    break;
                case "HongKong":
                    Traffic();
                    Rain();
                    break;
                case "LaunchPad":
                case "LaunchPadNight":
                    Shuttle();
                    break;
                case "IceCanyon":
                    Scenes.Set(Particles(Scenes.Add(new GameObject("Snow"), "Snow")), "Snow", "localPosition", new Vector3(0f, 20f, 30f));
                    var frost = Scenes.Add(Camera.main.gameObject, "FrostEffect");
                    Scenes.Set(frost, "FrostEffect", "PowerColor", AnimationCurve.Linear(0f, 1f, 1f, 0f));
                    Scenes.Set(frost, "FrostEffect", "FlashBack", AnimationCurve.Linear(0f, 1f, 1f, 0f));
                    break;
            }
        }

        private static GameObject Explosion(string name, bool wreck, bool water, int chunks)
        {
            var explosion = Particles(new GameObject(name));
            if (wreck)
            {
                // The wave is a trigger on the layer that rays pass through (Ignore Raycast), so it is not taken for ground.
                explosion.layer = 2;
                var wave = explosion.AddComponent<SphereCollider>();
                wave.isTrigger = true;
                wave.radius = 5f;
                Scenes.Add(explosion, "ExplosionNew");
                Scenes.Set(explosion, "ExplosionNew", "IsWaterExplosion", water);
                // The wave's radius over its ten seconds, as multiples of the first: ten times in a second, then it passes.
                Scenes.Set(explosion, "ExplosionNew", "colliderSizeOverLife", Array("OverLifeFloatStruct",
                    Make("OverLifeFloatStruct", "time", 0f, "value", 1f), Make("OverLifeFloatStruct", "time", 0.1f, "value", 10f),
                    Make("OverLifeFloatStruct", "time", 0.15f, "value", 0f)));
            }

            var flames = Renderer(Scenes.Add(Child(explosion, "Flames", Vector3.zero), "ChaosUVTextureAnimator"));
            Scenes.Set(flames, "ChaosUVTextureAnimator", "Textures", List("ChaosUVTextureAnimation",
                Make("ChaosUVTextureAnimation", "TextureName", "_MainTex", "Columns", 4, "Rows", 4, "Speed", 16f)));
            for (int i = 0; i < chunks; i++)
            {
                var chunk = Scenes.Add(Child(explosion, "Chunk", Vector3.zero), "ChunkScript");
                Scenes.Set(chunk, "ChunkScript", "gravityFactor", 1f);
                Scenes.Set(chunk, "ChunkScript", "forwardFactor", 1f);
                Scenes.Set(chunk, "ChunkScript", "speedFactor", 0.5f);
                Scenes.Set(chunk, "ChunkScript", "velocity", new Vector3(i - 1f, 1f, 1f));
                Scenes.Set(chunk, "ChunkScript", "realLifeTime", 2f);
                Child(chunk, "theSpark", Vector3.zero);
                Child(chunk, "SmokeTrail", Vector3.zero).AddComponent<ParticleEmitter>();
            }
            return explosion;
        }

        // The shield over a helicopter's body: it takes the body's mesh and size (RotateToFaceCamera), flashes on a hit
        // (ChaosHitEffect) and sparks circle round it (ChaosParticleSystemControl).
        private static GameObject Shield()
        {
            var shield = Renderer(new GameObject("eff shield"));
            shield.AddComponent<MeshFilter>();
            Scenes.Add(shield, "RotateToFaceCamera", "ChaosHitEffect");
            Scenes.Set(shield, "ChaosHitEffect", "Animations", List("ChaosHitEffectAnimation",
                Make("ChaosHitEffectAnimation", "MaxTime", 0.5f, "VectorName", "_HitPower", "TargetAnimation", new Vector4(1f, 1f, 1f, 1f),
                    "Curve", AnimationCurve.Linear(0f, 1f, 1f, 0f))));
            var sparks = Particles(Child(shield, "Sparks", Vector3.zero));
            Scenes.Add(sparks, "ChaosParticleSystemControl");
            Scenes.Set(sparks, "ChaosParticleSystemControl", "Type", Enum("ChaosParticleSystemType", "High"));
            Scenes.Set(sparks, "ChaosParticleSystemControl", "EffectType", Enum("ChaosEffectTypeParticleSystem", "Circle"));
            Scenes.Set(sparks, "ChaosParticleSystemControl", "Radius", 8f);
            Scenes.Set(sparks, "ChaosParticleSystemControl", "Count", 8f);
            return shield;
        }

        // A bus that drives the route of the points "Route1" to "Route4", in a loop.
        private static void Traffic()
        {
            var routes = new GameObject("Routes");
            var points = new[] { new Vector3(-300f, 0f, -300f), new Vector3(300f, 0f, -300f), new Vector3(300f, 0f, 300f), new Vector3(-300f, 0f, 300f) };
            for (int i = 0; i < points.Length; i++)
            {
                Child(routes, "Route" + (i + 1), points[i]);
            }
            var traffic = Scenes.Add(new GameObject("TrafficManager"), "TrafficManager");
            Scenes.Set(traffic, "TrafficManager", "BusPrefab", Resources.Load("Objects/GroundObjects/Prefabs/bus"));
            Scenes.Set(traffic, "TrafficManager", "RoutesPrefab", routes);
            Scenes.Set(traffic, "TrafficManager", "RoutesPrefix", "Route");
            Scenes.Set(traffic, "TrafficManager", "Speed", 10);
            Scenes.Set(traffic, "TrafficManager", "LoopRoutes", true);
        }

        // Two layers of drops that fall before the camera and tilt with the player's helicopter.
        private static void Rain()
        {
            var rain = new GameObject("RainDrops");
            rain.transform.parent = Camera.main.transform;
            Child(rain, "Drops 1", new Vector3(0f, 5f, 5f));
            Child(rain, "Drops 2", new Vector3(0f, 5f, 10f));
            Scenes.Add(rain, "RainDrops");
            Scenes.Set(rain, "RainDrops", "DropsMaterial", new Material((Shader)null));
            Scenes.Set(rain, "RainDrops", "Meshes", new List<Mesh> { new Mesh(), new Mesh() });
            Scenes.Set(rain, "RainDrops", "MaxDistances", new List<float> { 10f, 10f });
            Scenes.Set(rain, "RainDrops", "DropsSpeed", new List<float> { 10f, 15f });
            Scenes.Set(rain, "RainDrops", "Phase", new List<float> { 0f, 0.5f });
        }

        // The shuttle on its pad: it lifts off when a round has less than thirty seconds left, its fire and the pad's
        // smoke lit, the pad's collider gone; touching the shuttle destroys a helicopter (ShuttleStartCollider).
        private static void Shuttle()
        {
            var shuttle = Renderer(Scenes.Add(new GameObject("Shuttle"), "ShuttleStart", "ShuttleStartCollider"));
            shuttle.transform.position = new Vector3(0f, 0f, 800f);
            shuttle.AddComponent<BoxCollider>().size = new Vector3(20f, 80f, 20f);
            var fire = Particles(Child(shuttle, "Fire", new Vector3(0f, -40f, 0f)));
            fire.SetActive(false);
            var smoke = Particles(Child(null, "Pad Smoke", new Vector3(0f, 0f, 800f)));
            smoke.SetActive(false);
            var pad = Child(null, "Pad Collider", new Vector3(0f, -10f, 800f));
            pad.AddComponent<BoxCollider>().size = new Vector3(60f, 20f, 60f);
            Scenes.Set(shuttle, "ShuttleStart", "ParticleSystemObject", fire);
            Scenes.Set(shuttle, "ShuttleStart", "StationarParticleSystemObjects", new[] { smoke });
            Scenes.Set(shuttle, "ShuttleStart", "StaticCollisionObject", pad);
            Scenes.Set(shuttle, "ShuttleStart", "ShuttleSpeed", 5f);
            Scenes.Set(shuttle, "ShuttleStart", "ShuttleAccel", 0.5f);
            Scenes.Set(shuttle, "ShuttleStart", "ShuttleDelayStart", 3f);
            Scenes.Set(shuttle, "ShuttleStart", "PlayAudio", true);
        }

        private static void Turbine(Vector3 position)
        {
            var turbine = Renderer(Scenes.Add(Child(null, "Wind Turbine", position), "WindRotorAnimation"));
            Renderer(Child(turbine, "wind_rotor", new Vector3(0f, 60f, 0f)));
        }

        private static GameObject Child(GameObject parent, string name, Vector3 localPosition)
        {
            var child = new GameObject(name);
            if (parent != null)
            {
                child.transform.parent = parent.transform;
            }
            child.transform.localPosition = localPosition;
            return child;
        }

        private static GameObject Renderer(GameObject gameObject)
        {
            gameObject.AddComponent<MeshRenderer>();
            return gameObject;
        }

        private static GameObject Particles(GameObject gameObject)
        {
            gameObject.AddComponent<ParticleSystem>();
            gameObject.AddComponent<ParticleSystemRenderer>();
            return gameObject;
        }

        // An object of a serializable class of the game, with its fields set (name, value, name, value, ...).
        private static object Make(string type, params object[] fields)
        {
            var made = Activator.CreateInstance(Scenes.GameType(type));
            for (int i = 0; i < fields.Length; i += 2)
            {
                made.GetType().GetField((string)fields[i], BindingFlags.Public | BindingFlags.Instance).SetValue(made, fields[i + 1]);
            }
            return made;
        }

        private static Array Array(string type, params object[] items)
        {
            var array = System.Array.CreateInstance(Scenes.GameType(type), items.Length);
            System.Array.Copy(items, array, items.Length);
            return array;
        }

        private static IList List(string type, params object[] items)
        {
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(Scenes.GameType(type)));
            foreach (var item in items)
            {
                list.Add(item);
            }
            return list;
        }

        private static object Enum(string type, string name)
        {
            return System.Enum.Parse(Scenes.GameType(type), name);
        }
    }
}
