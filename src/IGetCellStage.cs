/*
 * First step of a read chain, which finds a cell by indices, by header name and row, or by
 * address.
 */
namespace Dial.ExcelLibrary.Facializing.Abstractions {
    public interface IGetCellStage {
        IGetValueStage FromCell(uint columnIndex, uint rowIndex);
        IGetValueStage FromCell(string headerName, uint rowIndex);
        IGetValueStage FromCell(string excelAddress);
    }
}
