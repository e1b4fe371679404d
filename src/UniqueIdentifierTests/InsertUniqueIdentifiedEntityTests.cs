/*
 * NUnit fixture that runs the same pre- and post-insert checks on a fresh unsaved entity across
 * three save paths. The paths are Persist on the entity, repository Save of the entity, and
 * repository Save of a one-item EntityList. The base class builds UniqueIdentifiedEntity anew
 * before each test, so every test starts from an unsaved instance.
 */
using MDAUnitTests.Entities.Test;

using NUnit.Framework;

using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Tests.UniqueIdentifierTests
{
    [TestFixture]
    public class InsertUniqueIdentifiedEntityTests : UniqueIdentifiersTestBase
    {
        #region Properties

        public override string TestName
        {
            get { return "InsertTests"; }
        }

        #endregion

        #region Methods

        [Test]
        public void InsertTest01()
        {
            AssertPreInsertCloneBaseEntity(UniqueIdentifiedEntity);

            UniqueIdentifiedEntity.Persist();

            AssertPostInsertCloneBaseEntity(UniqueIdentifiedEntity);
        }

        [Test]
        public void InsertTest02()
        {
            AssertPreInsertCloneBaseEntity(UniqueIdentifiedEntity);

            CloneBaseEntity.Repository.Save(UniqueIdentifiedEntity);

            AssertPostInsertCloneBaseEntity(UniqueIdentifiedEntity);
        }

        [Test]
        public void InsertTest03()
        {
            AssertPreInsertCloneBaseEntity(UniqueIdentifiedEntity);

            // Wraps the single entity in a list so the list overload of Save is exercised with the
            // same expectations.
            EntityList<CloneBaseEntity> list = new EntityList<CloneBaseEntity>() { UniqueIdentifiedEntity };

            CloneBaseEntity.Repository.Save(list);

            AssertPostInsertCloneBaseEntity(UniqueIdentifiedEntity);
        }

        #endregion
    }
}
