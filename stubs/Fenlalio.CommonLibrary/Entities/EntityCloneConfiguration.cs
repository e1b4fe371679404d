// Stand-in for the company's common library: what a clone of an entity keeps and what it renews.
namespace Fenlalio.CommonLibrary.Entities
{
    public class EntityCloneConfiguration
    {
        /// <summary>
        /// Id and VersionNumber go back to 0, so the copy is inserted when persisted.
        /// </summary>
        public bool MarkAsNew { get; set; }

        /// <summary>
        /// Each owner-Id property of the copy is set to null.
        /// </summary>
        public bool CleanParents { get; set; }

        /// <summary>
        /// Every uniquely identified entity in the copy gets a new identifier.
        /// </summary>
        public bool RefreshUniqueIdentifiers { get; set; }
    }
}
