/*
 * Reads one scanned answer sheet: it aligns each answer field of a page template to the image,
 * measures how dark each grid cell is, and turns those measurements into answer characters written
 * into a data row. The constructor locates registration marks to get a page offset (Dx, Dy) and
 * checks mark spacing. CalculateMatrix then stores one cell grid per field in RelMatrix, keyed by
 * field number. When auto-shift is on, a field that reads blank or multiple is nudged once, using
 * edge darkness from GetXDiff and GetYDiff, and measured again. ScanResult only decodes the stored
 * grids, so it must follow construction; both stages share the global error code in PubVars.
 */
using System;
using System.Collections;
using System.Linq;
using ElteLor.Utilities;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;


namespace SelvaRa.Scanner
{
    public class PrepareExec
    {
        /// <summary>
        /// Image being read; it is kept both for the first measurement and for re-measuring shifted
        /// fields during auto-shift.
        /// </summary>
        private McScanner.LockBitmap b;
        public PageParams Params;

        /// <summary>
        /// Field initializers run before this constructor, so a setting that is missing or throws
        /// leaves its default (Constant 1, CellPosNumber 0, RemoveCorner 1) for every instance.
        /// </summary>
        static PrepareExec()
        {
            try
            {
                Constant = Common.ReadFloatSetting("Constant");
            }
            catch { }
            try
            {
                CellPosNumber = Common.ReadIntSetting("CellPosNumber");
            }
            catch { }
            try
            {
                RemoveCorner = Common.ReadIntSetting("RemoveCorner");
            }
            catch { }
        }

