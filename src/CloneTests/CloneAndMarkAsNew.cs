/*
 * Checks that cloning a persisted composite entity with Clone(true) gives a new object graph. Each
 * of the four tests builds a different CloneCompositionEntity type around the CloneEntity prepared
 * in setup. It persists the entity, clones it and passes the clone to the matching AssertIsNew
 * overload, which also checks the composed children.
 */
using MDAUnitTests.Entities.Test;
using NUnit.Framework;
using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Tests.CloneTests {
    [TestFixture]
    public class CloneAndMarkAsNew:CloneBaseTests
    {
        #region overrides
        /// <summary>
        /// The base setup uses this as the business transaction name.
        /// </summary>
        public override string TestName {
            get {
                return "CloneAndMarkAsNewTests";
            }
        }
        #endregion overrides

        #region tests
        [Test]
        public void CloneTest01()
        {
            // CloneEntity is rebuilt before each test, so every test persists a fresh child; here
            // it is the only member of a list composition.
            var ent1 = new CloneCompositionEntity1 {
                Name = "Comp 0..*",
                Comp = new EntityList<CloneBaseEntity>() { CloneEntity}
            };
            // The source is persisted before cloning, so the check runs against a saved original.
            ent1.Persist();
            var ent2 = ent1.Clone(true);
            AssertIsNew(ent2);
        }

        [Test]
        public void CloneTest02()
        {
            // Single-reference composition; the matching overload checks Comp only when it is set.
            var ent1 = new CloneCompositionEntity2 {
                Name = "Comp 0..*",
                Comp = CloneEntity
            };
            ent1.Persist();
            var ent2 = ent1.Clone(true);
            AssertIsNew(ent2);
        }

        [Test]
        public void CloneTest03()
        {
            var ent1 = new CloneCompositionEntity3 {
                Name = "Comp 1",
                Comp = CloneEntity
            };
            ent1.Persist();
            var ent2 = ent1.Clone(true);
            AssertIsNew(ent2);
        }

        [Test]
        public void CloneTest04()
        {
            // List composition again, handled by its own AssertIsNew overload.
            var ent1 = new CloneCompositionEntity4 {
                Name = "Comp 1..*",
                Comp = new EntityList<CloneBaseEntity>() { CloneEntity}
            };
            ent1.Persist();
            var ent2 = ent1.Clone(true);
            AssertIsNew(ent2);
        }
        #endregion tests
    }
}
