/*
 * An immutable pair of a data field name and an expression, fixed at construction and read back
 * through properties.
 */
namespace SelvaRa.Scanner.Define.Objects
{
    class McDragData
    {
        private string dataField;

        private string expression;

        public McDragData(string dataField, string expression)
        {
            // These empty defaults are overwritten at once, so null arguments stay null.
            this.dataField = string.Empty;
            this.expression = string.Empty;

            this.dataField = dataField;
            this.expression = expression;
        }

        public string DataField
        {
            get { return dataField; }
        }

        public string Expression
        {
            get { return expression; }
        }
    }
}
