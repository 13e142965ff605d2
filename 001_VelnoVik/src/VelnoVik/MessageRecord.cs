namespace VelnoVik
{
    /// <summary>
    /// One document kind of Form1's kind list (GroupBox): its code and its text. The list shows the
    /// text.
    /// </summary>
    public class MessageRecord
    {
        public MessageRecord(int key, string value)
        {
            Key = key;
            Value = value;
        }

        public int Key { get; }

        public string Value { get; }

        public override string ToString()
        {
            return Value;
        }
    }
}
