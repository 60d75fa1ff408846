/*
 * Provides a PropertyGrid tab that shows an object's browsable properties through wrapping
 * descriptors. McPropertyTab collects properties with Browsable(true) through TypeDescriptor and
 * wraps each in McPropertyDescriptor. The wrapper forwards values, editors and converters to the
 * real descriptor, translates category and display names through LocalizationManager, and after
 * each set or reset reports old and new values to the IMcMainService found in the grid's context.
 * The tab keeps the last context it was given and reuses it for calls without one.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms.Design;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner.Define.Objects {
	/// <summary>
	///    <para>Represents a tab in the <see cref='System.Windows.Forms.PropertyGrid'/>.</para>
	/// </summary>
	internal class McPropertyTab : PropertyTab {
		/// <summary>
		/// The last context passed to the three-argument GetProperties. It is null until then, and
		/// wrappers made without a context send no change notifications.
		/// </summary>
		private ITypeDescriptorContext context;

		/// <summary>
		/// Initializes a new instance of the <see cref='SelvaRa.Scanner.Define.Objects.McPropertyTab'/> class.
		///</summary>
		public McPropertyTab() {
			this.context = null;
		}

		/// <summary>
		/// Gets the bitmap.
		///</summary>
		public override Bitmap Bitmap {
			// Draws the resource image onto a new 16 by 16 bitmap. The resource must exist, since
			// LoadBitmap returns null otherwise and DrawImage is then given null.
			get {
				Bitmap source = LoadBitmap();
				Bitmap image = new Bitmap(16, 16);
				Graphics imageGraphics = Graphics.FromImage(image);
				imageGraphics.DrawImage(source, 0, 0);
				imageGraphics.Dispose();
				return image;
			}
		}

		/// <summary>
		/// Gets the tab name.
		///</summary>
		public override String TabName {
			get {
                return LocalizationManager.GetString("PropertyGrid", "Properties", "Properties");
			}
		}

		/// <summary>
		/// Determines if this tab can extend the <paramref name="extendee"/>.
		///</summary>
		public override bool CanExtend(object extendee) {
			// Offers the tab for every selected object.
			return true;
		}

		/// <summary>
		/// Creates a <see cref='System.ComponentModel.PropertyDescriptorCollection'/>
		/// that represents the properties on this tab for the specified component.
		///</summary>
		public override PropertyDescriptorCollection GetProperties(
			ITypeDescriptorContext context, object component, Attribute[] attributes) {
				// The context is saved before use so that later calls of the two-argument overload
				// see it too.
				this.context = context;
				return GetProperties(component, attributes);
		}

		public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes) {
			PropertyDescriptorCollection rt=McPropertyDescriptor.GetProperties(component, attributes, context);
			return rt;
		}
		
		/// <devdoc>
		///     Gets the image to use for this tab
		/// </devdoc>
		/// <internalonly/>
		private static Bitmap LoadBitmap() {
			// The Type overload of GetManifestResourceStream prefixes the name with
			// McPropertyTab's namespace, so the resource must be embedded under that namespace.
			Assembly a = typeof(McPropertyTab).Assembly;
			Stream s = a.GetManifestResourceStream(typeof(McPropertyTab), "McPropertyTab.bmp");
			Bitmap b = null;
			if (s != null) {
				b = new Bitmap(s);
				s.Close();
			}
			return b;
		}
	}
	internal class McPropertyDescriptor : PropertyDescriptor
	{
		private ITypeDescriptorContext context;
		private PropertyDescriptor underlaingProperty;

		public McPropertyDescriptor(PropertyDescriptor underlaingProperty, ITypeDescriptorContext context)
			: base(underlaingProperty.Name, new Attribute[0]) { 
			this.underlaingProperty=underlaingProperty;
			this.context=context;
		}
		public override AttributeCollection Attributes {
			get {
				return underlaingProperty.Attributes;
			}
		}

		public override string Category {
			get {
                return LocalizationManager.GetCategoryName(underlaingProperty.Category);
			}
		}

		public override Type ComponentType {
			get {
				return underlaingProperty.ComponentType;
			}
		}
		public override TypeConverter Converter {
			get {
				return underlaingProperty.Converter;
			}
		}

		public override string Description {
			get {
				return underlaingProperty.Description;
			}
		}

		public override string DisplayName {
			get {
                return LocalizationManager.GetPropertyName(underlaingProperty.DisplayName);
			}
		}

		/// <summary>
		/// Always true, as only properties that passed the Browsable(true) filter are wrapped.
		/// </summary>
		public override bool IsBrowsable {
			get {
				return true;
			}
		}

		public override bool IsReadOnly {
			get {
				return underlaingProperty.IsReadOnly;
			}
		}

		public override string Name {
			get {
				return underlaingProperty.Name;
			}
		}

		public override Type PropertyType {
			get {
				return underlaingProperty.PropertyType;
			}
		}

		public override bool CanResetValue(object component) {
			return underlaingProperty.CanResetValue(component);
		}

		/// <summary>
		/// Child properties go through the same Browsable filter and are wrapped with the same
		/// context, so edits of nested values are reported as well.
		/// </summary>
		public override PropertyDescriptorCollection GetChildProperties(object component, Attribute[] attributes) {
			Attribute[] attr=new Attribute[]{BrowsableAttribute.Yes};
			PropertyDescriptorCollection col=underlaingProperty.GetChildProperties(component, attr);
			return GetPropertiesInternal(col,context);
		}
		
		public override object GetEditor(Type editorBaseType) {
			return underlaingProperty.GetEditor(editorBaseType);
		}

		public static PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes, ITypeDescriptorContext context) {
			Attribute[] attr=new Attribute[]{BrowsableAttribute.Yes};
			PropertyDescriptorCollection col=TypeDescriptor.GetProperties(component, attr);
			return GetPropertiesInternal(col,context);
		}

		/// <summary>
		/// Builds one wrapper per descriptor in the original order; an empty input gives an empty
		/// collection.
		/// </summary>
		private static PropertyDescriptorCollection GetPropertiesInternal(PropertyDescriptorCollection basic, ITypeDescriptorContext context) {
			PropertyDescriptor[] descs=new PropertyDescriptor[basic.Count];
			int i=0;
			foreach(PropertyDescriptor pd in basic) {
				descs[i]=new McPropertyDescriptor(pd,context);
				i+=1;
			}
			return new PropertyDescriptorCollection(descs);
		}

		public override object GetValue(object component) {
			return underlaingProperty.GetValue(component);
		}
		/// <summary>
		/// Does nothing without a context or when the context offers no IMcMainService.
		/// </summary>
		private void RaisePropertyChanged(object component, object oldValue, object newValue) {
			if(context==null) return;
            IMcMainService service = (IMcMainService)context.GetService(typeof(IMcMainService));
			if(service!=null) service.ObjectPropertyChanged(component,this.Name,oldValue,newValue);
		}
		/// <summary>
		/// The value is read again after the reset, because the new value is known only once the
		/// reset is done.
		/// </summary>
		public override void ResetValue(object component) {
			object oldValue=underlaingProperty.GetValue(component);
			underlaingProperty.ResetValue(component);
			RaisePropertyChanged(component, oldValue, underlaingProperty.GetValue(component));
			
		}

		/// <summary>
		/// The old value is read before the set. The reported new value is the argument passed in,
		/// not a re-read of the property.
		/// </summary>
		public override void SetValue(object component, object val) {
			object oldValue=underlaingProperty.GetValue(component);
			underlaingProperty.SetValue(component,val);
			RaisePropertyChanged(component, oldValue, val);
		}

		public override bool ShouldSerializeValue(object component) {
			return underlaingProperty.ShouldSerializeValue(component);
		}
	}
}
