/*
 * NUnit fixture that checks that cloning with CleanParents and MarkAsNew detaches a child from its
 * owner. Each of the four composition types owns the inherited CloneEntity, through a list or a
 * single reference. Each test persists the owner, confirms the child's back-reference key equals
 * the owner's Id, then clones the child. It expects the same Name, a different Id and a null
 * back-reference. The remaining tests only run insert paths and pass when no exception is thrown.
 */
using MDAUnitTests.Entities.Base;
using MDAUnitTests.Entities.Test;

using NUnit.Framework;

using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Tests.CloneTests
{
    [TestFixture]
    public class CloneWithoutParentTests : CloneBaseTests
    {
        public override string TestName
        {
            get { return "CloneWithoutParentsTest"; }
        }

        [Test]
        public void CloneWithoutParentTest01()
        {
            CloneCompositionEntity1 comp = new CloneCompositionEntity1() { Name = "Comp 0..*", Comp = new EntityList<CloneBaseEntity>() { CloneEntity } };

            comp.Persist();

            // Persisting the owner is what fills the child's back-reference. Checking it here
            // shows that the null key asserted on the clone comes from CleanParents and not from a
            // link that was never set.
            Assert.IsNotNull(CloneEntity.CloneCompositionEntity1CompId);
            Assert.AreEqual(comp.Id, CloneEntity.CloneCompositionEntity1CompId);

            CloneBaseEntity clone = CloneEntity.Clone(new EntityCloneConfiguration() { MarkAsNew = true, CleanParents = true });

            Assert.IsNotNull(clone);
            Assert.AreEqual(CloneEntity.Name, clone.Name);
            // MarkAsNew gives the clone an Id that differs from the persisted source's.
            Assert.AreNotEqual(CloneEntity.Id, clone.Id);
            Assert.IsNull(clone.CloneCompositionEntity1CompId);
        }

        [Test]
        public void CloneWithoutParentTest02()
        {
            // Same check as the first test, but the owner holds the child through a single
            // reference instead of an EntityList.
            CloneCompositionEntity2 comp = new CloneCompositionEntity2() { Name = "Comp 0..*", Comp = CloneEntity };

            comp.Persist();

            Assert.IsNotNull(CloneEntity.CloneCompositionEntity2CompId);
            Assert.AreEqual(comp.Id, CloneEntity.CloneCompositionEntity2CompId);

            CloneBaseEntity clone = CloneEntity.Clone(new EntityCloneConfiguration() { MarkAsNew = true, CleanParents = true });

            Assert.IsNotNull(clone);
            Assert.AreEqual(CloneEntity.Name, clone.Name);
            Assert.AreNotEqual(CloneEntity.Id, clone.Id);
            Assert.IsNull(clone.CloneCompositionEntity2CompId);
        }

        [Test]
        public void CloneWithoutParentTest03()
        {
            // Single-reference owner of a third composition type, whose own back-reference key on
            // the child is checked.
            CloneCompositionEntity3 comp = new CloneCompositionEntity3() { Name = "Comp 1", Comp = CloneEntity };

            comp.Persist();

            Assert.IsNotNull(CloneEntity.CloneCompositionEntity3CompId);
            Assert.AreEqual(comp.Id, CloneEntity.CloneCompositionEntity3CompId);

            CloneBaseEntity clone = CloneEntity.Clone(new EntityCloneConfiguration() { MarkAsNew = true, CleanParents = true });

            Assert.IsNotNull(clone);
            Assert.AreEqual(CloneEntity.Name, clone.Name);
            Assert.AreNotEqual(CloneEntity.Id, clone.Id);
            Assert.IsNull(clone.CloneCompositionEntity3CompId);
        }

        [Test]
        public void CloneWithoutParentTest04()
        {
            // List-holding owner of a fourth composition type, checked against its own
            // back-reference key.
            CloneCompositionEntity4 comp = new CloneCompositionEntity4() { Name = "Comp 1..*", Comp = new EntityList<CloneBaseEntity>() { CloneEntity } };

            comp.Persist();

            Assert.IsNotNull(CloneEntity.CloneCompositionEntity4CompId);
            Assert.AreEqual(comp.Id, CloneEntity.CloneCompositionEntity4CompId);

            CloneBaseEntity clone = CloneEntity.Clone(new EntityCloneConfiguration() { MarkAsNew = true, CleanParents = true });

            Assert.IsNotNull(clone);
            Assert.AreEqual(CloneEntity.Name, clone.Name);
            Assert.AreNotEqual(CloneEntity.Id, clone.Id);
            Assert.IsNull(clone.CloneCompositionEntity4CompId);
        }

        [Test]
        public void BulkInsertTest01()
        {
            EntityList<CloneBaseEntity> list = new EntityList<CloneBaseEntity>();

            // Builds ten new entities whose Name and Identifier2 are both the loop index, from "0"
            // to "9".
            for (int i = 0; i < 10; i++)
            {
                list.Add(new CloneBaseEntity() { Name = i.ToString(), Identifier2 = i.ToString() });
            }

            // Saves the whole list in one repository call. There is no assertion, so the test only
            // fails if Save throws.
            CloneBaseEntity.Repository.Save(list);
        }

        [Test]
        public void InsertTest01()
        {
            // Inserts a single entity through the repository, where the next test calls Persist on
            // the entity itself.
            CloneBaseEntity.Repository.Save(CloneEntity);
        }

        [Test]
        public void InsertTest02()
        {
            CloneEntity.Persist();
        }
    }
}