        /// <summary>
        /// Returns a copy of template field num moved by the page offset, so the template entry
        /// itself is not moved; an index outside the list gives null.
        /// </summary>
        private SelvaRa.Scanner.Define.Objects.McField GetField(int num)
        {
            if (num >= Params.ListFields.Count || num < 0)
                return null;
            SelvaRa.Scanner.Define.Objects.McField f = Helper.CopyField((SelvaRa.Scanner.Define.Objects.McField)Params.ListFields[num], Dx, Dy);
            return f;

        }
        /// <summary>
        /// Per field number, a jagged grid from Helper.CountDark using the field's StdDark; the
        /// diff methods index it as rows then columns, and negative edge values drive auto-shift.
        /// </summary>
        public ArrayList RelMatrix = null;
        /// <summary>
        /// Same layout as RelMatrix but counted against zero, filled only in debug runs.
        /// </summary>
        public ArrayList ViewMatrix = null;
        private static float Constant = 1;
        /// <summary>
        /// An edge cell counts toward a shift only when its value is at or below the negative of
        /// this.
        /// </summary>
        private float valuePositive = 0.2f;
        /// <summary>
        /// Share of an edge's cells that must qualify before that edge is trusted.
        /// </summary>
        private float percentOfPos = 0.75f;
        /// <summary>
        /// Zero makes the shift linear in the mean edge value; any other value squares it while
        /// keeping its sign.
        /// </summary>
        private int diffpow = 1;
        private static int CellPosNumber = 0;
        /// <summary>
        /// Columns skipped at each end of the top and bottom rows in GetYDiff.
        /// </summary>
        private static int RemoveCorner = 1;
        /// <summary>
        /// Pixel offset of the detected mark from its template position; GetField applies it to
        /// every field.
        /// </summary>
        public int Dx = 0;
        public int Dy = 0;
        /// <summary>
        /// Reads per-instance tuning, sizes both matrices to the field count, works out the page
        /// offset from the marks, then measures all fields. A null bitmap returns at once, leaving
        /// the matrices and Params unset.
        /// </summary>
        public PrepareExec(McScanner.LockBitmap b, PageParams pa)
        {
            if (b == null) return;
            try
            {
                valuePositive = Common.ReadFloatSetting("ValuePositive");
            }
            catch { }
            try
            {
                percentOfPos = Common.ReadFloatSetting("PercentOfPositive");
            }
            catch { }
            try
            {
                diffpow = Common.ReadIntSetting("DiffPower");
            }
            catch { }

            this.b = b;
            RelMatrix = Helper.New(pa.ListFields.Count);
            this.ViewMatrix = Helper.New(pa.ListFields.Count);
            Params = pa;
            if (pa.MarkType != PageParams.Mark.None)
            {
                Point p, p1, p2, po;
                if (pa.MarkType == PageParams.Mark.Right)
                {
                    p = Helper.IdentifyMark(b, 2, pa.RightMark); // detect right mark
                    po = pa.RightMark; // right mark of origin
                }
                else { p = Helper.IdentifyMark(b, 1, pa.LeftMark); po = pa.LeftMark; } // left mark
                // Point.Empty means no mark was found; falling back to the template point gives a
                // zero offset, so reading goes on unshifted with the error recorded. Example:
                // template (100,100) found at (103,98) gives Dx 3, Dy -2.
                if (p.Equals(Point.Empty))
                {
                    
                    PubVars.ErrCode = ErrorCode.MarkNotFound;
                    p = po;
                }
                Dx = p.X - po.X;
                Dy = p.Y - po.Y;
                // An offset over 99 pixels either way is flagged as ExtraDiff but is still
                // applied.
                if (Math.Abs(Dx) > 99 || Math.Abs(Dy) > 99) { PubVars.ErrCode = ErrorCode.ExtraDiff; }
                // With both marks, the left mark found above is the anchor, and the right and
                // bottom marks check scale.
                if (pa.MarkType == PageParams.Mark.Both)
                {
                    p1 = Helper.IdentifyMark(b, 2, pa.RightMark); // detect right mark
                    p2 = Helper.IdentifyMark(b, 3, pa.BottMark); // detect bottom mark
                    // If any mark failed, including the anchor, every point reverts to its
                    // template value and the offset is cleared, so the distance checks below
                    // compare the template with itself.
                    if (p1.Equals(Point.Empty) || p2.Equals(Point.Empty) || PubVars.ErrCode == ErrorCode.MarkNotFound)
                    {

                        PubVars.ErrCode = ErrorCode.MarkNotFound;
                        p = pa.LeftMark; p1 = pa.RightMark; p2 = pa.BottMark; Dx = Dy = 0;
                    }
                    // recheck Positions
                    int deltax, deltax1, deltay, deltay1;
                    deltax = pa.RightMark.X - pa.LeftMark.X;
                    deltax1 = p1.X - p.X;
                    deltay = pa.RightMark.Y - pa.LeftMark.Y;
                    deltay1 = p1.Y - p.Y;
                    double d1, d2;

                    d1 = Math.Sqrt(deltax * deltax + deltay * deltay);
                    d2 = Math.Sqrt(deltax1 * deltax1 + deltay1 * deltay1);
                    // Compares the left-to-right mark distance in template and image. Example:
                    // 1000 against 1004 with DhAllow 3 flags ExtraDiff.
                    if (Math.Abs(d1 - d2) > PubVars.DhAllow) { PubVars.ErrCode = ErrorCode.ExtraDiff; }

                    // kiem tra canh ngang
                    deltax = pa.BottMark.X - pa.LeftMark.X;
                    deltax1 = p2.X - p.X;
                    deltay = pa.BottMark.Y - pa.LeftMark.Y;
                    deltay1 = p2.Y - p.Y;

                    // Same check for the left-to-bottom distance against DvAllow.
                    d1 = Math.Sqrt(deltax * deltax + deltay * deltay);
                    d2 = Math.Sqrt(deltax1 * deltax1 + deltay1 * deltay1);
                    if (Math.Abs(d1 - d2) > PubVars.DvAllow) { PubVars.ErrCode = ErrorCode.ExtraDiff; }

                    // How far the bottom mark moved in X and the right mark moved in Y beyond the
                    // anchor's own shift.
                    Params.DiffSize = new Point(p2.X - pa.BottMark.X - (p.X - pa.LeftMark.X), p1.Y - pa.RightMark.Y - (p.Y - pa.LeftMark.Y));
                }


            }

            // Must run after the offset is set, because GetField applies Dx and Dy.
            CalculateMatrix();
        }
        private int GetXDiff(SelvaRa.Scanner.Define.Objects.McField f)
        {
            float[] debug = null;
            return GetXDiff(f, ref debug);
        }
        /// <summary>
        /// Estimates a horizontal correction from dark cells in the first and last columns; a
        /// single-row grid gives 0. Example: 10 rows, valuePositive 0.2, percentOfPos 0.75,
        /// CellPosNumber 0, eight first-column cells of -0.5 and none in the last give n1 8, t1 -4,
        /// dif 0.5; with n 40 and Constant 1 the result is 10 (diffpow 1) or 20 (diffpow 0).
        /// </summary>
        private int GetXDiff(SelvaRa.Scanner.Define.Objects.McField f, ref float[] DebugVar)
        {

            float[][] r = (float[][])RelMatrix[f.FieldNum];
            int x = RemoveCorner;
            int n1 = 0, n2 = 0;
            float t1 = 0;
            float t2 = 0;

            float dif = 0;
            // Cell width in pixels, used to scale the mean edge value into pixels.
            int n = f.Width / r[0].Length;
            if (r.Length == 1) { x = 0; goto exit; }
            int remov = 0;
            for (int i = remov; i < r.Length - remov; i++)
            {
                if (r[i][0] <= -valuePositive) { n1 += 1; t1 += r[i][0]; }
                if (r[i][r[0].Length - 1] <= -valuePositive) { n2 += 1; t2 += r[i][r[0].Length - 1]; }
            }
            // A rounded ratio of 1 means a ratio above 0.5 and below 1.5 under banker's rounding.
            // Such balanced edges give no shift, and an edge that fails the count and share tests
            // gives nothing to go on.
            if (n1 > CellPosNumber && n1 >= percentOfPos * r.Length)
            {
                if (Math.Round((double)((float)n2 / n1), 0) == 1)
                { x = 0; goto exit; }
            }
            else
                if (n2 > CellPosNumber && n2 >= percentOfPos * r.Length) //neu so o ngan duoi qua it hoac khong du ti le thi xem nhu signal chi den o tien, 2, vi tri cuoi)
                {
                    if (Math.Round((double)((float)n1 / n2), 0) == 1)
                    { x = 0; goto exit; }
                }
                else { x = 0; goto exit; }

            // Edge sums are negative, so a first-column majority gives a positive shift and a
            // last-column majority gives a negative one.
            if (n1 > n2) dif = -t1 / n1;
            else dif = t2 / n2;
            // The int cast truncates toward zero, so corrections under one pixel become 0.
            if (diffpow == 0) x = (int)(dif * n * Constant);
            else x = (int)(dif * Constant * Math.Abs(dif) * n);

            
            // A passed DebugVar needs at least seven slots, for the counts, sums, mean, cell size
            // and result.
            exit:
            if (DebugVar != null)
            {
                DebugVar[0] = n1;
                DebugVar[1] = n2;
                DebugVar[2] = t1;
                DebugVar[3] = t2;
                DebugVar[4] = dif;
                DebugVar[5] = n;
                DebugVar[6] = x;
            }
            return x;

        }
        private int GetYDiff(SelvaRa.Scanner.Define.Objects.McField f)
        {
            float[] debug = null;
            return GetYDiff(f, ref debug);
        }	//Important
        /// <summary>
        /// Vertical counterpart of GetXDiff: it reads the first and last rows, skips RemoveCorner
        /// columns at each end, and scales by cell height; a top-row majority gives a positive
        /// result. The share test still uses the full column count, so with 10 columns and
        /// RemoveCorner 1, 8 cells are checked and at least 7.5 must qualify.
        /// </summary>
        private int GetYDiff(SelvaRa.Scanner.Define.Objects.McField f, ref float[] DebugVar)
        {
            float[][] r = (float[][])RelMatrix[f.FieldNum];

            int x = 0, n1 = 0, n2 = 0;
            float t1 = 0;
            float t2 = 0;

            float dif = 0;
            int n = f.Height / r.Length;
            if (r.Length == 1) { x = 0; goto exit; }
            // đối với đường biên thì row đầu và row cuối ko dc tính
            int remov = RemoveCorner;
            for (int col = remov; col < r[0].Length - remov; col++)
            {
                if (r[0][col] <= -valuePositive) { n1 += 1; t1 += r[0][col]; }
                if (r[r.Length - 1][col] <= -valuePositive) { n2 += 1; t2 += r[r.Length - 1][col]; }
            }
            if (n1 > CellPosNumber && n1 >= percentOfPos * r[0].Length)
            {
                if (Math.Round((double)((float)n2 / n1), 0) == 1)
                { x = 0; goto exit; }
            }
            else
                if (n2 > CellPosNumber && n2 >= percentOfPos * r[0].Length)
                {
                    if (Math.Round((double)((float)n1 / n2), 0) == 1)
                    { x = 0; goto exit; }
                }
                else { x = 0; goto exit; }
            if (n1 > n2) dif = -t1 / n1; //phan loi de dua ty o hien va o khuat ve so duong
            else dif = t2 / n2;
            if (diffpow == 0) x = (int)(dif * n * Constant);
            else x = (int)(dif * Constant * Math.Abs(dif) * n);


            exit:
            if (DebugVar != null)
            {
                DebugVar[0] = n1;
                DebugVar[1] = n2;
                DebugVar[2] = t1;
                DebugVar[3] = t2;
                DebugVar[4] = dif;
                DebugVar[5] = n;
                DebugVar[6] = x;
            }
            return x;

        }

