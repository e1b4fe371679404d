// Stand-in for the company's common library: an entity with an identifier that stays unique
// outside its table.
namespace Fenlalio.CommonLibrary.Entities
{
    public abstract class UniqueIdentifiedBaseEntity : BaseEntity
    {
        /// <summary>
        /// Null until the first insert gives it a new Guid.
        /// </summary>
        public string UniqueIdentifier { get; set; }
    }
}
