/*
 * Final write step, which stores a string, double, DateTime or bool in the chosen cell.
 */
using System;

namespace Dial.ExcelLibrary.Facializing.Abstractions {
    public interface ISetValueStage {
        void TheValue(string value);
        void TheValue(double value);
        void TheValue(DateTime value);
        void TheValue(bool value);
    }
}
