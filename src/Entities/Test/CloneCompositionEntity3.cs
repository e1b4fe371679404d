/*
 * A uniquely identified owner of one clone base entity through the composed Comp property, which
 * stays null until assigned. Its code matches CloneCompositionEntity2 apart from the type name.
 */
using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// Owns exactly one clone base entity (1).
    /// </summary>
    public class CloneCompositionEntity3 : UniqueIdentifiedBaseEntity
    {
        public static readonly Repository<CloneCompositionEntity3> Repository = new Repository<CloneCompositionEntity3>();

        public string Name { get; set; }

        [Composition]
        public CloneBaseEntity Comp { get; set; }
    }
}
