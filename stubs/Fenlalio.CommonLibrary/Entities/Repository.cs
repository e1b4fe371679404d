// Stand-in for the company's common library: saves and loads the entities of one type.
namespace Fenlalio.CommonLibrary.Entities
{
    public class Repository<T> where T : BaseEntity, new()
    {
        public void Save(T entity)
        {
            entity.Persist();
        }

        public void Save(EntityList<T> entities)
        {
            foreach (var entity in entities)
            {
                entity.Persist();
            }
        }

        /// <summary>
        /// The instance that the open repository context holds for this Id, refreshed from its
        /// row, else a new one; null when there is no row.
        /// </summary>
        public T GetById(int id)
        {
            var entity = (T)RepositoryContext.Current?.Find(typeof(T), id) ?? new T { Id = id };
            if (!entity.Refresh())
            {
                return null;
            }
            RepositoryContext.Current?.Add(entity);
            return entity;
        }

        /// <summary>
        /// Runs SQL on the current business transaction, with a parameter @Name for each
        /// property of the parameters object.
        /// </summary>
        protected int Execute(string sql, object parameters)
        {
            using (var command = EntityDatabase.CreateCommand(sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }
    }
}
