/*
 * Maps each HelicopterModelType to a prefab path under a Resources folder and loads that asset
 * with Unity's Resources.Load. There are three parallel lookups: the helicopter model, its
 * cockpit, and a hangar variant of the model. Each method is a switch that only chooses a path
 * string, followed by a single load call. The class holds no state, so the methods can be called
 * in any order. A type not named in a switch falls back to the MD500 assets, and the result is the
 * untyped asset, which is null when nothing exists at the chosen path.
 */
using System;
using UnityEngine;


namespace Assets.Resources.Objects.Helicopters.Scripts
{
    public static class HelicopterUtils
    {
        /// <summary>
        /// Returns the helicopter prefab as a plain UnityEngine.Object, so the caller must cast or
        /// instantiate it. The result is null if no asset lies at the chosen path, which depends on
        /// the exact file names, including spaces and the " sh" suffix. For example, Ah64 resolves
        /// to "Objects/Helicopters/Prefabs/heli_apache sh".
        /// </summary>
        public static UnityEngine.Object LoadHelicopter(HelicopterModelType helicopterModelType)
        {
            // Declared without a value because every switch branch, including default, assigns it
            // before the load, which satisfies C# definite assignment.
            string path;

            switch(helicopterModelType)
            {
                case HelicopterModelType.Ka52:
                    path = "Objects/Helicopters/Prefabs/heli_ka52 sh";
                    break;
                case HelicopterModelType.Ka58:
                    path = "Objects/Helicopters/Prefabs/heli_ka58 sh";
                    break;
                // Ka85 resolves to "heli_ka85" without the " sh" suffix here, while
                // LoadHelicopterForHangar uses "heli_ka85 sh", so the two methods can return
                // different assets for this type.
                case HelicopterModelType.Ka85:
                    path = "Objects/Helicopters/Prefabs/heli_ka85";
                    break;
                case HelicopterModelType.Mi24:
                    path = "Objects/Helicopters/Prefabs/heli_mi24 sh";
                    break;
                case HelicopterModelType.Mi28:
                    path = "Objects/Helicopters/Prefabs/heli_mi28 sh";
                    break;
                // Rah66 and Rah66Shambi both load "heli_comanche sh", so the two types share one
                // prefab, and changing that asset affects both.
                case HelicopterModelType.Rah66:
                    path = "Objects/Helicopters/Prefabs/heli_comanche sh";
                    break;
                case HelicopterModelType.Ah64:
                    path = "Objects/Helicopters/Prefabs/heli_apache sh";
                    break;
                case HelicopterModelType.Uh1:
                    path = "Objects/Helicopters/Prefabs/heli_uh1 sh";
                    break;
                case HelicopterModelType.As332:
                    path = "Objects/Helicopters/Prefabs/heli_as332 sh";
                    break;
                case HelicopterModelType.Pah2:
                    path = "Objects/Helicopters/Prefabs/heli_pah2 sh";
                    break;
                case HelicopterModelType.Ah1W:
                    path = "Objects/Helicopters/Prefabs/heli_ah1w sh";
                    break;
                case HelicopterModelType.Mi8:
                    path = "Objects/Helicopters/Prefabs/heli_mi8 sh";
                    break;
                case HelicopterModelType.Md500:
                    path = "Objects/Helicopters/Prefabs/heli_md500 sh";
                    break;
                case HelicopterModelType.Ka50:
                    path = "Objects/Helicopters/Prefabs/heli_ka50 sh";
                    break;
                case HelicopterModelType.Uh60:
                    path = "Objects/Helicopters/Prefabs/heli_uh60 sh";
                    break;
                case HelicopterModelType.At99:
                    path = "Objects/Helicopters/Prefabs/heli_at99 sh";
                    break;
                case HelicopterModelType.X2:
                    path = "Objects/Helicopters/Prefabs/heli_x2 sh";
                    break;
                case HelicopterModelType.Ch14:
                    path = "Objects/Helicopters/Prefabs/heli_ch14 sh";
                    break;
                case HelicopterModelType.W3A:
                    path = "Objects/Helicopters/Prefabs/heli_w3a sh";
                    break;
                case HelicopterModelType.Lynx:
                    path = "Objects/Helicopters/Prefabs/heli_westland sh";
                    break;
                case HelicopterModelType.Csh2:
                    path = "Objects/Helicopters/Prefabs/heli_csh sh";
                    break;
                case HelicopterModelType.Rah66Shambi:
                    path = "Objects/Helicopters/Prefabs/heli_comanche sh";
                    break;
                // Z10's path has no " sh" suffix in this method and in LoadHelicopterForHangar,
                // unlike most other types here.
                case HelicopterModelType.Z10:
                    path = "Objects/Helicopters/Prefabs/heli_z10";
                    break;
                // Any value without its own case lands here, including an integer cast to the
                // enum, and loads the MD500 prefab instead of returning null. A newly added enum
                // member therefore silently shows as an MD500 until it gets its own case.
                default:
                    path = "Objects/Helicopters/Prefabs/heli_md500 sh";
                    break;
            }
            // Resources.Load takes a path relative to a Resources folder, without a file
            // extension; the path strings above rely on this form.
            return UnityEngine.Resources.Load(path);
        }

