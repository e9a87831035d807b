/*
 * A plain data holder with three string properties, Text, Url and Date, each backed by a private
 * field and accepting null.
 */
namespace norneto
{
    public class xinwen
    {
        private string text;
        private string url;
        private string date;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        public string Date
        {
            get { return date; }
            set { date = value; }
        }
    }
}
