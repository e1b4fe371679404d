/*
 * Base fixture that wraps each NUnit test in a business transaction and supplies assertions on
 * entity state. SetUp reads the subclass's TestName, builds application and session info from
 * CommonSettings and constructs a BusinessTransaction. TearDown disposes
 * BusinessTransaction.CurrentContext, so the constructor has to leave the new transaction as the
 * current context. The asserters encode the expected lifecycle: version 0 and an Id of zero or
 * less before insert, version 1 and a positive Id after it, and version 2 after one update.
 */
using System;
using System.Transactions;
using NUnit.Framework;
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Common;
using Fenlalio.CommonLibrary.Entities;

namespace MDAUnitTests.Entities.Tests
{
	public class TestsBase
	{
		#region test setup and tear down

		public TransactionScope Scope { get; set; }

		/// <summary>
		/// Subclasses must override this; the base getter throws, which fails every test at setup.
		/// </summary>
		public virtual string TestName {
			get {
				throw new NotSupportedException();
			}
		}

		[SetUp]
		protected virtual void BeforeTestMethod()
		{	
			var transName = this.TestName;

			// The timestamp is taken in UTC once per test, at setup.
			var appInfo = new ApplicationInfo { ClientApplicationName = CommonSettings.ApplicationName, ClientApplicationDateTime = DateTime.UtcNow };			
			var sessInfo = new SessionInfo {ResponsibleUser = CommonSettings.SystemUserCode, LoggedCompanyCode = CommonSettings.SystemCompanyCode };
			// The instance is not stored; teardown reaches it through
			// BusinessTransaction.CurrentContext.
			new BusinessTransaction(transName, appInfo, sessInfo, new ProcessInfo(), false);
			
		}

		[TearDown]
		protected virtual void AfterTestMethod()
		{
			// NUnit runs this after each test whose setup succeeded, including tests that fail.
			BusinessTransaction.CurrentContext.Dispose();		
		}

        #endregion test setup and tear down

        #region asserters

        #region for BaseEntity

        /// <summary>
        /// Unsaved state: an Id of zero or less and version 0.
        /// </summary>
        protected void AssertPreInsertEntity(BaseEntity entity) {
            Assert.IsNotNull(entity);
            Assert.IsTrue(entity.IsNew);
            Assert.IsTrue(entity.Id <= 0);
            Assert.IsTrue(entity.VersionNumber == 0);
        }

        /// <summary>
        /// A first save must leave the entity clean, with a positive Id and version exactly 1; an
        /// entity saved twice fails this check.
        /// </summary>
        protected void AssertPostInsertEntity(BaseEntity entity) {
            Assert.IsNotNull(entity);
            Assert.IsFalse(entity.IsNew);
            Assert.IsFalse(entity.IsDirty);
            Assert.IsTrue(entity.Id > 0);
            Assert.IsTrue(entity.VersionNumber == 1);
        }

        /// <summary>
        /// Dirty but not yet saved again, still at version 1; IsNew is not checked.
        /// </summary>
        protected void AssertPreUpdateEntity(BaseEntity entity) {
            Assert.IsNotNull(entity);
            Assert.IsTrue(entity.IsDirty);
            Assert.IsTrue(entity.VersionNumber == 1);
        }

        /// <summary>
        /// One update after insert raises the version to 2; dirtiness is not checked here.
        /// </summary>
        protected void AssertPostUpdateEntity(BaseEntity entity) {
            Assert.IsNotNull(entity);
            Assert.IsFalse(entity.IsNew);
            Assert.IsTrue(entity.VersionNumber == 2);
        }

        #endregion for BaseEntity

        #region for UniqueIdentifiedBaseEntity

        /// <summary>
        /// Adds to the base checks that no unique identifier exists before insert.
        /// </summary>
        protected void AssertPreInsertUniqueIdentifiedEntity(UniqueIdentifiedBaseEntity entity) {
            AssertPreInsertEntity(entity);
            Assert.IsNull(entity.UniqueIdentifier);
        }

        /// <summary>
        /// After insert the identifier must have been assigned.
        /// </summary>
        protected void AssertPostInsertUniqueIdentifiedEntity(UniqueIdentifiedBaseEntity entity) {
            AssertPostInsertEntity(entity);
            Assert.IsNotNull(entity.UniqueIdentifier);
        }

        protected void AssertPreUpdateUniqueIdentifiedEntity(UniqueIdentifiedBaseEntity entity) {
            AssertPreUpdateEntity(entity);
            Assert.IsNotNull(entity.UniqueIdentifier);
        }
       
        protected void AssertPostUpdatedUniqueIdentifiedEntity(UniqueIdentifiedBaseEntity entity) {
            AssertPostUpdateEntity(entity);
            Assert.IsNotNull(entity.UniqueIdentifier);
        }

        protected void AssertDiferentUniqueIdentifiers(UniqueIdentifiedBaseEntity ent1, UniqueIdentifiedBaseEntity ent2) {
            Assert.IsNotNull(ent1);
            Assert.IsNotNull(ent2);
            // Null and empty identifiers are rejected before the comparison, so two empty values
            // cannot pass as different.
            Assert.That(ent1.UniqueIdentifier, Is.Not.Null.And.Not.Empty);
            Assert.That(ent2.UniqueIdentifier, Is.Not.Null.And.Not.Empty);
            Assert.AreNotEqual(ent1.UniqueIdentifier, ent2.UniqueIdentifier);
        }

        protected void AssertEqualUniqueIdentifiers(UniqueIdentifiedBaseEntity ent1, UniqueIdentifiedBaseEntity ent2) {
            Assert.IsNotNull(ent1);
            Assert.IsNotNull(ent2);
            // The same guard applies here, so two empty identifiers cannot pass as equal.
            Assert.That(ent1.UniqueIdentifier, Is.Not.Null.And.Not.Empty);
            Assert.That(ent2.UniqueIdentifier, Is.Not.Null.And.Not.Empty);
            Assert.AreEqual(ent1.UniqueIdentifier, ent2.UniqueIdentifier);
        }
        #endregion for UniqueIdentifiedBaseEntity

        #endregion asserters
    }
}
