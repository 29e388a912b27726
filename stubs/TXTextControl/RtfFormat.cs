// Stand-in for the TX Text Control library: reads and writes RTF. The writer's output depends only on
// the text and its kept formatting (fixed header, font table in order of first use, no stamps, CR LF
// line ends), so one text gives one RTF however it was loaded. Every paragraph ends with \par; the
// reader drops an empty paragraph after a final \par. Character formats: font, size, bold, italic,
// underline, strikeout; paragraph formats: \ql \qc \qr \qj and bullet/numbered lists ({\*\pn ...}).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace TXTextControl
{
    internal static class RtfFormat
    {
        public static string Write(Document doc)
        {
            var fonts = new List<string>();
            foreach (var p in doc.Paragraphs)
                foreach (var r in p.Runs)
                    if (r.FontName != null && !fonts.Contains(r.FontName))
                        fonts.Add(r.FontName);

            var sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl");
            for (var i = 0; i < fonts.Count; i++)
                sb.Append(@"{\f").Append(i).Append(' ').Append(Escape(fonts[i])).Append(";}");
            sb.Append("}\r\n");
            foreach (var p in doc.Paragraphs)
            {
                sb.Append(@"\pard").Append(p.Alignment == HorizontalAlignment.Center ? @"\qc" : p.Alignment == HorizontalAlignment.Right ? @"\qr" : p.Alignment == HorizontalAlignment.Justify ? @"\qj" : @"\ql");
                if (p.List == ListType.Bullet)
                    sb.Append(@"{\*\pn\pnlvlblt}");
                else if (p.List == ListType.Numbered)
                    sb.Append(@"{\*\pn\pnlvlbody\pndec}");
                foreach (var r in p.Runs)
                {
                    sb.Append(@"\plain");
                    if (r.FontName != null)
                        sb.Append(@"\f").Append(fonts.IndexOf(r.FontName));
                    if (r.Size > 0)
                        sb.Append(@"\fs").Append((int)Math.Round(r.Size * 2));
                    if (r.Bold) sb.Append(@"\b");
                    if (r.Italic) sb.Append(@"\i");
                    if (r.Underline) sb.Append(@"\ul");
                    if (r.Strikeout) sb.Append(@"\strike");
                    sb.Append(' ').Append(Escape(r.Text));
                }
                sb.Append("\\par\r\n");
            }
            sb.Append('}');
            return sb.ToString();
        }

        private static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (var c in s)
            {
                if (c == '\\' || c == '{' || c == '}')
                    sb.Append('\\').Append(c);
                else if (c == '\t')
                    sb.Append(@"\tab ");
                else if (c > 127)
                    sb.Append(@"\u").Append((short)c).Append('?');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private class State
        {
            public int Font = -1;
            public float Size;
            public bool Bold, Italic, Underline, Strikeout;
            public HorizontalAlignment Alignment;
            public ListType List;
            public int UnicodeSkip = 1;

            public State Clone()
            {
                return (State)MemberwiseClone();
            }
        }

        /// <summary>
        /// These groups are dropped with their content, so pictures, headers and footers are lost,
        /// whereas TX Text Control imports images, headers and footers.
        /// </summary>
        private static readonly HashSet<string> SkippedGroups = new HashSet<string>
        {
            "colortbl", "stylesheet", "info", "pict", "object", "header", "footer", "headerl", "headerr",
            "footerl", "footerr", "listtable", "listoverridetable", "pntext", "fldinst", "themedata",
            "latentstyles", "rsidtbl", "xmlnstbl", "generator", "footnote", "bkmkstart", "bkmkend"
        };

        private static Encoding _ansi;

        private static Encoding Ansi
        {
            get
            {
                if (_ansi == null)
                {
                    try { _ansi = Encoding.GetEncoding(1252); }
                    catch (Exception) { _ansi = Encoding.GetEncoding(28591); }
                }
                return _ansi;
            }
        }

        public static Document Read(string rtf)
        {
            var reader = new Reader { S = rtf };
            return reader.Parse();
        }

        private class Reader
        {
            public string S;
            private int _i;
            private State _st = new State();
            private readonly Stack<State> _stack = new Stack<State>();
            private readonly Dictionary<int, string> _fonts = new Dictionary<int, string>();
            private readonly Document _doc = new Document();
            private Paragraph _para = new Paragraph();
            private readonly StringBuilder _text = new StringBuilder();
            private int _pendingSkip;
            private bool _endedByPar;

            public Document Parse()
            {
                while (_i < S.Length)
                {
                    var c = S[_i];
                    if (c == '{')
                    {
                        _i++;
                        if (!TrySpecialGroup())
                        {
                            Flush();
                            _stack.Push(_st.Clone());
                        }
                    }
                    else if (c == '}')
                    {
                        _i++;
                        Flush();
                        if (_stack.Count > 0)
                            _st = _stack.Pop();
                    }
                    else if (c == '\\')
                        ControlWord();
                    else
                    {
                        _i++;
                        if (c != '\r' && c != '\n')
                            AddChar(c);
                    }
                }
                Flush();
                if (_para.Runs.Count > 0 || !_endedByPar)
                    EndParagraph();
                return _doc.Normalize();
            }

            private void AddChar(char c)
            {
                if (_pendingSkip > 0)
                {
                    _pendingSkip--;
                    return;
                }
                _text.Append(c);
                _endedByPar = false;
            }

            private void Flush()
            {
                if (_text.Length == 0)
                    return;
                string name;
                _para.Runs.Add(new Run
                {
                    Text = _text.ToString(),
                    FontName = _fonts.TryGetValue(_st.Font, out name) ? name : null,
                    Size = _st.Size, Bold = _st.Bold, Italic = _st.Italic, Underline = _st.Underline, Strikeout = _st.Strikeout
                });
                _text.Length = 0;
            }

            private void EndParagraph()
            {
                Flush();
                _para.Alignment = _st.Alignment;
                _para.List = _st.List;
                _doc.Paragraphs.Add(_para);
                _para = new Paragraph();
            }

            /// <summary>Reads "\word[-]N" or a control symbol; returns the word and sets the number.</summary>
            private string ReadWord(out int? number)
            {
                number = null;
                _i++; // backslash
                if (_i >= S.Length)
                    return "";
                if (!char.IsLetter(S[_i]))
                    return S[_i++].ToString();
                var start = _i;
                while (_i < S.Length && char.IsLetter(S[_i]))
                    _i++;
                var word = S.Substring(start, _i - start);
                var nStart = _i;
                if (_i < S.Length && S[_i] == '-')
                    _i++;
                while (_i < S.Length && char.IsDigit(S[_i]))
                    _i++;
                if (_i > nStart)
                    number = int.Parse(S.Substring(nStart, _i - nStart), CultureInfo.InvariantCulture);
                if (_i < S.Length && S[_i] == ' ')
                    _i++;
                return word;
            }

            private void ControlWord()
            {
                int? n;
                var word = ReadWord(out n);
                switch (word)
                {
                    case "\\": case "{": case "}": AddChar(word[0]); return;
                    case "~": AddChar(' '); return;
                    case "_": AddChar('-'); return;
                    case "tab": AddChar('\t'); return;
                    case "'":
                        if (_i + 2 <= S.Length)
                        {
                            var b = byte.Parse(S.Substring(_i, 2), NumberStyles.HexNumber);
                            _i += 2;
                            AddChar(Ansi.GetString(new[] { b })[0]);
                        }
                        return;
                    case "u":
                        if (n.HasValue)
                        {
                            _text.Append((char)(n.Value < 0 ? n.Value + 65536 : n.Value));
                            _endedByPar = false;
                            _pendingSkip = _st.UnicodeSkip;
                        }
                        return;
                }
                _pendingSkip = 0;
                Flush();
                var on = !n.HasValue || n.Value != 0;
                // Words not listed here, among them \cf, \highlight, \cell and \row, are ignored.
                // Text colors are therefore lost and table cells run together, whereas TX Text
                // Control keeps colors and tables.
                switch (word)
                {
                    // \line ends the paragraph here, whereas TX Text Control keeps it as a line
                    // break within the paragraph.
                    case "par": case "line": case "\n": case "\r":
                        EndParagraph();
                        _endedByPar = true;
                        break;
                    case "pard": _st.Alignment = HorizontalAlignment.Left; _st.List = ListType.None; break;
                    case "plain": _st.Font = -1; _st.Size = 0; _st.Bold = _st.Italic = _st.Underline = _st.Strikeout = false; break;
                    case "deff": if (n.HasValue && _st.Font < 0) _st.Font = n.Value; break;
                    case "f": _st.Font = n ?? -1; break;
                    case "fs": _st.Size = (n ?? 0) / 2f; break;
                    case "b": _st.Bold = on; break;
                    case "i": _st.Italic = on; break;
                    case "ul": _st.Underline = on; break;
                    case "ulnone": _st.Underline = false; break;
                    case "strike": _st.Strikeout = on; break;
                    case "ql": _st.Alignment = HorizontalAlignment.Left; break;
                    case "qc": _st.Alignment = HorizontalAlignment.Center; break;
                    case "qr": _st.Alignment = HorizontalAlignment.Right; break;
                    case "qj": _st.Alignment = HorizontalAlignment.Justify; break;
                    case "uc": _st.UnicodeSkip = n ?? 1; break;
                }
            }

            /// <summary>
            /// After '{': reads the font table and list groups and skips groups that hold no text.
            /// Returns false (nothing consumed) for an ordinary group.
            /// </summary>
            private bool TrySpecialGroup()
            {
                if (_i >= S.Length || S[_i] != '\\')
                    return false;
                var save = _i;
                int? n;
                var word = ReadWord(out n);
                if (word == "*")
                {
                    while (_i < S.Length && char.IsWhiteSpace(S[_i])) _i++;
                    if (_i < S.Length && S[_i] == '\\')
                    {
                        var inner = _i;
                        if (ReadWord(out n) == "pn")
                        {
                            ReadListGroup();
                            return true;
                        }
                        _i = inner;
                    }
                    SkipGroup();
                    return true;
                }
                if (word == "fonttbl")
                {
                    ReadFontTable();
                    return true;
                }
                if (SkippedGroups.Contains(word))
                {
                    SkipGroup();
                    return true;
                }
                _i = save;
                return false;
            }

            /// <summary>Skips to the end of the group whose '{' has been read.</summary>
            private void SkipGroup()
            {
                var depth = 1;
                while (_i < S.Length && depth > 0)
                {
                    var c = S[_i++];
                    if (c == '\\') _i++;
                    else if (c == '{') depth++;
                    else if (c == '}') depth--;
                }
            }

            private void ReadListGroup()
            {
                var depth = 1;
                while (_i < S.Length && depth > 0)
                {
                    var c = S[_i];
                    if (c == '\\')
                    {
                        int? n;
                        var w = ReadWord(out n);
                        if (w == "pnlvlblt")
                            _st.List = ListType.Bullet;
                        else if (w == "pnlvlbody" || w == "pndec" || w == "pnucltr" || w == "pnlcltr" || w == "pnucrm" || w == "pnlcrm")
                            _st.List = ListType.Numbered;
                        continue;
                    }
                    _i++;
                    if (c == '{') depth++;
                    else if (c == '}') depth--;
                }
            }

            private void ReadFontTable()
            {
                var depth = 1;
                var font = 0;
                var name = new StringBuilder();
                while (_i < S.Length && depth > 0)
                {
                    var c = S[_i];
                    if (c == '\\')
                    {
                        int? n;
                        var w = ReadWord(out n);
                        if (w == "f" && n.HasValue)
                            font = n.Value;
                        else if (w == "*")
                        {
                            SkipGroup();
                            depth--;
                        }
                        continue;
                    }
                    _i++;
                    if (c == '{') depth++;
                    else if (c == '}') depth--;
                    else if (c == ';')
                    {
                        _fonts[font] = name.ToString().Trim();
                        name.Length = 0;
                    }
                    else if (c != '\r' && c != '\n')
                        name.Append(c);
                }
            }
        }
    }
}
