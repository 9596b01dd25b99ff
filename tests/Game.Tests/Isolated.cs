using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a static test body in a fresh load of the engine stand-in, the game, the host and these tests,
/// as a new start of the program would: the game keeps its state in statics (singletons, the
/// managers' lists), so each run begins with none of another test's state.
/// </summary>
public static class Isolated
{
    static readonly string[] own = { "UnityEngine", "Game", "Host", "Game.Tests" };

    class Context : AssemblyLoadContext
    {
        public Context() : base(isCollectible: true) { }

        protected override Assembly Load(AssemblyName name)
        {
            return own.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
        }
    }

    public static void Run(Delegate body, params object[] args)
    {
        var context = new Context();
        try
        {
            Assembly tests = context.LoadFromAssemblyName(typeof(Isolated).Assembly.GetName());
            MethodInfo method = tests.GetType(body.Method.DeclaringType.FullName)
                .GetMethod(body.Method.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            method.Invoke(null, args);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
        finally
        {
            context.Unload();
        }
    }
}