        /// <summary>
        /// Measures every field at the page offset and stores its grid under FieldNum; auto-shift
        /// is skipped when disabled or when three marks already fixed the page.
        /// </summary>
        private void CalculateMatrix()
        {
            SelvaRa.Scanner.Define.Objects.McField f = null;
            for (int i = 0; i < Params.ListFields.Count; i++)
            {
                f = GetField(i); // lay item thu i
                RelMatrix[f.FieldNum] = Helper.CountDark(b, f, f.StdDark);
                if (Program.Debug == "1" && Program.Debuging)
                {
                    ViewMatrix[f.FieldNum] = Helper.CountDark(b, f, 0);
                }
                //  co phai dang auto sift ko ?
                if ((!PubVars.AutoShift) || (Params.MarkType == PageParams.Mark.Both))
                    continue;
                string s = FieldResult(f);
                // A blank or multiple answer anywhere in the field triggers the shift attempt.
                bool a = s.IndexOf(PubVars.Blank) >= 0 || (s.IndexOf(PubVars.Multi) >= 0); // neu issue ?, dich chuyen cho ayto dich chuyen
                if (a)
                {
                    // Debug arrays from the ViewMatrix class, keyed by field number, receive the
                    // first estimate's figures.
                    float[] t1 = (float[])SelvaRa.Scanner.ViewMatrix.RLVars[f.FieldNum];
                    float[] t2 = (float[])SelvaRa.Scanner.ViewMatrix.BTVars[f.FieldNum];
                    int dx = GetXDiff(f, ref t1);
                    int dy = GetYDiff(f, ref t2);
                    int rmv = 0;
                    // Shifts under 4 pixels on both axes are ignored; the rmv counter lets the
                    // body run at most once.
                    while ((Math.Abs(dy) >= 4 || Math.Abs(dx) >= 4) && rmv++ < 1)
                    {
                        // The shift is added on top of the page offset already in f; only the
                        // stored grid changes, and f keeps its position.
                        RelMatrix[f.FieldNum] = Helper.CountDark(b, Helper.CopyField(f, dx, dy), f.StdDark);
                        if (Program.Debug == "1" && Program.Debuging)
                        {
                            ViewMatrix[f.FieldNum] = Helper.CountDark(b, f, 0);
                        }

                        s = FieldResult(f);
                        a = s.IndexOf(PubVars.Blank) >= 0 || (s.IndexOf(PubVars.Multi) >= 0);
                        if (a)
                        {
                            dx = GetXDiff(f);
                            dy = GetYDiff(f);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// list result by lines
        /// to count which field has characters > definedmax by lines
        /// giving value for recognization fault
        /// </summary>
        private string[] CompResult(SelvaRa.Scanner.Define.Objects.McField f)
        {

            // Builds one string of 0s and 1s per answer line; a cell is 1 when its value exceeds
            // RatioDark.
            string[] s = new string[f.Number];
            string t = "";
            // For Ngang a line runs along X, giving GridSize.X cells per line over GridSize.Y
            // lines, read as matrix[col][lin]; otherwise the axes swap.
            int r = (int)f.Direction == (int)SelvaRa.Scanner.Define.Objects.FieldDirection.Ngang ? f.GridSize.X : f.GridSize.Y;
            int n = (int)f.Direction == (int)SelvaRa.Scanner.Define.Objects.FieldDirection.Ngang ? f.GridSize.Y : f.GridSize.X;
            float[][] matrix;

            matrix = (float[][])RelMatrix[f.FieldNum];

            for (int lin = 0; lin < n; lin++)
            {
                for (int col = 0; col < r; col++)
                {
                    float v;
                    if (f.Direction == SelvaRa.Scanner.Define.Objects.FieldDirection.Ngang)
                        v = matrix[col][lin];
                    else
                        v = matrix[lin][col];
                    if (v > PubVars.RatioDark)
                        t += "1";
                    else t += "0";
                }
                // With several marks, the darkest value m at indm and the runner-up m1 decide
                // whether one mark clearly wins.
                if (t.IndexOf("1") != t.LastIndexOf("1")) // more than one signal
                {

                    float m = 0, m1 = 0, m0 = 0;
                    int indm = 0;
                    for (int i = 0; i < t.Length; i++)
                    {
                        if (t[i] == '1')
                        {
                            if (f.Direction == SelvaRa.Scanner.Define.Objects.FieldDirection.Ngang)
                                m0 = matrix[i][lin];

                            else
                                m0 = matrix[lin][i];
                            if (m < m0) { m1 = m; m = m0; indm = i; }
                            else if (m1 < m0) m1 = m0;
                        }
                    }
                    float diff = PubVars.RatioDiff;
                    // A darkest cell between 0.55 and 0.8 lowers the required ratio to 0.9 (above
                    // 0.7) or 0.75 of RatioDiff. Example with RatioDiff 2: m 0.75 needs 1.8, and a
                    // runner-up of 0.4 gives 1.875, so only the darkest cell is kept.
                    if (m > 0.55f && m < 0.8)
                    { diff = PubVars.RatioDiff * (m > 0.7 ? 0.9f : 0.75f); /* neu nhat va to hon nguong (hop dong) thi ti le be doi voi o to nhat phai cao hon, tinh theo percen */  }
                    if (m1 > 0 && m / m1 >= diff) // reject signal
                    {
                        // Clears every mark, then restores only the darkest, leaving a single-mark
                        // line.
                        t = t.Replace("1", "0");
                        t = t.Substring(0, indm) + "1" + t.Substring(indm + 1);
                    }
                }
                s[lin] = t;
                t = "";
            }


            return s;


        }

        /// <summary>
        /// Depends only on the grid stored for FieldNum, so any copy of the field with the same
        /// number gives the same text.
        /// </summary>
        private string FieldResult(SelvaRa.Scanner.Define.Objects.McField f)
        {
            string res = "";
            string[] t1 = CompResult(f);
            for (int i = 0; i < t1.Length; i++)
                res += CompResult(t1[i], f);
            return res;
        }
        /// <summary>
        /// Maps one line pattern to answer text: a single mark's position picks from a ten-symbol
        /// alphabet, and any later position gives ?.
        /// </summary>
        private string CompResult(string result, SelvaRa.Scanner.Define.Objects.McField f)
        {
            string s = "";
            string ans =
                (int)f.Type == (int)SelvaRa.Scanner.Define.Objects.TypeAnswer.Chuthuong
                ? "ABCDEFGHIJ"
                : f.Type == SelvaRa.Scanner.Define.Objects.TypeAnswer.Chuso
                ? "0123456789"
                : "1234567890";

            int first = result.IndexOf("1");
            int last = result.LastIndexOf("1");
            string t = "";
            if (first == last && first >= 0)
            {

                if (f.Type == SelvaRa.Scanner.Define.Objects.TypeAnswer.So2chuso)
                {
                    // Zero-pads and keeps the last two characters: index 7 gives 07, index 12
                    // gives 12.
                    t = "0" + SelvaRa.Common.StringFunctions.AsString(first);
                    return t.Substring(t.Length - 2, 2);
                }
                else if (first < ans.Length)
                    return SelvaRa.Common.StringFunctions.AsString(ans[first]);
                else return "?";
            }
            else
            {
                // No mark gives Blank and several give Multi; So2chuso adds a space so it keeps
                // its two-character width.
                if (first >= 0 && first < result.Length) s = SelvaRa.Common.StringFunctions.AsString(PubVars.Multi);
                else s = SelvaRa.Common.StringFunctions.AsString(PubVars.Blank);
                if (f.Type == SelvaRa.Scanner.Define.Objects.TypeAnswer.So2chuso)
                    s += " ";
                return s;
            }


        }

        /// <summary>
        /// Writes each field's text into column Field plus (index + StartIndex), and returns all
        /// fields joined; showCheck also stores the text on the template field's Value.
        /// </summary>
        private string CompResult(DataRow result, bool showCheck = false)
        {
            string s1 = "";
            // Any error except a missing mark blanks the page to its total field length and leaves
            // the row untouched.
            if (PubVars.ErrCode != ErrorCode.None && PubVars.ErrCode != ErrorCode.MarkNotFound)
            {
                return "".PadLeft(Params.TotalFieldLength(), ' ');
            }
            for (int i = 0; i < Params.ListFields.Count; i++)
            {
                SelvaRa.Scanner.Define.Objects.McField n = (SelvaRa.Scanner.Define.Objects.McField)Params.ListFields[i];
                // BlankNumber trailing spaces pad each field to its reserved width.
                string t = FieldResult(n) + "".PadRight(n.BlankNumber);
                s1 += t;
                result["Field" + SelvaRa.Common.StringFunctions.AsString(i + Params.StartIndex)] = t;
                if (showCheck)
                    n.Value = t;
            }
            return s1;
        }
        /// <summary>
        /// Public entry point; call it after construction has measured the fields.
        /// </summary>
        public string ScanResult(DataRow dr, bool showCheck = false)
        {
            return CompResult(dr, showCheck);
        }
    }
}
