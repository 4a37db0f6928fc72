using System;
using System.Runtime.CompilerServices;

namespace SoldeRo {
    /// <summary>
    /// Registry of live instances that can be looked up by Guid; every subclass instance joins on
    /// construction.
    /// </summary>
    internal class Multiton<T> where T : class
    {
        protected Multiton(Guid id)
        {
            Id = id;
            // The static table holds a weak reference, so an instance the caller drops can still be
            // collected, and its entry goes with it.
            Instances.Add(this, null);
        }

        ~Multiton()
        {
            Instances.Remove(this);
        }

        /// <summary>
        /// Instance ID to be resolved from JavaScript.
        /// </summary>
        public Guid Id { get; }

        private static readonly ConditionalWeakTable<Multiton<T>, object> Instances = new ConditionalWeakTable<Multiton<T>, object>();

        /// <summary>
        /// Returns the first instance whose Id matches, cast to T; gives null when none matches or
        /// the cast fails.
        /// </summary>
        public static T Resolve(Guid id)
        {
            foreach (var instance in Instances)
            {
                if (instance.Key.Id == id)
                {
                    return instance.Key as T;
                }
            }

            return default;
        }
    }
}
