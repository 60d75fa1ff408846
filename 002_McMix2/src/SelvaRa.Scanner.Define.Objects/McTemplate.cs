/*
 * Stands as the root object of a scanning template, holding grid settings, a title, a unit and an
 * ordered page collection. Binary serialization is routed through XML: GetObjectData writes the
 * whole template as XML bytes under the key Data. The deserialization constructor first builds
 * defaults, then parses those bytes into a second template and copies it in through Assign.
 * ShowGrid and SnapToGrid store a bool but expose the Bool type.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using System.ComponentModel;
using SelvaRa.Common;
using SelvaRa.Scanner.Tools;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Objects {
	[Serializable]
	public class McTemplate : McComponent , ISerializable {
		private GraphicsSettings graphicsSettings;
		private float gridStep;
		private bool isTemplate;
		private Unit metricUnit;
		private McPageCollection pages;
		private bool showGrid;
		private bool snapToGrid;
		private string title="";
		
		public McTemplate() {
			this.graphicsSettings = new GraphicsSettings();
			this.metricUnit = Unit.Point;
			this.isTemplate =true;
			this.showGrid = false;
			this.snapToGrid = false;
			// The DefaultValue on GridStep repeats this number, so the property grid treats the
			// constructor value as the default.
			this.gridStep = 59.05512F;
			// The collection is created with this template as its owner, so every page added
			// through it gets this template as Parent.
			this.pages = new McPageCollection( this );
		}
		protected McTemplate( SerializationInfo info, StreamingContext context ) : this() {
			byte[] data = (byte[]) info.GetValue( "Data", typeof( byte[] ) );
			// A missing or null Data entry leaves the template at its defaults.
			if ( data == null ) {
				return;
			}
			MemoryStream stream = new MemoryStream( data );
			XmlSerializationManager serializationManager=new XmlSerializationManager();
			McTemplate template=(McTemplate) serializationManager.DeSerialize(stream);
			this.Assign(template);
		}
        [Browsable(false)]
        public GraphicsSettings GraphicsSettings 
        {
			get {  return this.graphicsSettings; }
			set { this.graphicsSettings = value; }
		}
		[Category("Định dạng lưới"),DefaultValue(59.05512f),DisplayName("Khoảng cách lưới"),TypeConverter(typeof(MeasuredFloatConverter))]
		public float GridStep {
			get { return this.gridStep; }
			set { this.gridStep = value; }
		}
		[Category("Tên mẫu"),DefaultValue(""),DisplayName("Tiêu đề của mẫu"),Stored(StoredModes.Value)]
		public string Title {
			get { return this.title; }
			set { this.title = value; }
		}
		[Browsable(false)]
		public string ImageExt {
			// Extension of the first page's image path including the dot, e.g. a.jpg gives .jpg.
			// It needs at least one page, and a path with no dot makes Substring receive -1 and
			// throw.
			get { return this.Pages[0].ImageFile.Substring(this.Pages[0].ImageFile.LastIndexOf("."));}
		}
		[Browsable(false)]
		public bool IsTemplate {
			get { return this.isTemplate; }
			set { this.isTemplate = value; }
		}
        [Browsable(false), DefaultValue(typeof(Unit), "Centimeter"),RefreshPropertiesAttribute(RefreshProperties.All)]
        public Unit MetricUnit 
        {
			get { return this.metricUnit; }
			set { this.metricUnit = value; }
		}
		[Browsable(false),Stored(StoredModes.Entity)]
		public McPageCollection Pages {
			get { return this.pages; }
		}
		[Category("Định dạng lưới"),DefaultValue(true),DisplayName("Có kẻ lưới hay không?")]
		public Bool ShowGrid 
        {
			// The stored flag is true exactly when the exposed value is Bool.False; getter and
			// setter use the same mapping, and SnapToGrid does the same.
			get { 
				return (showGrid ?Bool.False:Bool.True); 
			}
			set { this.showGrid = (value==Bool.False?true:false); }
		}
		[Category("Định dạng lưới"),DefaultValue(true),DisplayName("Áp vùng vào mắt lưới")]
		public Bool SnapToGrid 
        {
			get { 
				return (snapToGrid?Bool.False:Bool.True); 
			}
			set { this.snapToGrid = (value==Bool.False?true:false); }
		}
		/// <summary>
		/// The source must be an McTemplate or the cast throws. Settings are copied through the
		/// GraphicsSettings copy constructor, but pages are added as the same instances. Adding
		/// them sets each page's Parent to this template while they stay in the source's list.
		/// </summary>
		public virtual void Assign( object source ) {
			McTemplate page = (McTemplate) source;
			this.GraphicsSettings = new GraphicsSettings( page.GraphicsSettings );
			this.GridStep = page.GridStep;
			this.MetricUnit = page.MetricUnit;
			this.Name = page.Name;
			this.Title = page.Title;
			this.SnapToGrid = page.SnapToGrid;
			this.ShowGrid = page.ShowGrid;
			this.IsTemplate = page.IsTemplate;
			this.MetricUnit = page.MetricUnit;
			foreach ( McPage p in page.Pages ) {
				McPage c = this.Pages.Add( p);
			}
		}
		/// <summary>
		/// Searches pages in collection order and returns the first control with that name, or
		/// null.
		/// </summary>
		public McControl ControlByName(string controlName) {
			foreach(McPage p in this.Pages) {
				McControl c=p.ControlByName(controlName);
				if (c!=null)
					return c;
			}
			return null;
		}
		public virtual void GetObjectData( SerializationInfo info, StreamingContext context ) {
			MemoryStream stream = new MemoryStream();
			XmlSerializationManager serializationManager=new XmlSerializationManager();
			serializationManager.Serialize(this,stream);
			info.AddValue( "Data", stream.ToArray(), typeof( byte[] ) );
		}

		protected virtual void OnGenerate( EventArgs e ) {
		}
		protected void RaiseGenerate() {
			this.OnGenerate( new EventArgs() );
		}
		[ExcludeDocumentation]
		public bool ShouldSerializeGraphicsSettings() {
			return (!this.GraphicsSettings.IsDefault());
		}
	}
}
