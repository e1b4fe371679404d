/*
 * A uniquely identified owner whose Comp list of clone base entities is marked as a composition.
 * Comp has a setter and no initializer, so it is null until assigned.
 */
using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// Owns a list of clone base entities (0..*).
    /// </summary>
    public class CloneCompositionEntity1 : UniqueIdentifiedBaseEntity
    {
        public static readonly Repository<CloneCompositionEntity1> Repository = new Repository<CloneCompositionEntity1>();

        public string Name { get; set; }

        [Composition]
        public EntityList<CloneBaseEntity> Comp { get; set; }
    }
}
