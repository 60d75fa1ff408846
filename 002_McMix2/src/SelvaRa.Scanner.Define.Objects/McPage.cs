/*
 * Models one page of a template, backed by an image file whose pixel size, converted to internal
 * units, becomes the page size. The ImageFile setter stores either a full path or just a file
 * name, and the getter resolves bare names under CurrentDir\Data\Templates; the setter also
 * reloads ImageSize. Hit testing and parent search delegate to child controls, falling back to the
 * page itself. Registration marks are located on the image by Helper according to MarkType and can
 * be drawn back in red. McPageCollection keeps each page's Parent pointing at the owning
 * component.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SelvaRa.Common;
using SelvaRa.Scanner.Tools;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Objects {
	public class McPage:McContainer {
		/// <summary>
		/// Stays (0,0) until the ImageFile setter loads the image successfully; Bounds, PageSize
		/// and TemplateSize all derive from it.
		/// </summary>
		private SelvaRa.Scanner.Tools.GraphicTools.Vector ImageSize=new Vector(0,0);
		private SelvaRa.Scanner.Tools.GraphicTools.Vector templateSize;
		private Margins margins;
		private string imageFile="";
		private Point leftMark;
		private Point rightMark;
		private Point bottMark;
		private bool createError=false;
		private int pageOrder=0;
		private int markType=0;
		public McPage() {
			margins=new Margins(20,20,20,20);
			templateSize=new Vector(0,0);
		}
		/// <summary>
		/// With a null or empty image, asks the user to pick one. Cancelling, or choosing a file
		/// that cannot be opened as a Bitmap, sets CreateError and leaves ImageFile unset, so
		/// callers must check CreateError before using the page.
		/// </summary>
		public McPage(string image) {
			margins=new Margins(20,20,20,20);
			templateSize=new Vector(0,0);
			if(image==null || image=="") {
				OpenFileDialog ofd=new OpenFileDialog();
				ofd.Title="Mở Tập Tin Ảnh Mẫu";
				ofd.Filter="Image File|*.jpg;*.bmp;*.gif;*.tif;*.jpeg;*.png";
				if(ofd.ShowDialog()==DialogResult.OK) {
					Bitmap bit=null;
					try {
                        bit = new Bitmap(ofd.FileName);
					}catch{}
					if(bit==null) {
						createError=true;
						return;
					}
                    ImageFile = ofd.FileName;

				}
				else {
					createError=true;
					return;
				}
			}
			else {
				ImageFile=image;
			}
		}
		/// <summary>
		/// MarkType selects which marks CalculateForMarks and GetBitmap handle: 1 left, 2 right, 3
		/// left, right and bottom. Other values handle none.
		/// </summary>
		[Stored(StoredModes.Value),Browsable(false)]
		public int MarkType
		{
			get{ return markType;}
			set{ markType=value;}
		}
		[Stored(StoredModes.Value),Browsable(false)]
		public Point LeftMark
		{
			get{ return leftMark;}
			set{ leftMark=value;}
		}	    
		[Stored(StoredModes.Value),Browsable(false)]
		public Point RightMark
		{
			get{ return rightMark;}
			set{ rightMark=value;}
		}
		[Stored(StoredModes.Value),Browsable(false)]
		public Point BottMark
		{
			get{ return bottMark;}
			set{ bottMark=value;}
		}
		[Browsable(false)]
		public bool CreateError {
			get { return createError;}
		}
		public override VectorRect Bounds {
			get { return new VectorRect((Vector)new PointF(0,0),this.PageSize);}
		}
		[Browsable(false),Stored(StoredModes.Value)]
		public string ImageFile {
			get {
				// A bare file name resolves under the application's Data\Templates folder.
				if(System.IO.Path.IsPathRooted(imageFile)) return imageFile;
				else return  System.IO.Path.Combine(PubVars.CurrentDir, "Data", "Templates", imageFile);
			}
			set { 
				imageFile=value;
				// The value is reduced to its file name when its folder equals CurrentDir,
				// compared in lower case, or when the file does not exist. E.g. with CurrentDir
				// C:\App, C:\App\a.jpg is stored as a.jpg and read back as
				// C:\App\Data\Templates\a.jpg. A separator at index 0 or none keeps the value as
				// is, and a null value throws NullReferenceException.
				if(value.LastIndexOf(System.IO.Path.DirectorySeparatorChar)>0) {
					string curDir=value.Substring(0,value.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
					if(StringFunctions.LowerCase(curDir)==StringFunctions.LowerCase(PubVars.CurrentDir) || !System.IO.File.Exists(value))
						imageFile=value.Substring(value.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
				}
				// Loads through the getter, so the resolved path is used. Pixel counts are
				// converted as if they were points. On any failure ImageSize keeps its previous
				// value.
				try {
                    Bitmap bmp = new Bitmap(ImageFile);
					ImageSize= new Vector(
						Unit.Convert(bmp.Size.Width,Unit.Point,Unit.InternalUnit),
						Unit.Convert(bmp.Size.Height,Unit.Point,Unit.InternalUnit)
						);
					bmp.Dispose();
				}catch{}
			}
		}
		[Browsable(false),Category("Page Settings")]
		public Margins Margins {
			// Lazily replaces a null with zero margins. Constructors start at 20 on every side.
			get {
				if ( margins == null ) {
					margins = new Margins( 0, 0, 0, 0);
				}
				return margins;
			}
			set {
				 margins = value; 
			}
		}

		[Browsable(false)]
		private Vector PageSize {
			get {
				return this.ImageSize;
			}
		}
		/// <summary>
		/// Componentwise maximum of the stored template size and the image size, e.g. (0,0) with an
		/// image of (500,700) gives (500,700).
		/// </summary>
		[Browsable(false),Category("Page Settings")]
		public Vector TemplateSize {
			get {
				return new Vector(
					Math.Max(templateSize.Width,PageSize.Width),
					Math.Max(templateSize.Height,PageSize.Height)
					);
			}
		}
		[Browsable(false),Category("Layout"),Stored(StoredModes.Value)]
		public int PageOrder {
			get { return this.pageOrder;}
			set {  pageOrder=value; }
		}
		/// <summary>
		/// Location, Size and Fields are derived values; their empty setters ignore assignments.
		/// </summary>
		[Browsable(false),Category("Layout"),Stored(StoredModes.Value)]
		public Vector Location {
			get { return this.Bounds.Location;}
			set {}
		}
		[Browsable(false),Category("Layout"),Stored(StoredModes.Value)]
		public Vector Size {
			get { return this.Bounds.Size;}
			set {}
		}
		[Category(""),DisplayName("Số lượng vùng dữ liệu")]
		public int Fields {
			get { return this.Controls.Count;}
			set {}
		}
		/// <summary>
		/// Converts the point into page-local coordinates by subtracting the page location. It asks
		/// each child in the order ListReverser yields, and the first non-null hit wins. With no
		/// hit the page itself is returned, so the result is never null.
		/// </summary>
		public override McControl ControlAt( PointF point ) {	
			PointF ctlPoint = new PointF( point.X - base.Location.X, point.Y - base.Location.Y );
			foreach ( McControl c in new jungle.RuntimeHelpers.ListReverser( this.Controls ) ) {
				McControl control = c.ControlAt( ctlPoint );
				if ( control != null ) {
					return control;
				}
			}
			return this;
		}
		/// <summary>
		/// Returns null when the child's page location lies outside the page rectangle of
		/// TemplateSize. Otherwise the first child that claims the child wins, else the page.
		/// </summary>
		public override IContainerControl FindParent( McControl child ) {
			if ( !new VectorRect( base.Location, this.TemplateSize ).Contains( child.PageLocation ) ) 
				return null;
			foreach ( McControl c in new jungle.RuntimeHelpers.ListReverser( this.Controls ) ) {
				IContainerControl control = c.FindParent( child );
				if ( control != null ) 
					return control;
			}
			return this;
		}
		/// <summary>
		/// The page area inside the margins, e.g. width 600 with left and right 20 gives x 20 and
		/// width 560. It reads the margins field directly, not the lazy property.
		/// </summary>
		public VectorRect GetInternalRectangle() {
			return new VectorRect(
				this.margins.Left,
				this.margins.Top,
				this.PageSize.X-margins.Right-margins.Left,
				this.PageSize.Y-margins.Bottom-margins.Top);
		}

		protected override void OnPaint( PaintArguments args ) {
			base.OnPaint (args);
		}
		protected override void PopulateProperties( McControl production ) {
			base.PopulateProperties (production);
			McPage page=production as McPage;
		}
		public bool ShouldSerializeCustomSize() {
			return	false;
		}
		/// <summary>
		/// Uses the ShouldSerialize naming pattern, which designers and PropertyGrid use to decide
		/// whether to persist TemplateSize.
		/// </summary>
		public bool ShouldSerializeTemplateSize() {
			return	((this.PageSize.Width<TemplateSize.Width) || (TemplateSize.Height<PageSize.Height));
		}
		/// <summary>
		/// Opens the image through LockBitmap and finds only the marks that MarkType selects; marks
		/// it does not select keep their old values.
		/// </summary>
		public void CalculateForMarks () {
            McScanner.LockBitmap bitmap = new McScanner.LockBitmap(this.ImageFile);
			if(markType==1 || markType==3) leftMark=Helper.IdentifyMark(bitmap,1);
			if(markType==2 || markType==3) rightMark=Helper.IdentifyMark(bitmap,2);
			if(markType==3) bottMark=Helper.IdentifyMark(bitmap,3);
		}
		public bool ThumbnailCallback() {
			return false;
		}
		public Bitmap GetBitmap() {
			return GetBitmap(false);
		}
		private Point AddPoint(Point root,Point added) {
			return new Point(root.X+added.X,root.Y+added.Y);
		}

		/// <summary>
		/// Returns null when the image cannot be loaded. When drawing, it works on a copy made
		/// through the PictureBox's cloned image; each selected mark is shifted by Diff and drawn
		/// in red, with 0, 1 and 2 selecting left, right and bottom.
		/// </summary>
		public Bitmap GetBitmap(bool drawMark) {
			PictureBox pic=null;
			Bitmap ret=null;
			try {
				ret=new Bitmap(this.ImageFile);
			}catch {
				return null;
			}
			if(drawMark) {
                pic = new PictureBox { Bounds = new Rectangle(0, 0, ret.Width, ret.Height), Image = (Bitmap)ret.Clone() };
				ret=new Bitmap(pic.Image);
				if(markType==3) {
					Helper.DrawMark(ref ret,AddPoint(leftMark,this.Diff),0,Color.Red);
					Helper.DrawMark(ref ret,AddPoint(rightMark,this.Diff),1,Color.Red);
					Helper.DrawMark(ref ret,AddPoint(bottMark,this.Diff),2,Color.Red);
				}else if(markType==1) {
					Helper.DrawMark(ref ret,AddPoint(leftMark,this.Diff),0,Color.Red);
				}else if(markType==2) {
					Helper.DrawMark(ref ret,AddPoint(rightMark,this.Diff),1,Color.Red);
				}
			}
			return ret;
		}
	}
	[Serializable]
	public class McPageCollection : CollectionBase {
		private McComponent parent;
		public McPageCollection() {
		}
		internal McPageCollection( McComponent parent ) {
			this.parent = parent;
		}
		public  McPage this[int index] {
			get {
				return List[index] as McPage;
			}
		}
		/// <summary>
		/// Sets Parent before adding, so a page moved in from another collection now points at this
		/// owner.
		/// </summary>
		public McPage Add( McPage value ) {
			if ( parent != null ) {
				value.Parent = parent;
			}
			int p = List.Add(value);
			return value;
		}
		public void AddRange( McPage[] values ) {
			foreach ( McPage c in values ) {
				McPage d=Add(c);
			}
		}
		public bool Contains( McPage value ) {
			return List.Contains(value);
		}
		public int IndexOf( McPage value ) {
			return List.IndexOf(value);
		}
		public void Insert( int index, McPage value ) {
			if ( parent != null ) {
				value.Parent = parent;
			}
			List.Insert(index, value);
		}
		/// <summary>
		/// Clears Parent only when the page belongs to this collection's owner, then removes the
		/// page; a page not in the list is left in place.
		/// </summary>
		public void Remove( McPage value ) {
			if ( parent == value.Parent ) {
				value.Parent = null;
			}
			List.Remove( value );
		}
	}
}
