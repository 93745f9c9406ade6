/*
 * Holds one news item. NewsArticle displays its header, content, link, link text, timestamp and
 * image bytes.
 */
namespace s_center2.ui
{
    public class NewsObject
    {

        public string Header { get; set; }

        public string Content { get; set; }
        public string Link { get; set; }
        public string LinkText { get; set; }
        /// <summary>
        /// NewsArticle treats this value as Unix epoch milliseconds.
        /// </summary>
        public long TimeStamp { get; set; }
        public string ImageSource { get; set; }
        public byte[] Image { get; set; }
    }
}
