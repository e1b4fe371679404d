// Stand-in for the company's common library: cloning of entities and, with the same
// configuration, of their compositions; references stay shared.
using System;
using System.Collections;

namespace Fenlalio.CommonLibrary.Entities
{
    public static class EntityCloneExtensions
    {
        public static T Clone<T>(this T entity, bool markAsNew) where T : BaseEntity
        {
            return entity.Clone(new EntityCloneConfiguration { MarkAsNew = markAsNew });
        }

        public static T Clone<T>(this T entity, EntityCloneConfiguration configuration) where T : BaseEntity
        {
            var copy = (T)entity.Copy();
            if (configuration.MarkAsNew)
            {
                copy.Id = 0;
                copy.VersionNumber = 0;
            }
            if (configuration.CleanParents)
            {
                foreach (var parentReference in BaseEntity.ParentReferences(copy.GetType()))
                {
                    parentReference.SetValue(copy, null);
                }
            }
            if (configuration.RefreshUniqueIdentifiers && copy is UniqueIdentifiedBaseEntity identified)
            {
                identified.UniqueIdentifier = Guid.NewGuid().ToString();
            }
            foreach (var composition in BaseEntity.Compositions(copy.GetType()))
            {
                var value = composition.GetValue(entity);
                if (value is BaseEntity child)
                {
                    composition.SetValue(copy, child.Clone(configuration));
                }
                else if (value is IList children)
                {
                    var list = (IList)Activator.CreateInstance(value.GetType());
                    foreach (BaseEntity item in children)
                    {
                        list.Add(item.Clone(configuration));
                    }
                    composition.SetValue(copy, list);
                }
            }
            return copy;
        }
    }
}
