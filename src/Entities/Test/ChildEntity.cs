using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// The single child that RootEntityWithSingleComposition owns.
    /// </summary>
    public class ChildEntity : BaseEntity
    {
        public static readonly Repository<ChildEntity> Repository = new Repository<ChildEntity>();

        public string Name { get; set; }
    }
}
