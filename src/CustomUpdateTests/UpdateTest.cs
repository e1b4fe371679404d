/*
 * NUnit fixture for a custom update query issued through the House repository. Both tests insert a
 * House, update it once with Persist, then run HouseCustomUpdate by Id and compare the original
 * instance with the returned one. Inside a RepositoryContext, the original instance also shows the
 * new values and version and equals the result. Without a context, it keeps its old state and
 * differs from the result.
 */
using System;

using MDAUnitTests.Entities.Base;

using NUnit.Framework;

using Fenlalio.CommonLibrary.Entities;

using MDAUnitTests.Entities.Test;

namespace MDAUnitTests.Entities.Tests.CustomUpdateTests
{
    [TestFixture]
    public class UpdateTest : TestsBase
    {
        #region Methods

        public override string TestName
        {
            get { return "CustomUpdateTest"; }
        }

        [Test]
        public void UpdateTestWithContext()
        {
            House house = new House()
            {
                IsForSale = true,
                ViewDescription = "Test0",
                NumberOfRooms = 0,
                BuildDate = DateTime.UtcNow,
                Name = "Unit Test"
            };

            // Everything from the first Persist to the custom update runs in one context. The
            // asserts on house after HouseCustomUpdate depend on that scope.
            using (RepositoryContext context = new RepositoryContext())
            {
                Assert.IsTrue(house.IsNew);

                house.Persist();

                Assert.IsFalse(house.IsNew);
                // The first Persist of a new entity leaves VersionNumber at 1 and clears IsDirty.
                Assert.AreEqual(house.VersionNumber, 1);
                Assert.IsFalse(house.IsDirty);

                Assert.AreEqual(house.ViewDescription, "Test0");

                house.ViewDescription = "Test1";
                house.NumberOfRooms = 1;

                // Setting properties after a save marks the entity dirty, so the next Persist
                // writes an update.
                Assert.IsTrue(house.IsDirty);

                house.Persist();

                // The update raises the version from 1 to 2.
                Assert.AreEqual(house.VersionNumber, 2);
                Assert.IsFalse(house.IsDirty);

                Assert.AreEqual(house.ViewDescription, "Test1");

                HouseCustomUpdateQueryParameters parameters = new HouseCustomUpdateQueryParameters() { Id = house.Id, ViewDescription = "Test2", NumberOfRooms = 2 };

                // Updates ViewDescription and NumberOfRooms for the row with house.Id and returns
                // a House carrying the result.
                House clone = House.Repository.HouseCustomUpdate(parameters);

                // house was never persisted again, yet it now shows version 3 and "Test2". Inside
                // the context, the custom update reaches the instance already held there.
                Assert.AreEqual(house.VersionNumber, 3);
                Assert.IsFalse(house.IsDirty);

                Assert.AreEqual(house.ViewDescription, "Test2");

                Assert.AreEqual(clone.VersionNumber, 3);
                Assert.IsFalse(clone.IsDirty);

                Assert.AreEqual(clone.ViewDescription, "Test2");

                Assert.AreEqual(house, clone);
            }
        }

        [Test]
        public void UpdateTestWithoutContext()
        {
            House house = new House()
            {
                IsForSale = true,
                ViewDescription = "Test0",
                NumberOfRooms = 0,
                BuildDate = DateTime.UtcNow,
                Name = "Unit Test"
            };

            Assert.IsTrue(house.IsNew);

            house.Persist();

            Assert.IsFalse(house.IsNew);
            Assert.AreEqual(house.VersionNumber, 1);
            Assert.IsFalse(house.IsDirty);

            Assert.AreEqual(house.ViewDescription, "Test0");

            house.ViewDescription = "Test1";
            house.NumberOfRooms = 1;

            Assert.IsTrue(house.IsDirty);

            house.Persist();

            Assert.AreEqual(house.VersionNumber, 2);
            Assert.IsFalse(house.IsDirty);

            Assert.AreEqual(house.ViewDescription, "Test1");

            HouseCustomUpdateQueryParameters parameters = new HouseCustomUpdateQueryParameters() { Id = house.Id, ViewDescription = "Test2", NumberOfRooms = 2 };

            House clone = House.Repository.HouseCustomUpdate(parameters);

            // Outside a context, house stays at version 2 with "Test1", while the returned clone
            // has version 3 with "Test2". The two instances are not equal.
            Assert.AreEqual(house.VersionNumber, 2);
            Assert.IsFalse(house.IsDirty);

            Assert.AreEqual(house.ViewDescription, "Test1");

            Assert.AreEqual(clone.VersionNumber, 3);
            Assert.IsFalse(clone.IsDirty);

            Assert.AreEqual(clone.ViewDescription, "Test2");

            Assert.AreNotEqual(house, clone);
        }

        #endregion
    }
}
