namespace ELLATRO.ControlHelper
{
    /// <summary>
    /// An item of a combo box: the text shown and the value it stands for.
    /// </summary>
    public class ComboBoxItem
    {
        public ComboBoxItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
