/*
 * Wraps a ClosedXML workbook in a fluent facade whose stage interfaces all return this same
 * object. FromCell or ToCell stores the chosen cell in a shared field, and the next TheValue call
 * reads or writes that cell. Cell, header, row and iteration calls all work on the one selected
 * worksheet, which opening a document sets to the first sheet.
 */
using Dial.ExcelLibrary.CellIterating.Abstractions;
using Dial.ExcelLibrary.Facializing.Abstractions;
using ClosedXML.Excel;

namespace Dial.ExcelLibrary.Facializing {
    public class ExcelDocument : IExcelDocument, IGetCellStage, IGetValueStage, ISetCellStage, ISetValueStage, IIterator, IGetMetadata {
        XLWorkbook workbook = new();
        /// <summary>
        /// Null until a document is opened or a sheet is selected, because AddWorksheet does not
        /// select the sheet it adds.
        /// </summary>
        IXLWorksheet worksheet;
        IXLCell cell;
        IEnumerator<IXLCell> cellEnumerator;
        uint headerRowIndex = 1;

        public IGetCellStage Read => this;
        public ISetCellStage Write => this;
        public IIterator Iterator => this;
        public IGetMetadata Metadata => this;
        public uint ColumnIndex => (uint)cellEnumerator.Current.Address.ColumnNumber;
        public uint RowIndex => (uint)cellEnumerator.Current.Address.RowNumber;

        public void OpenDocument(string filepath) => worksheet = (workbook = new XLWorkbook(filepath)).Worksheet(1);
        public void OpenDocument(MemoryStream memoryStream) => worksheet = (workbook = new XLWorkbook(memoryStream)).Worksheet(1);
        public void AddWorksheet(string worksheetName) => workbook.AddWorksheet(worksheetName);
        public void SelectWorksheetForProcessing(string worksheetName) => worksheet = workbook.Worksheet(worksheetName);
        public void SelectHeaderRowIndexForReadCellByHeader(uint rowIndex) => headerRowIndex = rowIndex;
        /// <summary>
        /// OrderBy is stable, so a constant key keeps the used-cell order, while sorting by column
        /// number groups cells column by column and keeps their original row order within each
        /// column.
        /// </summary>
        public void InitializeIterator(bool rowWiseIteration = true) => cellEnumerator = worksheet.CellsUsed().OrderBy(usedCell => rowWiseIteration ? 0 : usedCell.Address.ColumnNumber).GetEnumerator();
        public bool MoveNext() => cellEnumerator.MoveNext();

        public bool TryRemoveColumn(uint columnIndex) {
            // Index 0 is what HeaderColumnIndex returns for an unknown header, so a missing header
            // or an empty column gives false without deleting anything.
            if (columnIndex == 0 || worksheet.Column((int)columnIndex).IsEmpty()) return false;
            worksheet.Column((int)columnIndex).Delete();
            return true;
        }

        public bool TryRemoveColumn(string headerName) => TryRemoveColumn(HeaderColumnIndex(headerName));
        public void SaveAs(string filepath) => workbook.SaveAs(filepath);

        public byte[] SaveAsByteArray() {
            var memoryStream = new MemoryStream();
            workbook.SaveAs(memoryStream);
            return memoryStream.ToArray();
        }

        public object Clone() {
            var excelDocument = new ExcelDocument();
            // Round-tripping through saved bytes gives the copy its own workbook, so later writes
            // to the copy leave this document unchanged.
            excelDocument.OpenDocument(new MemoryStream(SaveAsByteArray()));
            return excelDocument;
        }

        public void Dispose() => workbook.Dispose();

        /// <summary>
        /// ClosedXML takes the row before the column, hence the swapped arguments.
        /// </summary>
        public IGetValueStage FromCell(uint columnIndex, uint rowIndex) => PickCell(worksheet.Cell((int)rowIndex, (int)columnIndex));
        public IGetValueStage FromCell(string headerName, uint rowIndex) => FromCell(HeaderColumnIndex(headerName), rowIndex);
        public IGetValueStage FromCell(string excelAddress) => PickCell(worksheet.Cell(excelAddress));
        public ISetValueStage ToCell(uint columnIndex, uint rowIndex) => PickCell(worksheet.Cell((int)rowIndex, (int)columnIndex));
        public ISetValueStage ToCell(string excelAddress) => PickCell(worksheet.Cell(excelAddress));
        public string TheValue() => cell.GetString();
        /// <summary>
        /// An empty cell reads as an empty string, so it counts as a failed read.
        /// </summary>
        public bool TryReading(out string cellValue) => (cellValue = TheValue()) != "";
        public void TheValue(string value) => cell.Value = value;
        public void TheValue(double value) => cell.Value = value;
        public void TheValue(DateTime value) => cell.Value = value;
        public void TheValue(bool value) => cell.Value = value;
        public int GetRowsCount() => worksheet.LastRowUsed()?.RowNumber() ?? 0;
        public string GetCurrentWorksheet() => worksheet.Name;

        ExcelDocument PickCell(IXLCell pickedCell) {
            cell = pickedCell;
            return this;
        }

        /// <summary>
        /// Takes the first used cell in the header row whose text equals headerName exactly, and
        /// gives 0 when none matches.
        /// </summary>
        uint HeaderColumnIndex(string headerName) => (uint)(worksheet.Row((int)headerRowIndex).CellsUsed(usedCell => usedCell.GetString() == headerName).FirstOrDefault()?.Address.ColumnNumber ?? 0);
    }
}
