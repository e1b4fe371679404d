// Stand-in for the company's common library: a list of entities, saved with one call.
using System.Collections.Generic;

namespace Fenlalio.CommonLibrary.Entities
{
    public class EntityList<T> : List<T> where T : BaseEntity
    {
    }
}
