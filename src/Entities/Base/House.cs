using System;

using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Base
{
    /// <summary>
    /// A house, saved through HouseRepository, which also runs the custom update query.
    /// </summary>
    public class House : BaseEntity
    {
        public static readonly HouseRepository Repository = new HouseRepository();

        public bool IsForSale { get; set; }

        public string ViewDescription { get; set; }

        public int NumberOfRooms { get; set; }

        public DateTime BuildDate { get; set; }

        public string Name { get; set; }
    }
}
