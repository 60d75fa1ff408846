// Shared by the Aspose.Words replacement and the Word stand-in: text with character formatting read from RTF
// (RtfPipe's tokenizer does the decoding) and written back as RTF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using RtfPipe;
using RtfPipe.Tokens;

namespace Aspose.Words
{
    internal sealed class TextFmt
    {
        public bool B, I;
        public int U;
        public Color C = Color.Empty;
        public float Size = 12;
        public string Name = "Times New Roman";
        /// <summary>A picture: the character U+FFFC stands for it, and this holds its RTF group.</summary>
        public string Pict;
        public static readonly TextFmt Default = new TextFmt();
        public TextFmt With(Action<TextFmt> a) { var f = (TextFmt)MemberwiseClone(); a(f); return f; }
        public override bool Equals(object o) => o is TextFmt f && f.B == B && f.I == I && f.U == U && f.C.ToArgb() == C.ToArgb() && f.Size == Size && f.Name == Name && f.Pict == Pict;
        public override int GetHashCode() => (B ? 1 : 0) + (I ? 2 : 0) + U * 4 + C.ToArgb() * 7 + (int)Size * 31;
    }

    internal enum RtfKind { Text, Par, Cell, Row, RowStart, FieldStart, FieldEnd }

    internal sealed class RtfItem
    {
        public RtfKind Kind;
        public string Text;
        public TextFmt F;
        public RtfItem(RtfKind k, string t = null, TextFmt f = null) { Kind = k; Text = t; F = f ?? TextFmt.Default; }
    }

    internal static class RtfText
    {
        static readonly string[] skipped = { "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "headerl", "headerr",
            "headerf", "footerl", "footerr", "footerf", "listtable", "listoverridetable", "pntext", "listtext", "object", "shp", "nonshppict" };

        public static bool IsRtf(byte[] b) => b != null && b.Length > 4 && Encoding.ASCII.GetString(b, 0, 5) == "{\\rtf";

        /// <summary>Reads the body; with stories given, also the header and footer text (keys "header", "footer").</summary>
        public const char Obj = '\uFFFC';

