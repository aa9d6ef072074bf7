using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One start of the game through the example host, in an assembly load context of its own, so
/// each start begins with fresh statics as a new run of the program does. The saved prefs stay
/// in the file that Prefs names, so a second Game on the same file is a restart.
/// </summary>
sealed class Game
{
    static readonly string Dir = Path.GetDirectoryName(typeof(Game).Assembly.Location);
    readonly Assembly[] assemblies;
    readonly object host;
    public readonly string Prefs;

    public Game(string scene = "MainMenu", string prefs = null, string lang = "en_US.UTF-8")
    {
        Prefs = prefs ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Prefs);
        Environment.SetEnvironmentVariable("LANG", lang);
        Environment.SetEnvironmentVariable("LC_ALL", null);
        var context = new Fresh();
        assemblies = Fresh.Own.Select(n => context.LoadFromAssemblyName(new AssemblyName(n))).ToArray();
        host = Activator.CreateInstance(Type("Host"));
        Capture(() => host.GetType().GetMethod("Open").Invoke(host, new object[] { scene }));
    }

    /// <summary>Types the commands into the host; returns what the game printed.</summary>
    public string Run(params string[] commands) =>
        Capture(() => { foreach (var c in commands) host.GetType().GetMethod("Execute").Invoke(host, new object[] { c }); });

    public string Screen() => Run("screen");

    static string Capture(Action action)
    {
        var before = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(before); }
        return output.ToString();
    }

    /// <summary>Loads its own copy of the game, its stand-ins and the host; the rest is shared.</summary>
    sealed class Fresh : AssemblyLoadContext
    {
        internal static readonly string[] Own = { "Stubs", "Game", "Example" };
        public Fresh() : base(isCollectible: true) { }
        protected override Assembly Load(AssemblyName name) =>
            Own.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(Dir, name.Name + ".dll")) : null;
    }

    public Type Type(string name) => assemblies.SelectMany(a => a.GetTypes()).First(t => t.FullName == name);

    /// <summary>Calls a static method of the game or its stand-ins, by type and method name.</summary>
    public object Static(string type, string method, params object[] args) =>
        Type(type).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(null, args);

    public object StaticValue(string type, string member) =>
        (object)Type(type).GetProperty(member)?.GetValue(null) ?? Type(type).GetField(member).GetValue(null);

    /// <summary>The component of that class in the loaded scene, as the host finds it.</summary>
    public dynamic Component(string type) => Static("UnityEngine.Object", "FindObjectOfType", Type(type));

    /// <summary>An active object of the loaded scene, by name.</summary>
    public dynamic Find(string name) => Static("UnityEngine.GameObject", "Find", name);

    public int Pref(string key) => (int)Static("UnityEngine.PlayerPrefs", "GetInt", key);
    public void SetPref(string key, int value) => Static("UnityEngine.PlayerPrefs", "SetInt", key, value);
    public int Errors => (int)StaticValue("UnityEngine.Engine", "Errors");
}
