/*
 * Shared fixture for the clone tests. Before each test it opens the business transaction through
 * the base setup and builds a fresh CloneBaseEntity in CloneEntity. The AssertIsNew overloads
 * check that an entity and its composed Comp members are non-null and new. List compositions are
 * checked item by item and single ones only when set, so a null or empty composition passes.
 */
using MDAUnitTests.Entities.Test;
using NUnit.Framework;
using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Tests.CloneTests {
    public class CloneBaseTests: TestsBase {
        /// <summary>
        /// Replaced in every setup, so tests never share a child instance.
        /// </summary>
        internal CloneBaseEntity CloneEntity;
        
        protected override void BeforeTestMethod() {
            // Runs first, so the business transaction exists before the entity is built.
            base.BeforeTestMethod();
           
            CloneEntity = new CloneBaseEntity {
                                                    Name = "Clone",
                                                    Identifier2 = "dummy"
                                                    
            };

        }  
    
        #region asserters

        protected void AssertIsNew(CloneCompositionEntity1 ent)
        {
            Assert.IsNotNull(ent);
            Assert.IsTrue(ent.IsNew);
            // A null or empty list skips the loop, so only the parent is checked.
            if ((ent.Comp != null) && (ent.Comp.Count > 0)) {
                foreach (var item in ent.Comp) {
                    AssertIsNew(item);
                }
            }                

        }
        /// <summary>
        /// Leaf check that the composite overloads call for their children.
        /// </summary>
        protected void AssertIsNew(CloneBaseEntity ent) {
            Assert.IsNotNull(ent);
            Assert.IsTrue(ent.IsNew);            
        }
        protected void AssertIsNew(CloneCompositionEntity2 ent) {
            Assert.IsNotNull(ent);
            Assert.IsTrue(ent.IsNew);
            if (ent.Comp != null) {
                AssertIsNew(ent.Comp);
            }

        }
        protected void AssertIsNew(CloneCompositionEntity3 ent) {
            Assert.IsNotNull(ent);
            Assert.IsTrue(ent.IsNew);
            if (ent.Comp != null) {
                AssertIsNew(ent.Comp);
            }

        }
        /// <summary>
        /// Same walk as the CloneCompositionEntity1 overload, for the other list-composed type.
        /// </summary>
        protected void AssertIsNew(CloneCompositionEntity4 ent) {
            Assert.IsNotNull(ent);
            Assert.IsTrue(ent.IsNew);
            if ((ent.Comp != null)&&(ent.Comp.Count > 0)) {
                foreach (var item in ent.Comp) {
                    AssertIsNew(item);
                }
            }

        }

        #endregion asserters
    }
}
