using System;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Tools
{
	public class TypeUtils
	{
		private TypeUtils()
		{ }

		static TypeUtils()
		{
			typesList = new Hashtable();
			metaTypes = new Hashtable();
		}

		public static object CastType(object value, Type destinationType)
		{
			if (value == null)
				return null;

			if (value.GetType() == destinationType)
				return value;

			if (value.GetType().IsSubclassOf(destinationType))
				return value;

			TypeConverter convertor = TypeDescriptor.GetConverter(destinationType);
			if (convertor != null && convertor.CanConvertFrom(value.GetType()))
				return convertor.ConvertFrom(value);

			if (!(value is IConvertible))
				return null;

			// ChangeType may throw for an unsupported pair; that exception reaches the caller.
			object result = Convert.ChangeType((IConvertible) value, destinationType);
			if (result.GetType().IsSubclassOf(destinationType))
				return result;

			if (result.GetType() != destinationType)
				return null;
			
			return result;
		}

		private static Hashtable metaTypes;
		internal static MetaType FindMetaType(Type type)
		{
			// Lookup runs outside the lock, then is checked again inside it. Two threads may both
			// build a MetaType, but only the first one stored is kept and returned to both.
			if (metaTypes.ContainsKey(type))
				return (MetaType) metaTypes[type];

			MetaType metaType = new MetaType(type);
			
			lock(metaTypes)
			{
				if (!metaTypes.ContainsKey(type))
					metaTypes.Add(type, metaType);
				else
					metaType = (MetaType) metaTypes[type];
			}

			return metaType;
		}

		private static Hashtable typesList;
		//Tim kiem theo tên kiểu được chi định.
		public static Type FindType(string typeName)
		{
			if (typesList.ContainsKey(typeName))
				return (Type) typesList[typeName];

			// A type that is not found is not cached, so each later call for that name scans
			// again.
			Type type = FindTypeInternal(typeName);
			if (type == null)
				return type;

			lock(typesList)
			{
				if (!typesList.ContainsKey(typeName))
					typesList.Add(typeName, type);
				else
					type = (Type) typesList[typeName];
			}

			return type;
		}

		private static Type FindTypeInternal(string typeName)
		{
			// Without an assembly-qualified name this only sees the calling assembly and mscorlib,
			// so every loaded assembly is tried next; the first match wins.
			Type type = Type.GetType(typeName);
			
			if (type == null)
			{
				Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
				foreach(Assembly a in assemblies)
				{
					type = a.GetType(typeName);
					if (type != null)
						return type;
				}
			}
			
			return type;
		}

		public static PropertyDescriptorCollection GetListItemProperties(object obj)
		{
			object list;
			//IListSource: Cung cấp chức năng cho các đối tượng có thể trả về đối tượng IList hoặc trả về đối tượng hỏi mà có thể tạo thành đối tượng IList.
			//Ex: Dòng đối tượng này là DataView, DataSet, và DataTable.
			if (obj is IListSource)
				list = ((IListSource) obj).GetList();
			else
				list = obj;

			if (list != null)
			{
				//Kiểm tra xem danh sách có phải là kiểu Array không.
				if (typeof(Array).IsAssignableFrom(list.GetType()))
					return TypeDescriptor.GetProperties(list.GetType().GetElementType());

				//ITypedList: Cung cấp chức năng trả các thuộc tính của một kiểu khá biệt dùng để ràng buộc.
				if (list is ITypedList)
					return ((ITypedList) list).GetItemProperties(null);

				//IList: Biểu thị một tập hợp các đối tượng mà có thể truy cập theo chỉ mục.
				//Ex: DataView
				if (list is IList)
				{
					IList location = (IList)list;
					if (location.Count > 0)
						return TypeDescriptor.GetProperties(location[0]);
				}

				// An empty IList also reaches this point. An indexer named Item with a typed
				// result gives the item type.
				PropertyInfo[] proplst = list.GetType().GetProperties();
				foreach (PropertyInfo info in proplst)
				{
					if (info.Name == "Item" && info.PropertyType != typeof(object))
						return TypeDescriptor.GetProperties(info.PropertyType);
				}
			}

			return new PropertyDescriptorCollection(null);
		}
	}
}
