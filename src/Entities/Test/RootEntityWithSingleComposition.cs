using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// Owns one child and a list of children, which it persists with itself.
    /// </summary>
    public class RootEntityWithSingleComposition : BaseEntity
    {
        public static readonly Repository<RootEntityWithSingleComposition> Repository = new Repository<RootEntityWithSingleComposition>();

        public string Name { get; set; }

        [Composition]
        public ChildEntity SimpleComposition { get; set; }

        [Composition]
        public EntityList<ChildEntityList> ListComposition { get; set; }
    }
}
