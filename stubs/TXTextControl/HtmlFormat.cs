// Stand-in for the TX Text Control library: a small HTML converter. The writer gives a whole page
// (<html>, <body>) with one <p> (or <li> inside <ul>/<ol>) per paragraph and one <span> per run.
// The reader takes p/div/h1-h6/li/br as paragraph breaks, b/strong, i/em, u, s/strike/del, span and
// font, the styles font-family, font-size (pt/px), font-weight, font-style, text-decoration and
// text-align, the align attribute, and entities; head, style and script content is skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace TXTextControl
{
    internal static class HtmlFormat
    {
        public static string Write(Document doc)
        {
            var sb = new StringBuilder("<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n</head>\r\n<body>\r\n");
            var list = ListType.None;
            foreach (var p in doc.Paragraphs)
            {
                if (p.List != list)
                {
                    if (list != ListType.None)
                        sb.Append(list == ListType.Bullet ? "</ul>\r\n" : "</ol>\r\n");
                    if (p.List != ListType.None)
                        sb.Append(p.List == ListType.Bullet ? "<ul>\r\n" : "<ol>\r\n");
                    list = p.List;
                }
                var tag = list == ListType.None ? "p" : "li";
                sb.Append('<').Append(tag).Append(" style=\"margin:0;text-align:").Append(p.Alignment.ToString().ToLowerInvariant()).Append("\">");
                var text = new StringBuilder();
                foreach (var r in p.Runs)
                {
                    var style = new List<string>();
                    if (r.FontName != null) style.Add("font-family:'" + r.FontName + "'");
                    if (r.Size > 0) style.Add("font-size:" + r.Size.ToString("0.##", CultureInfo.InvariantCulture) + "pt");
                    if (r.Bold) style.Add("font-weight:bold");
                    if (r.Italic) style.Add("font-style:italic");
                    if (r.Underline || r.Strikeout)
                        style.Add("text-decoration:" + (r.Underline && r.Strikeout ? "underline line-through" : r.Underline ? "underline" : "line-through"));
                    sb.Append("<span style=\"").Append(string.Join(";", style)).Append("\">");
                    for (var i = 0; i < r.Text.Length; i++)
                    {
                        var c = r.Text[i];
                        text.Append(c);
                        if (c == ' ' && (text.Length == 1 || text[text.Length - 2] == ' ' || (i == r.Text.Length - 1 && r == p.Runs[p.Runs.Count - 1])))
                            sb.Append("&nbsp;");
                        else if (c == '\t') sb.Append("&#9;");
                        else if (c == '<') sb.Append("&lt;");
                        else if (c == '>') sb.Append("&gt;");
                        else if (c == '&') sb.Append("&amp;");
                        else if (c == '"') sb.Append("&quot;");
                        else sb.Append(c);
                    }
                    sb.Append("</span>");
                }
                sb.Append("</").Append(tag).Append(">\r\n");
            }
            if (list != ListType.None)
                sb.Append(list == ListType.Bullet ? "</ul>\r\n" : "</ol>\r\n");
            sb.Append("</body>\r\n</html>");
            return sb.ToString();
        }

        private class Element
        {
            public string Name;
            public Run Format;
            public HorizontalAlignment Alignment;
            public ListType List;
        }

        private static readonly Regex Token = new Regex(@"<!--.*?-->|<(/?)([a-zA-Z0-9]+)([^>]*)>|[^<]+|<", RegexOptions.Singleline);
        private static readonly Regex Attribute = new Regex(@"([a-zA-Z-]+)\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)");
        private static readonly HashSet<string> Blocks = new HashSet<string> { "p", "div", "li", "h1", "h2", "h3", "h4", "h5", "h6" };
        private static readonly HashSet<string> Skipped = new HashSet<string> { "head", "style", "script", "title" };

        public static Document Read(string html)
        {
            var doc = new Document();
            var para = new Paragraph();
            var touched = false;
            var stack = new List<Element> { new Element { Name = "", Format = new Run() } };
            string skipUntil = null;

            Action endParagraph = () =>
            {
                var top = stack[stack.Count - 1];
                para.Alignment = top.Alignment;
                para.List = top.List;
                doc.Paragraphs.Add(para);
                para = new Paragraph();
                touched = false;
            };

            foreach (Match m in Token.Matches(html))
            {
                var top = stack[stack.Count - 1];
                if (!m.Groups[2].Success)
                {
                    if (skipUntil != null || m.Value.StartsWith("<!--"))
                        continue;
                    var text = Regex.Replace(m.Value, @"\s+", " ");
                    if (para.Runs.Count == 0 || para.Text.EndsWith(" "))
                        text = text.TrimStart(' ');
                    if (text.Length == 0)
                        continue;
                    para.Runs.Add(top.Format.CloneFormat(WebUtility.HtmlDecode(text).Replace('\u00a0', ' ')));
                    touched = true;
                    continue;
                }

                var closing = m.Groups[1].Value == "/";
                var name = m.Groups[2].Value.ToLowerInvariant();
                if (skipUntil != null)
                {
                    if (closing && name == skipUntil)
                        skipUntil = null;
                    continue;
                }
                if (!closing && Skipped.Contains(name))
                {
                    if (!m.Groups[3].Value.EndsWith("/"))
                        skipUntil = name;
                    continue;
                }
                // A br ends the paragraph here, whereas TX Text Control takes it as a line break
                // inside the paragraph.
                if (name == "br")
                {
                    endParagraph();
                    continue;
                }
                if (closing)
                {
                    var at = stack.FindLastIndex(e => e.Name == name);
                    if (at <= 0)
                        continue;
                    if (Blocks.Contains(name) && touched)
                        endParagraph();
                    stack.RemoveRange(at, stack.Count - at);
                    continue;
                }
                // These tags are dropped with nothing in their place, so images are lost, whereas
                // TX Text Control imports them.
                if (name == "meta" || name == "img" || name == "hr" || name == "input" || name == "link")
                    continue;

                var el = new Element { Name = name, Format = top.Format.CloneFormat(""), Alignment = top.Alignment, List = top.List };
                // table, tr and td are not paragraph breaks here, so the text of a table's cells
                // runs into one paragraph, whereas TX Text Control imports HTML tables as tables.
                if (Blocks.Contains(name))
                {
                    if (para.Runs.Count > 0)
                        endParagraph();
                    touched = true;
                    if (name != "li")
                        el.Alignment = HorizontalAlignment.Left;
                }
                switch (name)
                {
                    case "b": case "strong": el.Format.Bold = true; break;
                    case "i": case "em": el.Format.Italic = true; break;
                    case "u": el.Format.Underline = true; break;
                    case "s": case "strike": case "del": el.Format.Strikeout = true; break;
                    case "ul": el.List = ListType.Bullet; break;
                    case "ol": el.List = ListType.Numbered; break;
                    case "h1": case "h2": case "h3": case "h4": case "h5": case "h6": el.Format.Bold = true; break;
                }
                foreach (Match a in Attribute.Matches(m.Groups[3].Value))
                {
                    var key = a.Groups[1].Value.ToLowerInvariant();
                    var value = WebUtility.HtmlDecode(a.Groups[2].Value.Trim('"', '\''));
                    if (key == "align")
                        SetAlignment(el, value);
                    else if (key == "face")
                        el.Format.FontName = value.Split(',')[0].Trim().Trim('\'', '"');
                    else if (key == "style")
                        foreach (var decl in value.Split(';'))
                        {
                            var kv = decl.Split(new[] { ':' }, 2);
                            if (kv.Length == 2)
                                ApplyStyle(el, kv[0].Trim().ToLowerInvariant(), kv[1].Trim());
                        }
                }
                if (!m.Groups[3].Value.EndsWith("/"))
                    stack.Add(el);
            }
            if (para.Runs.Count > 0 || touched)
                endParagraph();
            return doc.Normalize();
        }

        private static void SetAlignment(Element el, string value)
        {
            switch (value.ToLowerInvariant())
            {
                case "left": el.Alignment = HorizontalAlignment.Left; break;
                case "center": el.Alignment = HorizontalAlignment.Center; break;
                case "right": el.Alignment = HorizontalAlignment.Right; break;
                case "justify": el.Alignment = HorizontalAlignment.Justify; break;
            }
        }

        /// <summary>
        /// Only these declarations take effect. color, background and the rest are ignored, so text
        /// colors are lost, unlike TX Text Control, which keeps them.
        /// </summary>
        private static void ApplyStyle(Element el, string key, string value)
        {
            var v = value.ToLowerInvariant();
            switch (key)
            {
                case "text-align":
                    SetAlignment(el, v);
                    break;
                case "font-family":
                    el.Format.FontName = value.Split(',')[0].Trim().Trim('\'', '"');
                    break;
                case "font-size":
                    float size;
                    var number = Regex.Match(v, @"^[0-9.]+").Value;
                    if (float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out size))
                        el.Format.Size = v.EndsWith("px") ? size * 0.75f : v.EndsWith("pt") ? size : el.Format.Size;
                    break;
                case "font-weight":
                    el.Format.Bold = v == "bold" || v == "bolder" || (v.Length == 3 && string.CompareOrdinal(v, "600") >= 0);
                    break;
                case "font-style":
                    el.Format.Italic = v == "italic" || v == "oblique";
                    break;
                case "text-decoration":
                    el.Format.Underline = v.Contains("underline");
                    el.Format.Strikeout = v.Contains("line-through");
                    break;
            }
        }
    }
}
