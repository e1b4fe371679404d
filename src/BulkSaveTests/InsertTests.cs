/*
 * Tests inserts through the entity repositories and the repository context, using the base
 * fixture's per-test business transaction and its pre- and post-insert asserters. Each reference
 * test saves the referenced AggregationEntity first. It then checks that the dependent
 * AggregationAttributesEntity is still unsaved but already sees the saved entity, including its Id
 * through the key property. Finally it saves the dependent and checks that the referenced entity
 * stayed at version 1. The list test does the same with ten pairs saved as batches, and the
 * context tests check that persisted objects and their compositions come back as the same
 * instances.
 */
using MDAUnitTests.Entities.Test;
using NUnit.Framework;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Tests.BulkSaveTests {
    [TestFixture]
    public class InsertTests : BulkSaveTestsBase
    {
        #region test setup and tear down
		
		/// <summary>
		/// Names the business transaction that the base setup opens for each test; without this
		/// override the base getter throws.
		/// </summary>
		public override string TestName
		{
			get
			{
				return "BulkSaveInsertTests";
			}
		}

        [Test]
        public void InsertTest01()
        {
            var agg = new AggregationEntity(){Name = "1"};
            // At this point the dependent holds a reference to an entity that has not been saved
            // yet.
            var agg_at = new AggregationAttributesEntity(){Aggregation = agg};
            
            AssertPreInsertEntity(agg);            
            AggregationEntity.Repository.Save(agg);
            AssertPostInsertEntity(agg);

            // agg_at is still new, yet its Aggregation must show the saved state and AggregationId
            // must already equal the Id that agg received from its own save.
            AssertPreInsertEntity(agg_at);
            AssertPostInsertEntity(agg_at.Aggregation);
            Assert.AreEqual(agg.Id, agg_at.AggregationId);

            AggregationAttributesEntity.Repository.Save(agg_at);            
            // Saving the dependent must leave the referenced entity untouched: not new, not dirty
            // and still at version 1, so it was not saved a second time.
            AssertPostInsertEntity(agg);
        }

        public void InsertTest02()
        {
            var agg1 = new AggregationEntity() { Name = "1" };
            var agg2 = new AggregationEntity() { Name = "2" };
            var agg_at = new AggregationAttributesEntity() { Aggregation = agg2, NullableAggregation = agg1 };


            // agg2 fills the required Aggregation reference and is saved first, so the rest of the
            // test deals only with the nullable reference to agg1.
            AggregationEntity.Repository.Save(agg2);

            AssertPreInsertEntity(agg1);
            AggregationEntity.Repository.Save(agg1);
            AssertPostInsertEntity(agg1);

            AssertPreInsertEntity(agg_at);
            AssertPostInsertEntity(agg_at.NullableAggregation);
            // NullableAggregationId must match the Id that agg1 received from its save, as the
            // non-nullable key does in InsertTest01.
            Assert.AreEqual(agg1.Id, agg_at.NullableAggregationId);

            AggregationAttributesEntity.Repository.Save(agg_at);
            AssertPostInsertEntity(agg1);
        }

        public void InsertTest03()
        {
            var agg1 = new AggregationEntity() { Name = "1" };
            var agg2 = new AggregationEntity() { Name = "2" };
            var agg_at = new AggregationAttributesEntity() { Aggregation = agg2 };

            // agg1 reaches the dependent through a list instead of a single reference, and it is
            // still unsaved when it is added.
            agg_at.AggregationList.Add(agg1);

            AggregationEntity.Repository.Save(agg2);

            AssertPreInsertEntity(agg1);
            AggregationEntity.Repository.Save(agg1);
            AssertPostInsertEntity(agg1);

            AssertPreInsertEntity(agg_at);
            // Every list member must show as saved through the dependent before the dependent
            // itself is saved.
            foreach (var item in agg_at.AggregationList)
            {
                AssertPostInsertEntity(item);
            }

            AggregationAttributesEntity.Repository.Save(agg_at);
            AssertPostInsertEntity(agg1);
        }


        public void InsertTest04()
        {
            var agg1 = new AggregationEntity() { Name = "1" };
            var agg2 = new AggregationEntity() { Name = "2" };
            var agg_at = new AggregationAttributesEntity() { Aggregation = agg2 };

            // Same flow as InsertTest03, but through the nullable list property.
            agg_at.NullableAggregationList.Add(agg1);

            AggregationEntity.Repository.Save(agg2);

            AssertPreInsertEntity(agg1);
            AggregationEntity.Repository.Save(agg1);
            AssertPostInsertEntity(agg1);

            AssertPreInsertEntity(agg_at);
            foreach (var item in agg_at.NullableAggregationList)
            {
                AssertPostInsertEntity(item);
            }

            AggregationAttributesEntity.Repository.Save(agg_at);
            AssertPostInsertEntity(agg1);
        }

        [Test]
        public void InsertTest05()
        {
            // The same ten AggregationEntity instances end up in list and as the Aggregation of
            // each listmain item.
            var list = new EntityList<AggregationEntity>();
            var listmain = new EntityList<AggregationAttributesEntity>();

            for (int i = 0; i < 10; i++ )
            {
                var agg = new AggregationEntity() { Name = i.ToString() };
                var agg_at = new AggregationAttributesEntity() { Aggregation = agg };

                list.Add(agg);
                listmain.Add(agg_at);
            }

            // One batch save of all ten; afterwards each item must have its own positive Id and
            // version 1.
            AggregationEntity.Repository.Save(list);

            foreach (var item in list)
            {
                AssertPostInsertEntity(item);
            }

            // Because the instances are shared, the dependents see the saved state without any
            // reload.
            foreach (var item in listmain)
            {
                AssertPostInsertEntity(item.Aggregation);
            }

            // This batch saves all ten dependents, and nothing is asserted afterwards, so the test
            // passes as long as the save does not throw.
            AggregationAttributesEntity.Repository.Save(listmain);
        }
        #endregion test setup and tear down

        #region Unit tests for Insert on RepositoryContext
        [Test]
        public void Persist_ObjectNotInRepositoryContext_AddsObjectToRepositoryContext() {
            using (new RepositoryContext()) {
                AggregatedEntity item = new AggregatedEntity { Name = "agg" };
                item.Persist();
                // GetById runs after Persist, so item already has an Id to look up.
                AggregatedEntity reloaded = AggregatedEntity.Repository.GetById(item.Id);
                Assert.AreSame(item, reloaded); // Uses AreSame, because it is in the identity map!
            }
        }
        [Test]
        public void Persist_ObjectWithChildrenNotInRepositoryContext_AddsChildrenToRepositoryContext() {
            using (new RepositoryContext()) {
                RootEntityWithSingleComposition ent = new RootEntityWithSingleComposition() { Name = "agg" };
                ent.SimpleComposition = new ChildEntity() { Name = "child" };
                ent.ListComposition = new EntityList<ChildEntityList>();
                ent.ListComposition.Add(new ChildEntityList { Name = "child1" });
                ent.ListComposition.Add(new ChildEntityList { Name = "child2" });
                // A single Persist on the root must also register the single child and both list
                // children, so each of them can be found by its own Id.
                ent.Persist();
                // Each lookup uses an Id assigned by Persist; the AreSame checks below fail if any
                // lookup builds a new object.
                RootEntityWithSingleComposition entId = RootEntityWithSingleComposition.Repository.GetById(ent.Id);
                ChildEntity childId = ChildEntity.Repository.GetById(ent.SimpleComposition.Id);
                ChildEntityList listC1Id = ChildEntityList.Repository.GetById(ent.ListComposition[0].Id);
                ChildEntityList listC2Id = ChildEntityList.Repository.GetById(ent.ListComposition[1].Id);
                Assert.AreSame(ent, entId);
                Assert.AreSame(ent.SimpleComposition, childId);
                Assert.AreSame(ent.ListComposition[0], listC1Id);
                Assert.AreSame(ent.ListComposition[1], listC2Id);
            }
        }
        #endregion
    }
}
