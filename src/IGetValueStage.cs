/*
 * Final read step, giving the cell text directly or through the try pattern.
 */
namespace Dial.ExcelLibrary.Facializing.Abstractions {
    public interface IGetValueStage {
        string TheValue();
        bool TryReading(out string cellValue);
    }
}
