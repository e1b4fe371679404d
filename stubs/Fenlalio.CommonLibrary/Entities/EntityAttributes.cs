// Stand-in for the company's common library: the marks that tell owned entities from references.
using System;

namespace Fenlalio.CommonLibrary.Entities
{
    /// <summary>
    /// An entity or list of entities that its owner persists and clones with itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CompositionAttribute : Attribute
    {
    }

    /// <summary>
    /// The Id of the child's owner of the given type, filled when the owner persists its
    /// compositions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ParentReferenceAttribute : Attribute
    {
        public ParentReferenceAttribute(Type ownerType)
        {
            OwnerType = ownerType;
        }

        public Type OwnerType { get; }
    }
}