        /// <summary>
        /// Loads the cockpit prefab for a type. It mirrors LoadHelicopter case by case but swaps
        /// the " sh" suffix for " cockpit", and the caller gets null when the asset is missing.
        /// </summary>
        public static UnityEngine.Object LoadHelicopterCockpit(HelicopterModelType helicopterModelType)
        {
            string path;

            switch(helicopterModelType)
            {
                case HelicopterModelType.Ka52:
                    path = "Objects/Helicopters/Prefabs/heli_ka52 cockpit";
                    break;
                case HelicopterModelType.Ka58:
                    path = "Objects/Helicopters/Prefabs/heli_ka58 cockpit";
                    break;
                // Ka85 has no cockpit path of its own and reuses "heli_ka58 cockpit", so Ka58 and
                // Ka85 share one cockpit asset.
                case HelicopterModelType.Ka85:
                    path = "Objects/Helicopters/Prefabs/heli_ka58 cockpit";
                    break;
                case HelicopterModelType.Mi24:
                    path = "Objects/Helicopters/Prefabs/heli_mi24 cockpit";
                    break;
                case HelicopterModelType.Mi28:
                    path = "Objects/Helicopters/Prefabs/heli_mi28 cockpit";
                    break;
                case HelicopterModelType.Rah66:
                    path = "Objects/Helicopters/Prefabs/heli_comanche cockpit";
                    break;
                case HelicopterModelType.Ah64:
                    path = "Objects/Helicopters/Prefabs/heli_apache cockpit";
                    break;
                case HelicopterModelType.Uh1:
                    path = "Objects/Helicopters/Prefabs/heli_uh1 cockpit";
                    break;
                case HelicopterModelType.As332:
                    path = "Objects/Helicopters/Prefabs/heli_as332 cockpit";
                    break;
                case HelicopterModelType.Pah2:
                    path = "Objects/Helicopters/Prefabs/heli_pah2 cockpit";
                    break;
                case HelicopterModelType.Ah1W:
                    path = "Objects/Helicopters/Prefabs/heli_ah1w cockpit";
                    break;
                case HelicopterModelType.Mi8:
                    path = "Objects/Helicopters/Prefabs/heli_mi8 cockpit";
                    break;
                case HelicopterModelType.Md500:
                    path = "Objects/Helicopters/Prefabs/heli_md500 cockpit";
                    break;
                case HelicopterModelType.Ka50:
                    path = "Objects/Helicopters/Prefabs/heli_ka50 cockpit";
                    break;
                case HelicopterModelType.Uh60:
                    path = "Objects/Helicopters/Prefabs/heli_uh60 cockpit";
                    break;
                case HelicopterModelType.At99:
                    path = "Objects/Helicopters/Prefabs/heli_at99 cockpit";
                    break;
                case HelicopterModelType.X2:
                    path = "Objects/Helicopters/Prefabs/heli_x2 cockpit";
                    break;
                case HelicopterModelType.Ch14:
                    path = "Objects/Helicopters/Prefabs/heli_ch14 cockpit";
                    break;
                case HelicopterModelType.W3A:
                    path = "Objects/Helicopters/Prefabs/heli_w3a cockpit";
                    break;
                case HelicopterModelType.Lynx:
                    path = "Objects/Helicopters/Prefabs/heli_westland cockpit";
                    break;
                case HelicopterModelType.Csh2:
                    path = "Objects/Helicopters/Prefabs/heli_csh cockpit";
                    break;
                // Rah66Shambi reuses the Rah66 cockpit, matching how LoadHelicopter maps both
                // types to the same comanche model.
                case HelicopterModelType.Rah66Shambi:
                    path = "Objects/Helicopters/Prefabs/heli_comanche cockpit";
                    break;
                // Z10 does use a " cockpit" path here, even though its model path in the other two
                // methods has no suffix.
                case HelicopterModelType.Z10:
                    path = "Objects/Helicopters/Prefabs/heli_z10 cockpit";
                    break;
                // Unlisted types get the MD500 cockpit, which matches the MD500 fallback in the
                // model loaders, so the model and cockpit stay paired for unknown values.
                default:
                    path = "Objects/Helicopters/Prefabs/heli_md500 cockpit";
                    break;
            }

            // Returns the untyped asset; no cast to GameObject is done here, so a caller expecting
            // a GameObject must check the type itself.
            return UnityEngine.Resources.Load(path);
        }

