/*
 * NUnit fixture that runs the same pre- and post-update checks across Persist, repository Save of
 * the entity, and repository Save of a one-item list. Each test starts from an entity that has
 * already been inserted and then changed, so every save path performs an update.
 */
using MDAUnitTests.Entities.Test;

using NUnit.Framework;

using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Tests.UniqueIdentifierTests
{
    [TestFixture]
    public class UpdateUniqueIdentifiedEntityTests : UniqueIdentifiersTestBase
    {
        #region Properties

        public override string TestName
        {
            get { return "UpdateTests"; }
        }

        #endregion

        #region Methods

        protected override void BeforeTestMethod()
        {
            // The base call must come first, because it creates the UniqueIdentifiedEntity that is
            // persisted next.
            base.BeforeTestMethod();

            // Inserting here makes each test's save an update rather than an insert.
            UniqueIdentifiedEntity.Persist();
            // Changing Numb after the insert, from 13 to 14, gives the update something to write
            // before the pre-update checks run.
            UniqueIdentifiedEntity.Numb = UniqueIdentifiedEntity.Numb + 1;
        }

        [Test]
        public void UpdateTest01()
        {
            AssertPreUpdatedCloneBaseEntity(UniqueIdentifiedEntity);

            UniqueIdentifiedEntity.Persist();

            AssertPostUpdatedCloneBaseEntity(UniqueIdentifiedEntity);
        }

        [Test]
        public void UpdateTest02()
        {
            AssertPreUpdatedCloneBaseEntity(UniqueIdentifiedEntity);

            CloneBaseEntity.Repository.Save(UniqueIdentifiedEntity);

            AssertPostUpdatedCloneBaseEntity(UniqueIdentifiedEntity);
        }

        [Test]
        public void UpdateTest03()
        {
            AssertPreUpdatedCloneBaseEntity(UniqueIdentifiedEntity);

            // Wraps the entity in a list so the list overload of Save is exercised with the same
            // update expectations.
            EntityList<CloneBaseEntity> list = new EntityList<CloneBaseEntity>() { UniqueIdentifiedEntity };

            CloneBaseEntity.Repository.Save(list);

            AssertPostUpdatedCloneBaseEntity(UniqueIdentifiedEntity);
        }

        #endregion
    }
}
