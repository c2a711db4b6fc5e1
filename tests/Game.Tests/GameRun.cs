/*
 * Runs the Player inside a collectible AssemblyLoadContext and drives it by text commands through
 * reflection. The constructor points the game's prefs store and server address at the given
 * values, creates a Player.Session that writes to a private StringWriter, and calls Start, so a
 * run is live once constructed. Run sends commands and returns only the text they printed. Type,
 * Get and Call look names up in this run's own loaded assemblies, so they reach this run's statics
 * and not another run's. Dispose quits, shuts the engine down and unloads the context.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;

namespace Game.Tests
{
    // One start of the Player, driven by its own commands. Each run loads the Player, the game and the
    // engine stand-in afresh (their statics too), so a second run on the same PlayerPrefs file is a restart.
    public sealed class GameRun : IDisposable
    {
        /// <summary>
        /// Collectible so that Dispose can unload it; every Type lookup searches only this
        /// context's assemblies.
        /// </summary>
        private readonly AssemblyLoadContext context;
        /// <summary>
        /// Everything the Player prints is appended here, and Run cuts its answer out of it.
        /// </summary>
        private readonly StringWriter output = new StringWriter();
        private readonly object session;
        private readonly MethodInfo execute;

        /// <summary>
        /// A null prefsFile gets a fresh temp path and a null serverUrl becomes "". The statics are
        /// set before the Session is created and started, so the Player sees them from its first
        /// command; platform must name a RuntimePlatform member or Enum.Parse throws.
        /// </summary>
        public GameRun(string prefsFile = null, string serverUrl = null, string platform = null)
        {
            PrefsFile = prefsFile ?? NewPrefsFile();
            context = new Isolated(typeof(Player.Session).Assembly.Location);
            // Player, UnityEngine and Game are loaded by name first because Type only finds
            // assemblies already loaded into the context, and Static needs them.
            var player = context.LoadFromAssemblyName(typeof(Player.Session).Assembly.GetName());
            context.LoadFromAssemblyName(new AssemblyName("UnityEngine"));
            context.LoadFromAssemblyName(new AssemblyName("Game"));
            Static("UnityEngine.Internal.PlayerPrefsStore", "Path", PrefsFile);
            Static("UnityEngine.Internal.HostMap", "ServerUrl", serverUrl ?? "");
            if (platform != null)
            {
                Static("UnityEngine.Internal.Engine", "Platform", Enum.Parse(Type("UnityEngine.RuntimePlatform"), platform));
            }
            var type = player.GetType("Player.Session");
            session = Activator.CreateInstance(type, (TextWriter)output);
            execute = type.GetMethod("Execute");
            type.GetMethod("Start").Invoke(session, null);
        }

        public string PrefsFile { get; private set; }

        public string Output => output.ToString();

        public static string NewPrefsFile()
        {
            return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
        }

        // Runs Player commands; returns what they printed.
        public string Run(params string[] commands)
        {
            // Output length before the commands, e.g. 120 characters: the answer is whatever was
            // printed from index 120 on.
            int start = output.GetStringBuilder().Length;
            foreach (var command in commands)
            {
                execute.Invoke(session, new object[] { command });
            }
            return output.ToString().Substring(start);
        }

        // The game's type of that full name, as loaded in this run.
        public Type Type(string name)
        {
            // Takes the first loaded assembly that knows the name, and throws ArgumentException
            // when none does.
            return context.Assemblies.Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                   ?? throw new ArgumentException("no type " + name);
        }

        // Reads a static member chain such as ("Profile", "Pilot.Gold").
        public object Get(string type, string path)
        {
            object value = null;
            Type current = Type(type);
            foreach (var name in path.Split('.'))
            {
                // The first segment is read as a static member because value is still null; later
                // ones as instance members. For ("Profile", "Pilot.Gold"), static Pilot is read,
                // then Gold on it; a property is tried before a field.
                var flags = BindingFlags.Public | BindingFlags.NonPublic | (value == null ? BindingFlags.Static : BindingFlags.Instance);
                var property = current.GetProperty(name, flags);
                value = property != null ? property.GetValue(value) : current.GetField(name, flags).GetValue(value);
                // Later segments are looked up on the runtime type of the value, not on the
                // declared member type.
                current = value?.GetType();
            }
            return value;
        }

        // Calls a static method of the game by name.
        public object Call(string type, string method, params object[] args)
        {
            // Keeps overloads with the right name whose parameters beyond the given args all have
            // defaults.
            var candidates = Type(type).GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                .Where(m => m.Name == method && m.GetParameters().Length >= args.Length
                            && m.GetParameters().Skip(args.Length).All(p => p.HasDefaultValue)).ToList();
            // The fewest-parameter match wins; First throws when nothing matched.
            var chosen = candidates.OrderBy(m => m.GetParameters().Length).First();
            // Missing trailing args take their defaults: Call("X", "M", a) on M(a, b = 5) invokes
            // M(a, 5).
            var all = args.Concat(chosen.GetParameters().Skip(args.Length).Select(p => p.DefaultValue)).ToArray();
            return chosen.Invoke(null, all);
        }

        private void Static(string type, string property, object value)
        {
            Type(type).GetProperty(property).SetValue(null, value);
        }

        public void Dispose()
        {
            // Order matters: the Player quits, the engine shuts down, and only then is the context
            // unloaded.
            Run("quit");
            Type("UnityEngine.Internal.Engine").GetMethod("Shutdown").Invoke(null, null);
            context.Unload();
        }

        private sealed class Isolated : AssemblyLoadContext
        {
            private readonly AssemblyDependencyResolver resolver;

            public Isolated(string mainAssembly) : base(isCollectible: true)
            {
                resolver = new AssemblyDependencyResolver(mainAssembly);
            }

            protected override Assembly Load(AssemblyName name)
            {
                // Returning null hands Newtonsoft.Json to the default context, so every run shares
                // the test process's copy.
                if (name.Name == "Newtonsoft.Json")
                {
                    return null;
                }
                // Other names are resolved against the Player's dependencies; unresolved ones also
                // fall back to the default context.
                var path = resolver.ResolveAssemblyToPath(name);
                return path != null ? LoadFromAssemblyPath(path) : null;
            }
        }
    }
}
