/*
 * First step of a write chain, which finds the target cell by indices or by address.
 */
namespace Dial.ExcelLibrary.Facializing.Abstractions {
    public interface ISetCellStage {
        ISetValueStage ToCell(uint columnIndex, uint rowIndex);
        ISetValueStage ToCell(string excelAddress);
    }
}
