/*
 * Steps through cells, exposing the current cell's column and row indexes.
 */
namespace Dial.ExcelLibrary.CellIterating.Abstractions {
    public interface IIterator {
        bool MoveNext();
        uint ColumnIndex { get; }
        uint RowIndex { get; }
    }
}
