using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// An entity that others refer to without owning it.
    /// </summary>
    public class AggregationEntity : BaseEntity
    {
        public static readonly Repository<AggregationEntity> Repository = new Repository<AggregationEntity>();

        public string Name { get; set; }
    }
}
