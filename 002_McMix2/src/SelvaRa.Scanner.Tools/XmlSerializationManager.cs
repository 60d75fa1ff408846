/*
 * Serialize builds an element tree with ToXml and saves it, and DeSerialize loads an element and
 * rebuilds the object with FromXml. Both look properties up through TypeUtils metadata, so only
 * properties FindProperty knows are written or read. The type attribute, not the element name,
 * decides which class is created.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace SelvaRa.Scanner.Tools
{
	/// <summary>
	/// Writes an object's [Stored] properties as XML and reads them back. Value properties are the text of
	/// their TypeConverter; Entity properties are collections whose items are written as Item elements with
	/// their type, and are read back through the collection's Add.
	/// </summary>
	public class XmlSerializationManager
	{
		public void Serialize(object o, TextWriter writer) { ToXml(o, o.GetType().Name).Save(writer); }
		public void Serialize(object o, string fileName) { ToXml(o, o.GetType().Name).Save(fileName); }
		public void Serialize(object o, Stream stream) { ToXml(o, o.GetType().Name).Save(stream); }

		public object DeSerialize(string fileName) { return FromXml(XElement.Load(fileName)); }
		public object DeSerialize(TextReader reader) { return FromXml(XElement.Load(reader)); }
		public object DeSerialize(Stream stream) { return FromXml(XElement.Load(stream)); }

		private static XElement ToXml(object o, string name)
		{
			// The full type name is stored so FindType can locate the class on reading. The
			// element name is only the root type's short name, or "Item" inside collections.
			XElement e = new XElement(name, new XAttribute("type", o.GetType().FullName));
			MetaType meta = TypeUtils.FindMetaType(o.GetType());
			foreach (PropertyInfo pi in o.GetType().GetProperties())
			{
				MetaProperty p = meta.FindProperty(pi.Name);
				object value = p == null ? null : p.GetValue(o);
				// Null values and values NeedSerialize rejects are left out, so on reading those
				// properties keep whatever the constructor set.
				if (value == null || !p.NeedSerialize(o, value)) continue;
				if ((p.StoredMode & StoredModes.Entity) == 0)
					e.Add(new XElement(p.Name, p.Converter.ConvertToInvariantString(value)));
				else
				{
					XElement items = new XElement(p.Name);
					// Each item recurses through ToXml, so it needs its own metadata and a type
					// attribute.
					foreach (object item in (IEnumerable)value) items.Add(ToXml(item, "Item"));
					e.Add(items);
				}
			}
			return e;
		}

		private static object FromXml(XElement e)
		{
			Type t = TypeUtils.FindType((string)e.Attribute("type"));
			if (t == null) throw new InvalidDataException("Không biết kiểu " + (string)e.Attribute("type"));
			// Activator.CreateInstance requires a public parameterless constructor.
			object o = Activator.CreateInstance(t);
			MetaType meta = TypeUtils.FindMetaType(t);
			foreach (XElement c in e.Elements())
			{
				MetaProperty p = meta.FindProperty(c.Name.LocalName);
				// Elements with no matching property are ignored.
				if (p == null) continue;
				if ((p.StoredMode & StoredModes.Entity) != 0)
				{
					// The collection must already exist after construction, since items are
					// appended to it in file order through its Add method.
					object list = p.GetValue(o);
					MethodInfo add = list.GetType().GetMethod("Add");
					foreach (XElement item in c.Elements()) add.Invoke(list, new[] { FromXml(item) });
				}
				else if (p.PropertyInfo.CanWrite)
					p.SetValue(o, p.Converter.ConvertFromInvariantString(c.Value));
			}
			return o;
		}
	}
}
