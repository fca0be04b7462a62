// Stands in for mXparser (org.mariuszgromada.math.mxparser.Expression): the arithmetic is done by the framework's
// expression evaluator (System.Data.DataTable.Compute).
using System;
using System.Data;
using System.Globalization;

namespace org.mariuszgromada.math.mxparser
{
    public class Expression
    {
        private string expressionString;

        public Expression(string expressionString)
        {
            this.expressionString = expressionString;
        }

        /// <summary>
        /// True when the expression computes to a number.
        /// </summary>
        public bool checkSyntax()
        {
            try
            {
                compute();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The value of the expression; NaN when it has none.
        /// </summary>
        public double calculate()
        {
            try
            {
                return compute();
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        private double compute()
        {
            using (DataTable table = new DataTable())
            {
                return Convert.ToDouble(table.Compute(expressionString, null), CultureInfo.InvariantCulture);
            }
        }
    }
}
