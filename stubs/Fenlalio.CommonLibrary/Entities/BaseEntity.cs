// Stand-in for the company's common library: an entity stored in the table named after its
// class, one column for each public read-write property of simple type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenlalio.CommonLibrary.Entities
{
    public abstract class BaseEntity
    {
        private object[] loadedValues;

        public int Id { get; internal set; }

        public int VersionNumber { get; internal set; }

        public bool IsNew
        {
            get { return Id <= 0; }
        }

        /// <summary>
        /// A new entity, or one whose stored values differ from those at its last load or save.
        /// </summary>
        public bool IsDirty
        {
            get { return IsNew || loadedValues == null || !StoredValues().SequenceEqual(loadedValues); }
        }

        /// <summary>
        /// Inserts a new entity, updates a dirty one, reads the row back and registers the entity
        /// in the open repository context; then persists its compositions.
        /// </summary>
        public void Persist()
        {
            var columns = StoredProperties(GetType()).Select(property => property.Name).ToList();
            if (IsNew)
            {
                if (this is UniqueIdentifiedBaseEntity identified && identified.UniqueIdentifier == null)
                {
                    identified.UniqueIdentifier = Guid.NewGuid().ToString();
                }
                var sql = "INSERT INTO " + GetType().Name + " (" + string.Join(", ", columns) + ", VersionNumber) VALUES ("
                    + string.Join(", ", columns.Select(column => "@" + column)) + ", 1) RETURNING Id";
                using (var command = EntityDatabase.CreateCommand(sql, this))
                {
                    Id = Convert.ToInt32(command.ExecuteScalar());
                }
                Written();
            }
            else if (IsDirty)
            {
                var sql = "UPDATE " + GetType().Name + " SET " + string.Join(", ", columns.Select(column => column + " = @" + column))
                    + ", VersionNumber = VersionNumber + 1 WHERE Id = @Id";
                using (var command = EntityDatabase.CreateCommand(sql, this))
                {
                    command.ExecuteNonQuery();
                }
                Written();
            }
            foreach (var composition in Compositions(GetType()))
            {
                foreach (var child in Children(composition.GetValue(this)))
                {
                    foreach (var parentReference in ParentReferences(child.GetType()).Where(property => property.GetCustomAttribute<ParentReferenceAttribute>().OwnerType == GetType()))
                    {
                        parentReference.SetValue(child, Id);
                    }
                    child.Persist();
                }
            }
        }

        private void Written()
        {
            Refresh();
            RepositoryContext.Current?.Add(this);
        }

        /// <summary>
        /// Reads this entity's row into it, which leaves it clean; false when there is no row.
        /// </summary>
        internal bool Refresh()
        {
            using (var command = EntityDatabase.CreateCommand("SELECT * FROM " + GetType().Name + " WHERE Id = @Id", new { Id }))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read())
                {
                    return false;
                }
                VersionNumber = reader.GetInt32(reader.GetOrdinal("VersionNumber"));
                foreach (var property in StoredProperties(GetType()))
                {
                    property.SetValue(this, EntityDatabase.Read(reader, property.Name, property.PropertyType));
                }
            }
            loadedValues = StoredValues();
            return true;
        }

        internal BaseEntity Copy()
        {
            return (BaseEntity)MemberwiseClone();
        }

        private object[] StoredValues()
        {
            return StoredProperties(GetType()).Select(property => property.GetValue(this)).ToArray();
        }

        private static IEnumerable<PropertyInfo> StoredProperties(Type type)
        {
            return type.GetProperties().Where(property => property.SetMethod != null && property.SetMethod.IsPublic && EntityDatabase.IsSimple(property.PropertyType));
        }

        internal static IEnumerable<PropertyInfo> Compositions(Type type)
        {
            return type.GetProperties().Where(property => property.IsDefined(typeof(CompositionAttribute)));
        }

        internal static IEnumerable<PropertyInfo> ParentReferences(Type type)
        {
            return type.GetProperties().Where(property => property.IsDefined(typeof(ParentReferenceAttribute)));
        }

        private static IEnumerable<BaseEntity> Children(object composition)
        {
            return composition as IEnumerable<BaseEntity> ?? (composition is BaseEntity child ? new[] { child } : Enumerable.Empty<BaseEntity>());
        }
    }
}
