/*
 * Checks cloning, writing, header-based column removal, reading and column-wise iteration against
 * a sample workbook in one run.
 */
using Xunit;

namespace Dial.ExcelLibrary.Facializing {
    public class ExcelDocumentTests {
        [Fact]
        public void DoesEveryJob() {
            var people = new ExcelDocument();
            people.OpenDocument("../../../tests/People.xlsx");
            var clone = (ExcelDocument)people.Clone();
            clone.Write.ToCell("B3").TheValue(41);
            // Removing Name shifts the written column left, so A3 reads 41, while the original's
            // Age cell in row 3 stays empty.
            var values = $"{clone.TryRemoveColumn("Name")}{clone.Read.FromCell("A3").TheValue()}{people.Read.FromCell("Age", 3).TryReading(out _)}";
            people.InitializeIterator(false);
            while (people.Iterator.MoveNext()) values += people.Iterator.ColumnIndex * 10 + people.Iterator.RowIndex;
            Assert.Equal("True41False1112132122", values);
        }
    }
}
