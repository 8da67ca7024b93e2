// Stand-in for the VCL.NET runtime (unit Classes): the event types and string lists the parts use.
namespace Borland.Vcl
{
    public delegate void TNotifyEvent(object Sender);

    /// <summary>A stream of bytes: the base of the VCL's streams.</summary>
    public abstract class TStream
    {
    }

    /// <summary>
    /// A list of strings. Text is the whole list as one string: each line ends with LineBreak
    /// (CR LF by default); setting it replaces the list with the lines of the text, which end at
    /// CR, LF or CR LF.
    /// </summary>
    public abstract class TStrings
    {
        protected TStrings()
        {
            LineBreak = "\r\n";
        }

        public string LineBreak { get; set; }

        public abstract int Count { get; }

        public abstract string get_Strings(int Index);

        public abstract int Add(string S);

        public abstract void Clear();

        public string Text
        {
            get
            {
                var text = new System.Text.StringBuilder();
                for (int i = 0; i < Count; i++)
                    text.Append(get_Strings(i)).Append(LineBreak);
                return text.ToString();
            }
            set
            {
                Clear();
                if (string.IsNullOrEmpty(value))
                    return;
                string[] lines = value.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                // A break at the very end closes the last line; it starts no empty one.
                int count = lines[lines.Length - 1].Length == 0 ? lines.Length - 1 : lines.Length;
                for (int i = 0; i < count; i++)
                    Add(lines[i]);
            }
        }
    }

    public class TStringList : TStrings
    {
        private readonly System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();

        public override int Count
        {
            get { return items.Count; }
        }

        public override string get_Strings(int Index)
        {
            return items[Index];
        }

        public override int Add(string S)
        {
            items.Add(S);
            return items.Count - 1;
        }

        public override void Clear()
        {
            items.Clear();
        }
    }
}

namespace Borland.Vcl.Units
{
    /// <summary>Unit Classes: its initialisation is run by the units that use it; it has no globals here.</summary>
    public static class Classes
    {
    }
}
