/*
 * Builds the prefabs the game loads by resource path. Each factory makes a fresh GameObject tree,
 * adds game scripts by type name through Scenes.Add and fills their fields through Scenes.Set.
 * Register hands Engine one factory per fixed path, plus HelicopterModel, which picks helicopter
 * paths by prefix. It also calls Hud.Register and MissionExtension.Register. The small helpers
 * return the object they were given, so calls nest, and Scenes.BuildLevel reuses
 * BonusObjectManager for each level. No state is kept between factories.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Internal;

namespace Player
{
    // The prefabs that the game loads by path and that need components; every other path gives a
    // blank placeholder. Each is a list of components, with the children that the code looks up by name.
    public static class Prefabs
    {
        /// <summary>
        /// Only factories are registered here, so nothing is built until a path is loaded, and each
        /// load builds a new tree.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefabs(HelicopterModel);
            Hud.Register();
            Engine.RegisterPrefab("Prefabs/eff bullet", () =>
            {
                // The look of the player's own bullets (ChaosEffectBullet), which the bullet turns on for them.
                var bullet = Scenes.Add(new GameObject("eff bullet"), "Bullet");
                // The ChaosEffectBullet sits on a child, not on the root that carries Bullet, so
                // the Bullet's field has to point across to it.
                var own = Scenes.Add(Child(bullet, "player bullet"), "ChaosEffectBullet");
                own.AddComponent<MeshRenderer>();
                // Scenes.Set finds the target through GetComponent, so this must follow both Add
                // calls; it stores the child's component in Bullet.playerBullet.
                Scenes.Set(bullet, "Bullet", "playerBullet", own.GetComponent(Scenes.GameType("ChaosEffectBullet")));
                return bullet;
            });
            Engine.RegisterPrefab("Prefabs/eff rocket", () => WithChildren(Scenes.Add(new GameObject("eff rocket"), "Rocket"), "body", "tail"));
            // Trail adds a third child, "trail", after "body" and "tail".
            Engine.RegisterPrefab("Prefabs/eff rocket autoaiming", () => Trail(WithChildren(Scenes.Add(new GameObject("eff rocket autoaiming"), "RocketWithAutoAiming"), "body", "tail")));
            Engine.RegisterPrefab("Prefabs/eff bullet_start", () => Particles(Scenes.Add(new GameObject("eff bullet_start"), "EffFire")));
            Engine.RegisterPrefab("Prefabs/eff rocket_start", () =>
            {
                var effect = Scenes.Add(new GameObject("eff rocket_start"), "EffRocketStart");
                Particles(Child(effect, "fire"));
                Particles(Child(effect, "smoke"));
                return effect;
            });
            Engine.RegisterPrefab("Objects/Weapons/IRCMPrefab", () => WithChildren(Scenes.Add(new GameObject("IRCMPrefab"), "IRCM"), "trail"));
            // A replay's helicopters, homing rockets and flares (MissionDescriptionVideo), and its ear on the camera.
            Engine.RegisterPrefab("Objects/Helicopters/Prefabs/HelicopterVideoPrefab", () => Scenes.Add(new GameObject("HelicopterVideoPrefab"), "HelicopterVideo"));
            Engine.RegisterPrefab("Prefabs/eff rocket autoaiming video", () => Trail(WithChildren(Scenes.Add(new GameObject("eff rocket autoaiming video"), "RocketWithAutoAimingVideo"), "body", "tail")));
            Engine.RegisterPrefab("Objects/Weapons/IRCMVideoPrefab", () => WithChildren(Scenes.Add(new GameObject("IRCMVideoPrefab"), "IRCMVideo"), "trail"));
            Engine.RegisterPrefab("Objects/AudioObjects/Prefabs/AudioListenerObject", () =>
            {
                var listener = new GameObject("AudioListenerObject");
                listener.AddComponent<AudioListener>();
                return listener;
            });
            Engine.RegisterPrefab("Objects/BonusObjects/Prefabs/bonus bullets", () => Bonus("bonus bullets", "Bullets"));
            Engine.RegisterPrefab("Objects/BonusObjects/Prefabs/bonus rocket", () => Bonus("bonus rocket", "Rockets"));
            Engine.RegisterPrefab("Objects/BonusObjects/Prefabs/bonus ring", () => Bonus("bonus ring", null));
            Engine.RegisterPrefab("Objects/BonusObjects/Prefabs/bonus parashute", () =>
            {
                // The object gets two scripts, and only ParachuteLogic gets a field set, its
                // Canopy pointing at the "canopy" child.
                var bonus = Scenes.Add(new GameObject("bonus parashute"), "Game.Assets.Scripts.Development.ParashuteBonusObject", "ParachuteLogic");
                bonus.AddComponent<BoxCollider>();
                Scenes.Set(bonus, "ParachuteLogic", "Canopy", Child(bonus, "canopy"));
                return bonus;
            });
            Engine.RegisterPrefab("Objects/BonusObjects/Prefabs/BonusObjectManagerGI", () => BonusObjectManager("BonusObjectManagerGI"));
            foreach (var target in new[] { "target 1", "target 2", "target 3" })
            {
                // Each lambda captures its own copy of the name, so each path builds the object it
                // is named after.
                string name = target;
                // For example "target 2" registers "Objects/Missions/Prefabs/target 2", a root
                // named "target 2" with MissionObject.
                Engine.RegisterPrefab("Objects/Missions/Prefabs/" + name, () => MissionObject(name, "MissionObject"));
            }
            foreach (var pvo in new[] { "pvoBullet", "pvoRocket", "pvoBulletAuto", "pvoRocketAuto" })
            {
                string name = pvo;
                Engine.RegisterPrefab("Objects/Missions/Prefabs/" + name, () => MissionObject(name, "PvoRocketObject"));
            }
            Engine.RegisterPrefab("Objects/Missions/Prefabs/base", () => MissionObject("base", "MainTargetObject"));
            Engine.RegisterPrefab("Objects/Missions/Prefabs/ship", () => MissionObject("ship", "ShipObject"));
            Engine.RegisterPrefab("Objects/Missions/Prefabs/guardShip", () => MissionObject("guardShip", "ShipObject"));
            // The people in the fire of the SOS mission: animated figures standing around the burning point, each of
            // which runs to the helicopter once it hovers near.
            Engine.RegisterPrefab("Objects/Missions/Prefabs/runningPeoples", () =>
            {
                var people = new GameObject("runningPeoples");
                for (int i = 0; i < 5; i++)
                {
                    var man = Child(people, "man " + (i + 1));
                    man.AddComponent<Animation>();
                    // The angle step 1.2566 puts the five men on a circle of radius 40 round (338,
                    // 0, -1950): i = 0 is at (378, 0, -1950), and i = 1 at about (350.4, 0,
                    // -1912.0).
                    man.transform.position = new Vector3(338f + 40f * Mathf.Cos(i * 1.2566f), 0f, -1950f + 40f * Mathf.Sin(i * 1.2566f));
                }
                return people;
            });
            foreach (var zone in new[] { "greatIndustryPVOpatrolCollision_Attack_prefab", "greatIndustryPVOpatrolCollision_Defense_prefab" })
            {
                string name = zone;
                Engine.RegisterPrefab("Objects/Missions/Prefabs/" + name, () =>
                {
                    var area = new GameObject(name);
                    // The area is a 400 by 100 by 400 box, with no other components.
                    area.AddComponent<BoxCollider>().size = new Vector3(400f, 100f, 400f);
                    return area;
                });
            }
            MissionExtension.Register();
        }

        // The flying models: a body of physics (the explosions' waves reach the helicopter through it), the body,
        // rotors, muzzles and the "Helicopter" collider that hits look for.
        private static Func<GameObject> HelicopterModel(string path)
        {
            // The path match ignores case, and any path containing "cockpit" is excluded. A null
            // result tells Engine that this resolver does not build the path.
            if (!path.StartsWith("Objects/Helicopters/Prefabs/heli_", StringComparison.OrdinalIgnoreCase) || path.Contains("cockpit"))
            {
                return null;
            }
            return () =>
            {
                // The root takes the last path segment as its name, e.g. "heli_2" from
                // ".../Prefabs/heli_2".
                var root = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                // Gravity is off, so the body moves only under forces the game applies.
                root.AddComponent<Rigidbody>().useGravity = false;
                var body = Child(Child(root, "bodyObject"), "body");
                body.AddComponent<MeshRenderer>();
                body.AddComponent<MeshFilter>();
                WithChildren(body, "rotor", "rotor2", "rotor_back", "fire_left", "fire_right", "rocket_start_left", "rocket_start_right");
                var hitBox = Child(body, "Helicopter");
                // Layer 8 is "Helicopter" in ProjectSettings' layer list.
                hitBox.layer = 8;
                hitBox.AddComponent<BoxCollider>().size = new Vector3(6f, 3f, 12f);
                return root;
            };
        }

        // A level's ammunition pickups: the manager with the points where it puts bullets and rockets.
        public static GameObject BonusObjectManager(string name)
        {
            var manager = Scenes.Add(new GameObject(name), "BonusObjectManager");
            // Bullets go at the corners (300, 120, 300) and (-300, 120, -300), rockets at the
            // other two, all 120 up.
            Scenes.Set(manager, "BonusObjectManager", "BulletBonusObjectPositions", Points(manager, "bullets", new Vector3(300f, 120f, 300f), new Vector3(-300f, 120f, -300f)));
            Scenes.Set(manager, "BonusObjectManager", "RocketBonusObjectPositions", Points(manager, "rockets", new Vector3(300f, 120f, -300f), new Vector3(-300f, 120f, 300f)));
            return manager;
        }

        private static List<GameObject> Points(GameObject parent, string name, params Vector3[] positions)
        {
            var points = new List<GameObject>();
            foreach (var position in positions)
            {
                // Names count from 1, so two points become "bullets 1" and "bullets 2".
                var point = Child(parent, name + " " + (points.Count + 1));
                point.transform.position = position;
                points.Add(point);
            }
            return points;
        }

        private static GameObject Bonus(string name, string countField)
        {
            var bonus = Scenes.Add(new GameObject(name), "BonusObjectBase");
            bonus.AddComponent<BoxCollider>().size = new Vector3(10f, 10f, 10f);
            // The ring passes null, so its BonusObjectBase keeps the field's own default; bullets
            // and rockets get 10.
            if (countField != null)
            {
                Scenes.Set(bonus, "BonusObjectBase", countField, 10);
            }
            return bonus;
        }

        // A mission object with the "collider" child whose parent the hits look up.
        private static GameObject MissionObject(string name, string component)
        {
            var mission = Scenes.Add(new GameObject(name), component);
            // The 20-unit box sits on the "collider" child, not the root, so a hit reaches the
            // scripted object through the collider's parent.
            Child(mission, "collider").AddComponent<BoxCollider>().size = new Vector3(20f, 20f, 20f);
            return mission;
        }

        // The smoke trail behind a homing rocket (TrailEffect).
        private static GameObject Trail(GameObject rocket)
        {
            // The ParticleSystem is added before TrailEffect, both on the "trail" child, and the
            // rocket itself is returned.
            Scenes.Add(Particles(Child(rocket, "trail")), "Fenlezo.Effects.Scripts.TrailEffect");
            return rocket;
        }

        private static GameObject Particles(GameObject gameObject)
        {
            gameObject.AddComponent<ParticleSystem>();
            return gameObject;
        }

        private static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            // The new object starts at the world origin, and setting transform.parent keeps that
            // world position.
            child.transform.parent = parent.transform;
            return child;
        }

        private static GameObject WithChildren(GameObject parent, params string[] names)
        {
            foreach (var name in names)
            {
                Child(parent, name);
            }
            // Returning the parent lets this wrap Scenes.Add and sit inside Trail in one
            // expression.
            return parent;
        }
    }
}
