using System;
using System.Collections.Generic;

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
            // The static list holds a strong reference, so an instance stays reachable and its
            // finalizer does not run while it is listed.
            Instances.Add(this);
        }

        ~Multiton()
        {
            Instances.Remove(this);
        }

        /// <summary>
        /// Instance ID to be resolved from JavaScript.
        /// </summary>
        public Guid Id { get; }

        private static readonly List<Multiton<T>> Instances = new List<Multiton<T>>();

        /// <summary>
        /// Returns the first instance whose Id matches, cast to T; gives null when none matches or
        /// the cast fails.
        /// </summary>
        public static T Resolve(Guid id)
        {
            foreach (var instance in Instances)
            {
                if (instance.Id == id)
                {
                    return instance as T;
                }
            }

            return default;
        }
    }
}
