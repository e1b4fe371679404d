// Stand-in for the company's common library: the identity map of entities persisted or loaded
// while the context is open.
using System;
using System.Collections.Generic;

namespace Fenlalio.CommonLibrary.Entities
{
    public class RepositoryContext : IDisposable
    {
        private readonly RepositoryContext previous = Current;

        private readonly Dictionary<(Type, int), BaseEntity> entities = new Dictionary<(Type, int), BaseEntity>();

        internal static RepositoryContext Current { get; private set; }

        public RepositoryContext()
        {
            Current = this;
        }

        internal BaseEntity Find(Type type, int id)
        {
            return entities.GetValueOrDefault((type, id));
        }

        internal void Add(BaseEntity entity)
        {
            entities[(entity.GetType(), entity.Id)] = entity;
        }

        /// <summary>
        /// Makes the context that was current before this one current again.
        /// </summary>
        public void Dispose()
        {
            Current = previous;
        }
    }
}
