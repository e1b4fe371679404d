/*
 * A uniquely identified owner of a single clone base entity through Comp, which is marked as a
 * composition and stays null until assigned.
 */
using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// Owns a single clone base entity.
    /// </summary>
    public class CloneCompositionEntity2 : UniqueIdentifiedBaseEntity
    {
        public static readonly Repository<CloneCompositionEntity2> Repository = new Repository<CloneCompositionEntity2>();

        public string Name { get; set; }

        [Composition]
        public CloneBaseEntity Comp { get; set; }
    }
}
