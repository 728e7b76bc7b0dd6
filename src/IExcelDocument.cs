/*
 * Declares a disposable, cloneable workbook facade: open from a path or memory stream, pick a
 * worksheet, read or write cells through the staged Read and Write chains, then save to a path or
 * byte array.
 */
using Dial.ExcelLibrary.CellIterating.Abstractions;
using System;
using System.IO;

namespace Dial.ExcelLibrary.Facializing.Abstractions {
    public interface IExcelDocument : ICloneable, IDisposable {
        IGetCellStage Read { get; }
        ISetCellStage Write { get; }
        IIterator Iterator { get; }
        IGetMetadata Metadata { get; }
        void OpenDocument(string filepath);
        void OpenDocument(MemoryStream memoryStream);
        void AddWorksheet(string worksheetName);
        void SelectWorksheetForProcessing(string worksheetName);
        void SelectHeaderRowIndexForReadCellByHeader(uint rowIndex);
        /// <summary>
        /// The default of true selects row-wise iteration; passing false selects the other order.
        /// </summary>
        void InitializeIterator(bool rowWiseIteration = true);
        bool TryRemoveColumn(uint columnIndex);
        bool TryRemoveColumn(string headerName);
        void SaveAs(string filepath);
        byte[] SaveAsByteArray();
    }
}
