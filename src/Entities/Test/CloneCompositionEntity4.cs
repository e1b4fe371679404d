using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Test
{
    /// <summary>
    /// Owns a list of at least one clone base entity (1..*).
    /// </summary>
    public class CloneCompositionEntity4 : UniqueIdentifiedBaseEntity
    {
        public static readonly Repository<CloneCompositionEntity4> Repository = new Repository<CloneCompositionEntity4>();

        public string Name { get; set; }

        [Composition]
        public EntityList<CloneBaseEntity> Comp { get; set; }
    }
}
