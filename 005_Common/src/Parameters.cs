using System;
using System.Collections.Generic;
using System.Text;

namespace Common
{
    /// <summary>
    /// Query parameters of a cloud storage request, kept in the order they were set.
    /// </summary>
    public class Parameters
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public void set(string name, string value)
        {
            items.RemoveAll(p => p.Key == name);
            items.Add(new KeyValuePair<string, string>(name, value ?? ""));
        }

        /// <summary>
        /// The url followed by the escaped query string.
        /// </summary>
        public string ToString(string url)
        {
            StringBuilder sb = new StringBuilder(url);
            for (int i = 0; i < items.Count; i++)
            {
                sb.Append(i == 0 ? "?" : "&").Append(items[i].Key).Append("=").Append(Uri.EscapeDataString(items[i].Value));
            }
            return sb.ToString();
        }
    }
}
