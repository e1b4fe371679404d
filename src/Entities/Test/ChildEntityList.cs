using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// A child in the list that RootEntityWithSingleComposition owns.
    /// </summary>
    public class ChildEntityList : BaseEntity
    {
        public static readonly Repository<ChildEntityList> Repository = new Repository<ChildEntityList>();

        public string Name { get; set; }
    }
}
