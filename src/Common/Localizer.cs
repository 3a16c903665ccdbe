namespace HC.Web.Common
{
    using System;
    using System.Collections.Generic;
    using System.Web.Mvc;

    /// <summary>The texts of each page, by key, from App_Data/texts.json.</summary>
    public static class Localizer
    {
        private static readonly Lazy<Dictionary<string, Dictionary<string, string>>> Texts =
            new Lazy<Dictionary<string, Dictionary<string, string>>>(() => AppData.Read<Dictionary<string, Dictionary<string, string>>>("texts.json"));

        /// <summary>The text of key on page; the key itself when the page has no such text.</summary>
        public static string T(HtmlHelper html, string page, string key)
        {
            string text;
            return Texts.Value[page].TryGetValue(key, out text) ? text : key;
        }
    }
}