        /// <summary>
        /// Loads the model shown in the hangar. The switch matches LoadHelicopter line for line,
        /// except that Ka85 maps to "heli_ka85 sh". A path edited in one of the two methods must
        /// therefore be edited in the other unless the two are meant to differ.
        /// </summary>
        public static UnityEngine.Object LoadHelicopterForHangar(HelicopterModelType helicopterModelType)
        {
            string path;

            switch(helicopterModelType)
            {
                case HelicopterModelType.Ka52:
                    path = "Objects/Helicopters/Prefabs/heli_ka52 sh";
                    break;
                case HelicopterModelType.Ka58:
                    path = "Objects/Helicopters/Prefabs/heli_ka58 sh";
                    break;
                // This is the only case whose path differs from LoadHelicopter: "heli_ka85 sh"
                // here versus "heli_ka85" there.
                case HelicopterModelType.Ka85:
                    path = "Objects/Helicopters/Prefabs/heli_ka85 sh";
                    break;
                case HelicopterModelType.Mi24:
                    path = "Objects/Helicopters/Prefabs/heli_mi24 sh";
                    break;
                case HelicopterModelType.Mi28:
                    path = "Objects/Helicopters/Prefabs/heli_mi28 sh";
                    break;
                case HelicopterModelType.Rah66:
                    path = "Objects/Helicopters/Prefabs/heli_comanche sh";
                    break;
                case HelicopterModelType.Ah64:
                    path = "Objects/Helicopters/Prefabs/heli_apache sh";
                    break;
                case HelicopterModelType.Uh1:
                    path = "Objects/Helicopters/Prefabs/heli_uh1 sh";
                    break;
                case HelicopterModelType.As332:
                    path = "Objects/Helicopters/Prefabs/heli_as332 sh";
                    break;
                case HelicopterModelType.Pah2:
                    path = "Objects/Helicopters/Prefabs/heli_pah2 sh";
                    break;
                case HelicopterModelType.Ah1W:
                    path = "Objects/Helicopters/Prefabs/heli_ah1w sh";
                    break;
                case HelicopterModelType.Mi8:
                    path = "Objects/Helicopters/Prefabs/heli_mi8 sh";
                    break;
                case HelicopterModelType.Md500:
                    path = "Objects/Helicopters/Prefabs/heli_md500 sh";
                    break;
                case HelicopterModelType.Ka50:
                    path = "Objects/Helicopters/Prefabs/heli_ka50 sh";
                    break;
                case HelicopterModelType.Uh60:
                    path = "Objects/Helicopters/Prefabs/heli_uh60 sh";
                    break;
                case HelicopterModelType.At99:
                    path = "Objects/Helicopters/Prefabs/heli_at99 sh";
                    break;
                case HelicopterModelType.X2:
                    path = "Objects/Helicopters/Prefabs/heli_x2 sh";
                    break;
                case HelicopterModelType.Ch14:
                    path = "Objects/Helicopters/Prefabs/heli_ch14 sh";
                    break;
                case HelicopterModelType.W3A:
                    path = "Objects/Helicopters/Prefabs/heli_w3a sh";
                    break;
                case HelicopterModelType.Lynx:
                    path = "Objects/Helicopters/Prefabs/heli_westland sh";
                    break;
                case HelicopterModelType.Csh2:
                    path = "Objects/Helicopters/Prefabs/heli_csh sh";
                    break;
                case HelicopterModelType.Rah66Shambi:
                    path = "Objects/Helicopters/Prefabs/heli_comanche sh";
                    break;
                // The same suffix-less Z10 path as in LoadHelicopter, so the hangar and the model
                // loader return the same Z10 asset.
                case HelicopterModelType.Z10:
                    path = "Objects/Helicopters/Prefabs/heli_z10";
                    break;
                // The same MD500 fallback as in the other two methods, so an unknown type shows
                // the MD500 in the hangar rather than failing.
                default:
                    path = "Objects/Helicopters/Prefabs/heli_md500 sh";
                    break;
            }
            // A single load per call with nothing stored, so repeated calls pass the path to
            // Resources.Load each time.
            return UnityEngine.Resources.Load(path);
        }
    }
}
