/*
 * A rectangular answer field on a scanned form. It is laid out as a grid whose rows and columns
 * come from Options (choices) and Number (results), swapped by Direction. Painting draws text
 * first, then the border, red grid lines and blue crosses marking the recognized Value. Each
 * character of Value is looked up in an option alphabet chosen by Type, and its position there
 * picks the choice cell for that result. Numeric setters reject bad input by showing a message box
 * and keeping the old value instead of throwing. EnumTypeConverter maps enum values to their
 * DescriptionAttribute text and back.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using SelvaRa.Scanner.Tools;
using SelvaRa.Common;
using ElteLor.Data;
using System.Reflection;
using GraphicTools = SelvaRa.Scanner.Tools.GraphicTools;
using MsgBox = ElteLor.Windows.Forms.MsgBox;

namespace SelvaRa.Scanner.Define.Objects
{
    [ToolboxBitmap(typeof(McField))]
    public class McField : McControl
    {
        private int angle;
        private Font font;
        private GraphicTools.Border border;
        private Margins margins;
        /// <summary>
        /// In these alphabets a character's position is its choice index. n1option puts '0' last,
        /// so '1' maps to the first cell.
        /// </summary>
        public const string n_option = "0123456789";
        public const string n1option = "1234567890";
        public const string c_option = "ABCDEFGHIJ";
        private object value = null;
        private int n_options = 1;
        private int n_chosens = 1;
        private FieldDirection direction = FieldDirection.Doc;
        private TypeAnswer type = TypeAnswer.Chucai;
        /// <summary>
        /// A value of -1 means unset. Index falls back to fieldNum while fieldIdx is still
        /// negative.
        /// </summary>
        private int fieldNum = -1;
        private int fieldIdx = -1;
        private float stdDark = 1f;
        private int n_blank = 0;

        private FieldNames fieldType = FieldNames.Traloi;				//Kiểu mặc định

        //Khởi tạo lớp
        public McField() : base()
        {
            value = null;
            font = new Font("tahoma", 18f);
            angle = 0;

            border = new GraphicTools.Border(new GraphicTools.BorderLine(GraphicTools.LineStyle.Solid, Color.Blue, 0.1f));
            margins = new Margins(0, 0, 0, 0);
        }

        //Kiểu dữ liệu của ô
        [Stored(StoredModes.Value)]
        [Category("Thông số ô chấm bài")]
        [DisplayName("Tên ô dữ liệu")]
        public FieldNames FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        //Ký hiệu khi bỏ trống
        [Stored(StoredModes.Value)]
        [Category("Thông số ô nhận dạng")]
        [DisplayName("Ký hiệu khi bỏ trống")]
        public int BlankNumber
        {
            get { return n_blank; }
            // Negative input shows a message and leaves the old value in place.
            set { if (value >= 0) n_blank = value; else MsgBox.Show("Phải nhập số dương hoặc số 0!", PubVars.ProNameBrief); }
        }


        //Tên của trường để phân biệt
        [Browsable(false)]
        public string FieldName
        {
            get { return Name; }
            set { Name = value; }
        }


        //Độ đen chuẩn để chấm tự do
        [Browsable(false)]
        [Stored(StoredModes.Value)]
        public float StdDark
        {
            get { return stdDark; }
            set { stdDark = value; }
        }

        //Số lựa chọn tối đa trong hàng hoặc cột
        [Stored(StoredModes.Value)]
        [Category("Thông số ô nhận dạng")]
        [DisplayName("Số lựa chọn tối đa")]
        public int Options
        {
            get { return n_options; }
            set
            {
                // Only positive counts are accepted, which keeps the divisions in ICellSize and
                // CellSize from dividing by zero through this setter.
                if (value > 0)
                    n_options = value;
                else
                    MsgBox.Show("Phải nhập số dương!", PubVars.ProNameBrief);
            }
        }

        //Số kết quả trả ra cho từng hàng/cột
        [Stored(StoredModes.Value)]
        [Category("Thông số ô nhận dạng")]
        [DisplayName("Số kết quả cần lấy")]
        public int Number
        {
            get { return n_chosens; }
            set
            {
                if (value > 0)
                    n_chosens = value;
                else
                    MsgBox.Show("Phải nhập số dương!", PubVars.ProNameBrief);
            }
        }

        //Hướng chấm
        [Stored(StoredModes.Value)]
        [Category("Thông số ô nhận dạng")]
        [DisplayName("Chiều lấy dữ liệu")]
        public FieldDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        //Kiểu trường
        [Stored(StoredModes.Value)]
        [Category("Thông số ô nhận dạng")]
        [DisplayName("Kiểu dữ liệu")]
        public TypeAnswer Type
        {
            get { return type; }
            set { type = value; }
        }

        //Số thứ tự của trường
        [Browsable(false)]
        [Stored(StoredModes.Value)]
        public int FieldNum
        {
            get { return fieldNum; }
            // The first FieldNum assigned while Index is still unset also becomes the Index. Later
            // changes to FieldNum leave an explicit Index alone.
            set { fieldNum = value; if (fieldIdx == -1) fieldIdx = value; }
        }

        //Số thứ tự trung bày của trường
        [Stored(StoredModes.Value)]
        [Category("Thông số ô nhận dạng")]
        [DisplayName("Số thứ tự")]
        public int Index
        {
            get { if (fieldIdx < 0) return fieldNum; else return fieldIdx; }
            set { if (value >= 0) fieldIdx = value; else MsgBox.Show("Phải nhập số dương!", PubVars.ProNameBrief); }
        }

        //Lưới ô vuông
        [Browsable(false)]
        public Point GridSize
        {
            get
            {
                // X holds rows and Y holds columns. With Options 4 and Number 5, Ngang gives 4
                // rows by 5 columns, and any other direction gives 5 rows by 4 columns.
                int row = Direction == FieldDirection.Ngang ? Options : Number;
                int col = Direction == FieldDirection.Ngang ? Number : Options;
                return new Point(row, col);
            }
        }

        //Độ rộng của ô thống kê
        private PointF ICellSize
        {
            get
            {
                Point grid = GridSize;
                // Returns X = row height and Y = column width in the internal unit. Example: Size
                // (400,500) on a 5-row, 4-column grid gives (100,100).
                return new PointF(this.Size.Y / grid.X, this.Size.X / grid.Y);
            }
        }

        //Độ rộng của ô điểm thu
        [Browsable(false)]
        public PointF CellSize
        {
            get
            {
                Point grid = GridSize;
                GraphicTools.Vector v2 = new GraphicTools.Vector(GraphicTools.Unit.Convert(this.Size.X, GraphicTools.Unit.InternalUnit, GraphicTools.Unit.Point),
                    GraphicTools.Unit.Convert(this.Size.Y, GraphicTools.Unit.InternalUnit, GraphicTools.Unit.Point));
                // Uses the same row-height and column-width layout as ICellSize, but measured in
                // points.
                return new PointF(v2.Y / grid.X, v2.X / grid.Y);
            }
        }

        //Hoành độ so với gốc toạ độ
        [Browsable(false)]
        public Int32 Left
        {
            // Rounded to whole points. Bounds is relative to the parent, not the page.
            get { return (Int32)Math.Round(GraphicTools.Unit.Convert(this.Bounds.Left, GraphicTools.Unit.InternalUnit, GraphicTools.Unit.Point)); }
        }

        //Tung độ so với gốc toạ độ
        [Browsable(false)]
        public Int32 Top
        {
            get { return (Int32)Math.Round(GraphicTools.Unit.Convert(this.Bounds.Top, GraphicTools.Unit.InternalUnit, GraphicTools.Unit.Point)); }
        }

        //Chiều ngang của ô
        [Browsable(false)]
        public Int32 Width
        {
            get { return (Int32)Math.Round(GraphicTools.Unit.Convert(this.Bounds.Width, GraphicTools.Unit.InternalUnit, GraphicTools.Unit.Point)); }
        }

        //Chiều cao của ô
        [Browsable(false)]
        public Int32 Height
        {
            get { return (Int32)Math.Round(GraphicTools.Unit.Convert(this.Bounds.Height, GraphicTools.Unit.InternalUnit, GraphicTools.Unit.Point)); }
        }

        //Vùng thể hiện
        [Browsable(false)]
        public RectangleF DisplayRectangle
        {
            // Starts at the origin because painting is already translated to this field's
            // location.
            get { return new RectangleF(new PointF(0, 0), this.Size); }
        }

        //Đường viền
        [Browsable(false)]
        public GraphicTools.Border Border
        {
            get { return border; }
        }

        //Vùng hiển thị
        [Browsable(false)]
        public GraphicTools.VectorRect ContentRectangle
        {
            get { return (GraphicTools.VectorRect)this.DisplayRectangle; }
        }

        //Lề hiển thị
        [Browsable(false)]
        public Margins Margins
        {
            get { return margins; }
        }

        //Đểm để phân biệt các trường khác nhau khi hiển thị
        [DefaultValue("")]
        [Category("Thông số ô nhận dạng")]
        [DisplayName("Tên để phân biệt")]
        [Stored(StoredModes.Value)]
        public string Text
        {
            get
            {
                // AsString is an extension on the stored Value. When no value is set, a label is
                // built with a one-based field number. Example: fieldNum 2 with no Index set gives
                // "Field 3 - Index = 2".
                if (this.value != null)
                    return this.value.AsString();
                else
                    return string.Format("Field {0} - Index = {1}", fieldNum + 1, Index);
            }
            set
            {
                // Only the empty string has an effect, and it clears Value. Any other text is
                // discarded, so the label stays derived.
                if (value == string.Empty)
                {
                    this.value = null;
                }
            }
        }

        //Giá trị
        [DefaultValue(null)]
        [Browsable(false)]
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        //Góc xoay
        [Browsable(false)]
        public int Angle
        {
            get { return angle; }
            set
            {
                // Only right angles are accepted. Any other value is ignored silently.
                if (
                    value == 0
                    || value == 90
                    || value == 180
                    || value == 270
                )
                {
                    angle = value;
                }
            }
        }

        //Fonts chữ
        [Browsable(false)]
        public Font Font
        {
            get { return font; }
        }

        //Vị trí đặt chính giữa
        [Browsable(false)]
        public ContentAlignment TextAlign
        {
            get { return ContentAlignment.MiddleCenter; }
        }

        protected override void OnPaint(PaintArguments args)
        {
            // The text is drawn first so the grid and marks appear on top of it.
            PaintContent(args);
            PaintBorder(args);
        }

        protected void PaintBorder(PaintArguments args)
        {
            Graphics g = args.Graphics;
            RectangleF r = this.DisplayRectangle;

            if (Border != null)
            {
                Border.DrawBorder(g, r);
            }
            // cssX is a column width and cssY a row height. The loops start at 1 and stop before
            // the count, so only interior dividers are drawn, and the outer edge comes from
            // Border.
            float cssX = ICellSize.Y, cssY = ICellSize.X;
            int tblW = GridSize.Y, tblH = GridSize.X;
            Pen mypen = new Pen(new System.Drawing.SolidBrush(Color.Red), 1f);
            for (int i = 1; i < tblW; i++)
                g.DrawLine(mypen, i * cssX, 0, i * cssX, Size.Y);
            for (int i = 1; i < tblH; i++)
                g.DrawLine(mypen, 0, i * cssY, Size.X, i * cssY);

            //Bổ sung vẽ đánh dấu
            if (value == null)
                return;
            mypen = new Pen(new System.Drawing.SolidBrush(Color.Blue));
            string str = value.AsString();
            int pos = 0;
            // Any other Type yields an empty alphabet, so no single-cell marks are drawn, though
            // the Multi character still applies.
            string Options = ((int)(this.Type) == (int)TypeAnswer.Chucai) ? c_option : "";
            Options = this.Type == TypeAnswer.Chuso ? n_option : Options;
            Options = this.Type == TypeAnswer.Chusotu1 ? n1option : Options;
            for (int i = 0; i < str.Length; i++)
                if ((pos = Options.IndexOf(str[i])) >= 0)
                {
                    // In Ngang, the character index i picks the column and pos picks the row.
                    // Otherwise they swap. Example: a vertical field with "B" and the letter
                    // alphabet has pos 1 at i 0, which crosses row 0, column 1.
                    if (this.direction == FieldDirection.Ngang)
                    {
                        g.DrawLine(mypen, i * cssX, pos * cssY, (i + 1) * cssX, (pos + 1) * cssY);
                        g.DrawLine(mypen, (i + 1) * cssX, pos * cssY, i * cssX, (pos + 1) * cssY);
                    }
                    else
                    {
                        g.DrawLine(mypen, pos * cssX, i * cssY, (pos + 1) * cssX, (i + 1) * cssY);
                        g.DrawLine(mypen, (pos + 1) * cssX, i * cssY, pos * cssX, (i + 1) * cssY);
                    };
                }
                else if (str[i] == PubVars.Multi)
                {
                    if (this.direction == FieldDirection.Ngang)
                    {
                        g.DrawLine(mypen, i * cssX, 0, (i + 1) * cssX, this.Options * cssY);
                        g.DrawLine(mypen, (i + 1) * cssX, 0, i * cssX, this.Options * cssY);
                    }
                    else
                    {
                        g.DrawLine(mypen, 0, i * cssY, this.Options * cssX, (i + 1) * cssY);
                        g.DrawLine(mypen, 0, (i + 1) * cssY, this.Options * cssX, i * cssY);
                    };
                }
        }

        protected void PaintContent(PaintArguments args)
        {
            Graphics g = args.Graphics;
            GraphicTools.VectorRect cr = this.ContentRectangle;
            RectangleF myrect = cr;
            GraphicsContainer state = null;

            // Rotation happens inside a graphics container so EndContainer discards the rotated
            // transform before the border is painted.
            if (this.Angle != 0)
            {
                state = g.BeginContainer();
                g.PageUnit = GraphicsUnit.Document;
                myrect = RotateGraphics(this.Angle, g, cr);
            }
            Brush textBrush = new System.Drawing.SolidBrush(Color.DarkBlue);
            PaintText(g, textBrush, myrect);

            textBrush.Dispose();

            if (this.Angle != 0)
            {
                g.EndContainer(state);
            }
        }

        protected override void PopulateProperties(McControl production)
        {
            base.PopulateProperties(production);

            // A production that is not an McField becomes null here, and the next line throws.
            McField field = production as McField;

            field.Angle = this.Angle;
            // Through the Text setter this has an effect only when the text is empty, in which
            // case it clears the target's Value.
            field.Text = this.Text;
            field.Angle = this.Angle;
        }

        /// <summary>
        /// Moves the origin to the rectangle's corner and pre-shifts it so the rotated drawing
        /// lands back inside the same box. It then rotates by a and moves back. The switch reads
        /// this.Angle while the rotation uses a, and PaintContent passes the same value for both.
        /// Example: a 100 by 40 box at 90 degrees shifts by (100,0), and text is laid out in a
        /// 40-wide, 100-tall rectangle that the rotation turns to fill the box.
        /// </summary>
        private RectangleF RotateGraphics(float a, Graphics g, RectangleF r)
        {
            RectangleF myrect = r;
            g.TranslateTransform(r.Left, r.Top);
            switch (this.Angle)
            {
                case 90:
                    myrect = new RectangleF(r.Left, r.Top, r.Height, r.Width);
                    g.TranslateTransform(r.Width, 0);
                    break;
                case 180:
                    g.TranslateTransform(r.Width, r.Height);
                    break;
                case 270:
                    myrect = new RectangleF(r.Left, r.Top, r.Height, r.Width);
                    g.TranslateTransform(0, r.Height);
                    break;
            }

            g.RotateTransform(a);
            g.TranslateTransform(-r.Left, -r.Top);
            return myrect;
        }

        public override void InitNew()
        {
            base.InitNew();
            // An empty Text clears any Value, so a new field shows its generated label.
            Text = "";
        }

        protected void PaintText(Graphics g, Brush textBrush, GraphicTools.VectorRect textRect)
        {
            string s = this.Text;
            // DrawString with a rectangle and no format wraps inside textRect from its top-left
            // corner.
            g.DrawString(s, this.Font, textBrush, textRect);
        }

    }

    /// <summary>
    /// Converts enum values to and from strings using each member's DescriptionAttribute text, and
    /// uses the member name when no description exists.
    /// </summary>
    internal class EnumTypeConverter : EnumConverter
    {
        private Type enumType;

        public EnumTypeConverter(Type type)
            : base(type)
        {
            enumType = type;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            // Enum.GetName returns null for a value with no named member, and GetField then
            // throws.
            FieldInfo fi = enumType.GetField(System.Enum.GetName(enumType, value));
            DescriptionAttribute dna = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
            if (dna != null)
                return dna.Description;
            else
                return value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            foreach (System.Reflection.FieldInfo fi in enumType.GetFields())
            {
                DescriptionAttribute dna =
                    (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));

                // A matching description wins over a member name with the same text.
                if ((dna != null) && ((string)value == dna.Description))
                    return Enum.Parse(enumType, fi.Name);
            }
            // Falls back to a case-sensitive name parse, which throws ArgumentException for
            // unknown text.
            return Enum.Parse(enumType, (string)value);
        }
    }
}
