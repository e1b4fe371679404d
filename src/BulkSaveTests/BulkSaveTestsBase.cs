/*
 * Empty base class that groups the bulk-save fixtures under TestsBase setup.
 */
namespace MDAUnitTests.Entities.Tests.BulkSaveTests {
    public class BulkSaveTestsBase : TestsBase {
    }
}
