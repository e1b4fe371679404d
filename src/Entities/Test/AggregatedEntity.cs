using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// A plain named entity for the repository context checks.
    /// </summary>
    public class AggregatedEntity : BaseEntity
    {
        public static readonly Repository<AggregatedEntity> Repository = new Repository<AggregatedEntity>();

        public string Name { get; set; }
    }
}
