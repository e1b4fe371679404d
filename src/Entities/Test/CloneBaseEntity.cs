/*
 * A uniquely identified child that any of the four clone composition entities can own. Each owner
 * type has its own nullable Id property, which the ParentReference attribute ties to that type.
 */
using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// The child of each clone composition; Numb is set by the database's triggers.
    /// </summary>
    public class CloneBaseEntity : UniqueIdentifiedBaseEntity
    {
        public static readonly Repository<CloneBaseEntity> Repository = new Repository<CloneBaseEntity>();

        public string Name { get; set; }

        public string Identifier2 { get; set; }

        public int Numb { get; set; }

        /// <summary>
        /// Nullable, so a child under one owner type can leave the Ids for the other three types
        /// unset.
        /// </summary>
        [ParentReference(typeof(CloneCompositionEntity1))]
        public int? CloneCompositionEntity1CompId { get; set; }

        [ParentReference(typeof(CloneCompositionEntity2))]
        public int? CloneCompositionEntity2CompId { get; set; }

        [ParentReference(typeof(CloneCompositionEntity3))]
        public int? CloneCompositionEntity3CompId { get; set; }

        [ParentReference(typeof(CloneCompositionEntity4))]
        public int? CloneCompositionEntity4CompId { get; set; }
    }
}
