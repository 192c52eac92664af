/*
 * Scans the types of every loaded assembly for concrete classes implementing ILionModule, creates
 * one of each and hands all of them a single shared context through OnInitialize.
 */
using System.Linq;

namespace LionStudios.Suite.Core
{
    public interface ILionModule
    {
        int Priority { get; }

        void OnInitialize(global::LionStudios.Suite.Core.LionCoreContext ctx);
    }

    public class LionCoreContext
    {
    }

    public static class LionCore
    {
        // The engine calls this at load: it initializes one instance of each module, lowest Priority first.
        [global::UnityEngine.RuntimeInitializeOnLoadMethod]
        public static void Initialize()
        {
            global::LionStudios.Suite.Core.LionCoreContext ctx = new global::LionStudios.Suite.Core.LionCoreContext();
            // OrderBy is stable, so modules with equal Priority keep the order the scan found them
            // in.
            foreach (global::LionStudios.Suite.Core.ILionModule module in CreateInstances<global::LionStudios.Suite.Core.ILionModule>().OrderBy(m => m.Priority))
            {
                module.OnInitialize(ctx);
            }
        }

        public static System.Collections.Generic.List<T> CreateInstances<T>()
        {
            // Activator.CreateInstance throws for a class without a public parameterless
            // constructor, and since ToList builds every instance first, such a throw stops
            // Initialize before any module is initialized.
            return System.AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .Where(t => typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                .Select(t => (T)System.Activator.CreateInstance(t)).ToList();
        }
    }
}
