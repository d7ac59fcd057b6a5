/*
 * Holds a fixed value string and display string; frmTools shows displayItem in its combo box and
 * matches file extensions against valueItem.
 */
namespace TraceAnalyzer
{
    public class listItemValuePair
    {
        private string _valueItem;
        private string _displayItem;

        public listItemValuePair(string valueItem, string displayItem)
        {
            this._valueItem = valueItem;
            this._displayItem = displayItem;
        }

        public string valueItem
        {
            get { return _valueItem; }
        }

        public string displayItem
        {
            get { return _displayItem; }
        }
    }
}
