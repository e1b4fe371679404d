/*
 * Holds one required and one optional reference to an aggregation entity, each beside an Id
 * property, plus two lists of such entities. Each Id getter reads the referenced entity's Id while
 * the reference is set, and otherwise the value last assigned.
 */
using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// Refers to aggregation entities it does not own; each foreign key follows its referenced
    /// entity's Id while the reference is set.
    /// </summary>
    public class AggregationAttributesEntity : BaseEntity
    {
        public static readonly Repository<AggregationAttributesEntity> Repository = new Repository<AggregationAttributesEntity>();

        private int aggregationId;

        private int? nullableAggregationId;

        public AggregationEntity Aggregation { get; set; }

        public AggregationEntity NullableAggregation { get; set; }

        public int AggregationId
        {
            get { return Aggregation != null ? Aggregation.Id : aggregationId; }
            // The setter only writes the backing field: with Aggregation.Id 7, assigning 3 still
            // reads 7, and after Aggregation is set to null it reads 3.
            set { aggregationId = value; }
        }

        public int? NullableAggregationId
        {
            // Null only when the reference is unset and no Id was assigned.
            get { return NullableAggregation != null ? NullableAggregation.Id : nullableAggregationId; }
            set { nullableAggregationId = value; }
        }

        /// <summary>
        /// Get-only and initialized, so neither list is ever null; callers add to it rather than
        /// replace it.
        /// </summary>
        public EntityList<AggregationEntity> AggregationList { get; } = new EntityList<AggregationEntity>();

        public EntityList<AggregationEntity> NullableAggregationList { get; } = new EntityList<AggregationEntity>();
    }
}
