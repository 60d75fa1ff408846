// Part of the Aspose.Words replacement: the WordML (Word 2003 XML) it saves, and that the Word stand-in's
// Range.InsertXML reads back, written from and read into the same items as RtfText.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Aspose.Words
{
    internal static class WordMl
    {
        static readonly XNamespace w = "http://schemas.microsoft.com/office/word/2003/wordml";

        public static string Write(List<RtfItem> items)
        {
            var body = new XElement(w + "body");
            var stack = new Stack<XElement>();
            stack.Push(body);
            XElement p = null;
            XElement Para() => p ?? (p = new XElement(w + "p"));
            void Close(XElement into) { into.Add(Para()); p = null; }
            foreach (var it in items)
            {
                if (it.Kind != RtfKind.RowStart && stack.Peek().Name == w + "tbl") stack.Pop();
                switch (it.Kind)
                {
                    case RtfKind.Text:
                        var f = it.F;
                        var rpr = new XElement(w + "rPr", new XElement(w + "rFonts", new XAttribute(w + "ascii", f.Name), new XAttribute(w + "h-ansi", f.Name)),
                            f.B ? new XElement(w + "b") : null, f.I ? new XElement(w + "i") : null,
                            f.U > 0 ? new XElement(w + "u", new XAttribute(w + "val", f.U == 3 ? "double" : "single")) : null,
                            f.C.IsEmpty ? null : new XElement(w + "color", new XAttribute(w + "val", (f.C.ToArgb() & 0xFFFFFF).ToString("X6"))),
                            new XElement(w + "sz", new XAttribute(w + "val", (int)Math.Round(f.Size * 2))));
                        if (f.Pict != null)
                        {
                            foreach (char _ in it.Text)
                                (stack.Peek().Name == w + "hlink" ? stack.Peek() : Para()).Add(new XElement(w + "r", rpr, new XElement(w + "pict",
                                    new XElement(w + "binData", new XAttribute(w + "name", "rtf"), Convert.ToBase64String(Encoding.UTF8.GetBytes(f.Pict))))));
                            break;
                        }
                        var parts = it.Text.Split('\t', '\v', '\f');
                        var r = new XElement(w + "r", rpr);
                        int pos = 0;
                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (parts[i].Length > 0) r.Add(new XElement(w + "t", parts[i]));
                            pos += parts[i].Length;
                            if (pos < it.Text.Length)
                            {
                                char c = it.Text[pos++];
                                r.Add(c == '\t' ? new XElement(w + "tab") : c == '\f' ? new XElement(w + "br", new XAttribute(w + "type", "page")) : new XElement(w + "br"));
                            }
                        }
                        (stack.Peek().Name == w + "hlink" ? stack.Peek() : Para()).Add(r);
                        break;
                    case RtfKind.Par: Close(stack.Peek()); break;
                    case RtfKind.RowStart:
                        if (stack.Peek().Name != w + "tbl") { var t = new XElement(w + "tbl"); stack.Peek().Add(t); stack.Push(t); }
                        var tr = new XElement(w + "tr"); stack.Peek().Add(tr); stack.Push(tr);
                        var tc = new XElement(w + "tc"); tr.Add(tc); stack.Push(tc);
                        break;
                    case RtfKind.Cell:
                        Close(stack.Pop());
                        var next = new XElement(w + "tc"); stack.Peek().Add(next); stack.Push(next);
                        break;
                    case RtfKind.Row:
                        var last = stack.Pop(); if (!last.HasElements) last.Remove();
                        stack.Pop();
                        break;
                    case RtfKind.FieldStart:
                        var h = new XElement(w + "hlink", new XAttribute(w + "dest", Address(it.Text)));
                        Para().Add(h); stack.Push(h); break;
                    case RtfKind.FieldEnd: if (stack.Peek().Name == w + "hlink") stack.Pop(); break;
                }
            }
            if (p != null) Close(body);
            body.Add(new XElement(w + "sectPr"));
            return new XDocument(new XDeclaration("1.0", "utf-8", "yes"), new XElement(w + "wordDocument", new XAttribute(XNamespace.Xmlns + "w", w), body)).ToString();
        }

        internal static string Address(string instr)
        {
            int a = instr.IndexOf('"'), b = instr.LastIndexOf('"');
            return b > a ? instr.Substring(a + 1, b - a - 1) : instr.Replace("HYPERLINK", "").Trim();
        }

        /// <summary>Reads WordML, or the body of a .docx (same elements in the 2006 namespace).</summary>
        public static List<RtfItem> Read(string xml)
        {
            var items = new List<RtfItem>();
            var body = XDocument.Parse(xml).Descendants().FirstOrDefault(e => e.Name.LocalName == "body");
            if (body != null) Block(new XElement(body.Name.Namespace == w ? body : Rename(body)), items);
            if (items.Count > 0 && items[items.Count - 1].Kind == RtfKind.Par) items.RemoveAt(items.Count - 1);
            return items;
        }

        static XElement Rename(XElement e) => new XElement(w + (e.Name.LocalName == "hyperlink" ? "hlink" : e.Name.LocalName),
            e.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => new XAttribute(a.Name.LocalName == "anchor" ? w + "dest" : w + a.Name.LocalName, a.Value)),
            e.Nodes().Select(n => n is XElement c ? Rename(c) : n));

        public static List<RtfItem> ReadDocx(byte[] zip)
        {
            using (var a = new System.IO.Compression.ZipArchive(new System.IO.MemoryStream(zip)))
            using (var r = new System.IO.StreamReader(a.GetEntry("word/document.xml").Open()))
                return Read(r.ReadToEnd());
        }

        static void Block(XElement parent, List<RtfItem> items)
        {
            foreach (var e in parent.Elements())
                if (e.Name == w + "p") { Inline(e, items); items.Add(new RtfItem(RtfKind.Par)); }
                else if (e.Name == w + "tbl")
                    foreach (var tr in e.Elements(w + "tr"))
                    {
                        items.Add(new RtfItem(RtfKind.RowStart));
                        foreach (var tc in tr.Elements(w + "tc"))
                        {
                            Block(tc, items);
                            if (items.Count > 0 && items[items.Count - 1].Kind == RtfKind.Par) items.RemoveAt(items.Count - 1);
                            items.Add(new RtfItem(RtfKind.Cell));
                        }
                        items.Add(new RtfItem(RtfKind.Row));
                    }
        }

        static void Inline(XElement p, List<RtfItem> items)
        {
            foreach (var e in p.Elements())
                if (e.Name == w + "hlink")
                {
                    items.Add(new RtfItem(RtfKind.FieldStart, "HYPERLINK \"" + (string)e.Attribute(w + "dest") + "\""));
                    Inline(e, items);
                    items.Add(new RtfItem(RtfKind.FieldEnd));
                }
                else if (e.Name == w + "r")
                {
                    var pr = e.Element(w + "rPr");
                    var f = new TextFmt();
                    if (pr != null)
                    {
                        bool On(string n) => pr.Element(w + n) is XElement x && !new[] { "0", "false", "off" }.Contains((string)x.Attribute(w + "val"));
                        f.B = On("b"); f.I = On("i");
                        var u = (string)pr.Element(w + "u")?.Attribute(w + "val");
                        f.U = u == null || u == "none" ? 0 : u == "double" ? 3 : 1;
                        var c = (string)pr.Element(w + "color")?.Attribute(w + "val");
                        if (c != null && c != "auto") f.C = Color.FromArgb(Convert.ToInt32(c, 16) | unchecked((int)0xFF000000));
                        var sz = (string)pr.Element(w + "sz")?.Attribute(w + "val");
                        if (sz != null) f.Size = int.Parse(sz) / 2f;
                        f.Name = (string)pr.Element(w + "rFonts")?.Attribute(w + "ascii") ?? f.Name;
                    }
                    var sb = new StringBuilder();
                    foreach (var t in e.Elements())
                        if (t.Name == w + "pict" && (string)t.Element(w + "binData")?.Attribute(w + "name") == "rtf")
                        {
                            if (sb.Length > 0) items.Add(new RtfItem(RtfKind.Text, sb.ToString(), f));
                            sb.Clear();
                            items.Add(new RtfItem(RtfKind.Text, RtfText.Obj.ToString(), f.With(x => x.Pict = Encoding.UTF8.GetString(Convert.FromBase64String(t.Element(w + "binData").Value)))));
                        }
                        else if (t.Name == w + "t") sb.Append(t.Value);
                        else if (t.Name == w + "tab") sb.Append('\t');
                        else if (t.Name == w + "br") sb.Append((string)t.Attribute(w + "type") == "page" ? '\f' : '\v');
                    if (sb.Length > 0) items.Add(new RtfItem(RtfKind.Text, sb.ToString(), f));
                }
        }
    }
}
