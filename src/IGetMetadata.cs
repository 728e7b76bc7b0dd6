/*
 * Read-only queries for the row count and the current worksheet name.
 */
namespace Dial.ExcelLibrary.Facializing.Abstractions {
    public interface IGetMetadata {
        int GetRowsCount();
        string GetCurrentWorksheet();
    }
}
