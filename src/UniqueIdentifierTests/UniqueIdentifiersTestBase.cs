/*
 * Base for the unique-identifier fixtures. It rebuilds an unsaved CloneBaseEntity before every
 * test. Its assertion helpers wrap the inherited unique-identifier checks and add the Numb value
 * expected after an insert or an update.
 */
using MDAUnitTests.Entities.Test;
using MDAUnitTests.Entities.Base;

using NUnit.Framework;

using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Tests.UniqueIdentifierTests
{
    public class UniqueIdentifiersTestBase : TestsBase
    {
        protected CloneBaseEntity UniqueIdentifiedEntity
        {
            get;
            set;
        }

        protected override void BeforeTestMethod()
        {
            base.BeforeTestMethod();

            // A new instance per test keeps one test's saved state from leaking into the next.
            UniqueIdentifiedEntity = new CloneBaseEntity() { Name = "DummyName1", Identifier2 = "ID2" };
        }

        protected void AssertPreInsertCloneBaseEntity(CloneBaseEntity entity)
        {
            AssertPreInsertUniqueIdentifiedEntity(entity);
        }

        protected void AssertPostInsertCloneBaseEntity(CloneBaseEntity entity)
        {
            AssertPostInsertUniqueIdentifiedEntity(entity);

            // The tests never set Numb before inserting, so the value 13 must be written during
            // the insert.
            Assert.AreEqual(13, entity.Numb);
        }

        protected void AssertPreUpdatedCloneBaseEntity(CloneBaseEntity entity)
        {
            AssertPreUpdateUniqueIdentifiedEntity(entity);
        }

        protected void AssertPostUpdatedCloneBaseEntity(CloneBaseEntity entity)
        {
            AssertPostUpdatedUniqueIdentifiedEntity(entity);

            // Update tests raise Numb by one before saving, from 13 to 14, yet 7 is expected
            // afterwards. The update path therefore writes Numb itself.
            Assert.AreEqual(7, entity.Numb);
        }
    }
}
