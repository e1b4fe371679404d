namespace MDAUnitTests.Entities.Base
{
    /// <summary>
    /// The values of the custom update query, passed as @Id, @ViewDescription and @NumberOfRooms.
    /// </summary>
    public class HouseCustomUpdateQueryParameters
    {
        public int Id { get; set; }

        public string ViewDescription { get; set; }

        public int NumberOfRooms { get; set; }
    }
}
