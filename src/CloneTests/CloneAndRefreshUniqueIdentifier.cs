/*
 * NUnit fixture that checks that cloning with refreshed unique identifiers gives the clone
 * identifiers different from its persisted source. It covers a lone entity and a composition
 * owning one child, using the inherited CloneEntity and AssertDiferentUniqueIdentifiers.
 */
using System;
using System.Linq;

using MDAUnitTests.Entities.Test;
using MDAUnitTests.Entities.Base;

using NUnit.Framework;

using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Tests.CloneTests
{
    [TestFixture]
    public class CloneAndRefreshUniqueIdentifier : CloneBaseTests
    {
        /// <summary>
        /// Static and shared by both tests, with only RefreshUniqueIdentifiers switched on.
        /// </summary>
        private static EntityCloneConfiguration cfg = new EntityCloneConfiguration() { RefreshUniqueIdentifiers = true };

        public override String TestName
        {
            get { return "CloneAndRefreshUniqueIdentifierTest"; }
        }

        [Test]
        public void CloneAndRefreshUniqueIdentifierTest01()
        {
            CloneEntity.Persist();

            CloneBaseEntity clone = CloneEntity.Clone(cfg);

            AssertDiferentUniqueIdentifiers(clone, CloneEntity);
        }

        [Test]
        public void CloneAndRefreshUniqueIdentifierTest02()
        {
            CloneCompositionEntity1 comp = new CloneCompositionEntity1() { Name = "Comp 0..*", Comp = new EntityList<CloneBaseEntity>() { CloneEntity } };

            comp.Persist();

            CloneCompositionEntity1 clone = comp.Clone(cfg);

            AssertDiferentUniqueIdentifiers(clone, comp);
            // The child inside the cloned composition is checked too, so the refresh must reach
            // composed children and not just the root.
            AssertDiferentUniqueIdentifiers(clone.Comp.First(), comp.Comp.First());
        }
    }
}