        /// <summary>Takes the pictures (also the picture shown for an embedded object) out of the RTF, each replaced by U+FFFC.</summary>
        static string Pictures(string rtf, List<string> picts)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < rtf.Length;)
            {
                if (new[] { "{\\pict", "{\\*\\shppict", "{\\object" }.Any(x => string.CompareOrdinal(rtf, i, x, 0, x.Length) == 0))
                {
                    int end = Group(rtf, i);
                    string g = rtf.Substring(i, end - i);
                    int p = g.IndexOf("{\\pict", g.StartsWith("{\\object") ? Math.Max(0, g.IndexOf("{\\result")) : 0);
                    if (p >= 0 && !(g.StartsWith("{\\object") && g.IndexOf("{\\result") < 0)) { picts.Add(rtf.Substring(i + p, Group(g, p) - p)); sb.Append("\\u-4?"); }
                    i = end;
                }
                else if (rtf[i] == '\\' && i + 1 < rtf.Length) { sb.Append(rtf, i, 2); i += 2; }
                else sb.Append(rtf[i++]);
            }
            return sb.ToString();
        }

        static int Group(string s, int i)
        {
            for (int depth = 0; i < s.Length; i++)
                if (s[i] == '\\') i++;
                else if (s[i] == '{') depth++;
                else if (s[i] == '}' && --depth == 0) return i + 1;
            return s.Length;
        }

        public static List<RtfItem> Read(string rtf, Dictionary<string, List<RtfItem>> stories = null)
        {
            var picts = new List<string>();
            rtf = Pictures(rtf, picts);
            int pict = 0;
            var items = new List<RtfItem>();
            var main = items;
            int storyDepth = 0;
            var stack = new Stack<TextFmt>();
            var f = TextFmt.Default;
            int skipDepth = 0, depth = 0, instrDepth = 0, fieldDepth = 0;
            bool inTable = false, rowOpen = false, groupStart = false, star = false;
            var instr = new StringBuilder();
            var fieldDepths = new Stack<int>();
            foreach (var t in new Parser(rtf).Tokens())
            {
                if (t is Group) { depth++; stack.Push(f); groupStart = true; continue; }
                if (t is GroupEnd)
                {
                    if (depth == skipDepth) skipDepth = 0;
                    if (depth == storyDepth) { storyDepth = 0; items = main; }
                    if (depth == instrDepth) { instrDepth = 0; items.Add(new RtfItem(RtfKind.FieldStart, instr.ToString().Trim())); instr.Clear(); }
                    if (fieldDepths.Count > 0 && fieldDepths.Peek() == depth) { fieldDepths.Pop(); items.Add(new RtfItem(RtfKind.FieldEnd)); }
                    depth--; f = stack.Count > 0 ? stack.Pop() : f; continue;
                }
                bool first = groupStart || star; groupStart = false;
                if (skipDepth > 0) continue;
                var w = t as IWord;
                if (first && !star && t is IgnoreUnrecognized) { star = true; continue; }
                if (first && stories != null && storyDepth == 0 && w != null && (w.Name.StartsWith("header") || w.Name.StartsWith("footer")))
                {
                    string key = w.Name.Substring(0, 6);
                    if (!stories.ContainsKey(key)) stories[key] = new List<RtfItem>();
                    items = stories[key]; storyDepth = depth; continue;
                }
                if (first && (star && !(t is FieldInstructions) || w != null && skipped.Contains(w.Name))) { star = false; skipDepth = depth; continue; }
                star = false;
                if (instrDepth > 0) { if (t is TextToken it) instr.Append(it.Value); continue; }
                switch (t)
                {
                    case FieldInstructions _: instrDepth = depth; break;
                    case RtfPipe.Tokens.Field _: fieldDepths.Push(depth); break;
                    case TextToken tt:
                        if (inTable && !rowOpen) { rowOpen = true; items.Add(new RtfItem(RtfKind.RowStart)); }
                        foreach (var part in System.Text.RegularExpressions.Regex.Split(tt.Value, "(\uFFFC)").Where(x => x.Length > 0))
                            items.Add(new RtfItem(RtfKind.Text, part, part[0] == Obj && pict < picts.Count ? f.With(x => x.Pict = picts[pict++]) : f));
                        break;
                    case IsBold b: f = f.With(x => x.B = b.Value); break;
                    case IsItalic i: f = f.With(x => x.I = i.Value); break;
                    case IsUnderline u: f = f.With(x => x.U = u.Value ? 1 : 0); break;
                    case UnderlineDouble _: f = f.With(x => x.U = 3); break;
                    case ForegroundColor c: f = f.With(x => x.C = Color.FromArgb(c.Value.Red, c.Value.Green, c.Value.Blue)); break;
                    case FontSize s: f = f.With(x => x.Size = (float)s.Value.ToPt()); break;
                    case RtfPipe.Font fn: f = f.With(x => x.Name = fn.Name); break;
                    case PlainStyle _: f = TextFmt.Default; break;
                    case Tab _: items.Add(new RtfItem(RtfKind.Text, "\t", f)); break;
                    case LineBreak _: items.Add(new RtfItem(RtfKind.Text, "\v", f)); break;
                    case PageBreak _: items.Add(new RtfItem(RtfKind.Text, "\f", f)); break;
                    case InTable _: inTable = true; break;
                    case ParagraphDefault _:
                        if (inTable && !rowOpen) inTable = false;
                        break;
                    case ParagraphBreak _:
                    case SectionBreak _:
                        items.Add(new RtfItem(RtfKind.Par)); break;
                    case CellBreak _:
                        if (!rowOpen) { rowOpen = true; items.Add(new RtfItem(RtfKind.RowStart)); }
                        items.Add(new RtfItem(RtfKind.Cell)); break;
                    case RowBreak _: rowOpen = false; items.Add(new RtfItem(RtfKind.Row)); break;
                }
            }
            return items;
        }

        /// <summary>RTF of the items; a view gets U+FFFC in place of each picture.</summary>
        public static string Write(IEnumerable<RtfItem> items, Dictionary<string, List<RtfItem>> stories = null, bool view = false)
        {
            var list = items.ToList();
            if (stories != null)
                foreach (var st in stories.Where(x => x.Value.Count > 0))
                    list.InsertRange(0, st.Value.Prepend(new RtfItem(RtfKind.FieldEnd, st.Key)).Append(new RtfItem(RtfKind.FieldEnd, "}")));
            var fonts = list.Where(i => i.Kind == RtfKind.Text).Select(i => i.F.Name).Prepend(TextFmt.Default.Name).Distinct().ToList();
            var colors = list.Where(i => i.Kind == RtfKind.Text && !i.F.C.IsEmpty).Select(i => i.F.C.ToArgb()).Distinct().ToList();
            var sb = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl");
            for (int i = 0; i < fonts.Count; i++) sb.Append("{\\f" + i + "\\fnil\\fcharset0 " + Escape(fonts[i]) + ";}");
            sb.Append("}{\\colortbl ;");
            foreach (var c in colors.Select(Color.FromArgb)) sb.Append("\\red" + c.R + "\\green" + c.G + "\\blue" + c.B + ";");
            sb.Append("}\n\\pard\\plain ");
            bool inRow = false;
            for (int n = 0; n < list.Count; n++)
            {
                var it = list[n];
                switch (it.Kind)
                {
                    case RtfKind.Text:
                        var f = it.F;
                        sb.Append("{\\f" + fonts.IndexOf(f.Name) + "\\fs" + (int)Math.Round(f.Size * 2) + (f.B ? "\\b" : "") + (f.I ? "\\i" : "")
                            + (f.U == 3 ? "\\uldb" : f.U > 0 ? "\\ul" : "") + (f.C.IsEmpty ? "" : "\\cf" + (colors.IndexOf(f.C.ToArgb()) + 1)) + " " + (f.Pict != null && !view ? string.Concat(Enumerable.Repeat(f.Pict, it.Text.Length)) : Escape(it.Text)) + "}");
                        break;
                    case RtfKind.Par: sb.Append(inRow ? "\\par\n" : "\\par\\pard\n"); break;
                    case RtfKind.RowStart:
                        int cells = 0;
                        for (int k = n + 1; k < list.Count && list[k].Kind != RtfKind.Row; k++) if (list[k].Kind == RtfKind.Cell) cells++;
                        sb.Append("\\trowd");
                        for (int k = 1; k <= Math.Max(cells, 1); k++) sb.Append("\\cellx" + k * 9000 / Math.Max(cells, 1));
                        sb.Append("\\pard\\intbl ");
                        inRow = true; break;
                    case RtfKind.Cell: sb.Append("\\cell "); break;
                    case RtfKind.Row: sb.Append("\\row\\pard\n"); inRow = false; break;
                    case RtfKind.FieldStart: sb.Append("{\\field{\\*\\fldinst " + Escape(it.Text) + "}{\\fldrslt "); break;
                    case RtfKind.FieldEnd: sb.Append(it.Text == null ? "}}" : it.Text == "}" ? "}\n" : "{\\" + it.Text + " "); break;
                }
            }
            return sb.Append("}").ToString();
        }

        static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\t') sb.Append("\\tab ");
                else if (c == '\v') sb.Append("\\line ");
                else if (c == '\f') sb.Append("\\page ");
                else if (c == '\r' || c == '\n') sb.Append("\\par ");
                else if (c > 126 || c < 32) sb.Append("\\u" + (short)c + "?");
                else sb.Append(c);
            }
            return sb.ToString();
        }

        public static string ToHtml(string rtf) => Rtf.ToHtml(rtf);
    }
}
