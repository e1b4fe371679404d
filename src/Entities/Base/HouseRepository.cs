using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Base
{
    public class HouseRepository : Repository<House>
    {
        /// <summary>
        /// Updates the view and rooms of the house with the given Id and returns it as read back,
        /// the instance of the open repository context if it holds one.
        /// </summary>
        public House HouseCustomUpdate(HouseCustomUpdateQueryParameters parameters)
        {
            Execute("UPDATE House SET ViewDescription = @ViewDescription, NumberOfRooms = @NumberOfRooms, VersionNumber = VersionNumber + 1 WHERE Id = @Id", parameters);
            return GetById(parameters.Id);
        }
    }
}
