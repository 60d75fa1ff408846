/*
 * Wraps reflection data for public instance properties tagged with StoredAttribute. MetaType scans
 * its type once at construction and stores one MetaProperty per tagged property, keyed by property
 * name. Each MetaProperty caches the DefaultValueAttribute value, any ShouldSerialize<Name> method
 * and a TypeConverter for the property type. Callers find a property with FindProperty, then read,
 * test and write it on a target instance with GetValue, NeedSerialize and SetValue.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Collections;

namespace SelvaRa.Localize
{
	/// <summary>
	/// Summary description for MetaData.
	/// </summary>
	class MetaProperty
	{
		readonly PropertyInfo			propertyInfo;
		readonly StoredModes			storedMode;
		readonly StoredTypes			storedType;
		readonly string					name;
		readonly TypeConverter			converter;
		readonly bool					hasDefaultValue;
		readonly object					defaultValue;
		readonly MethodInfo				shouldSerializeMethod;
		readonly bool					hasShouldSerializeMethod;

		public MetaProperty(PropertyInfo info, StoredModes mode, StoredTypes type)
		{
			propertyInfo	= info;
			storedMode		= mode;
			storedType		= type;
			name			= propertyInfo.Name;
			
			// A DefaultValueAttribute whose value is null still sets hasDefaultValue, so a null
			// property value then compares equal to the default.
			DefaultValueAttribute	dfs = (DefaultValueAttribute) Attribute.GetCustomAttribute(propertyInfo, typeof(DefaultValueAttribute));
			if(dfs != null)
			{
				hasDefaultValue	= true;
				defaultValue	= dfs.Value;
			}
			else
				hasDefaultValue	= false;

			// The method is looked up by name on the declaring type, so for a property named Color
			// it looks for ShouldSerializeColor.
			MethodInfo	method	= propertyInfo.DeclaringType.GetMethod("ShouldSerialize" + propertyInfo.Name);
			if(method != null)
			{
				hasShouldSerializeMethod	= true;
				shouldSerializeMethod		= method;
			}
			else
				hasShouldSerializeMethod	= false;


			converter		= TypeDescriptor.GetConverter(propertyInfo.PropertyType);
		}

		public TypeConverter Converter
		{
			get	{	return converter;}
		}

		public object DefaultValue
		{
			get {return defaultValue;}
		}

		public bool HasDefaultValue
		{
			get {return hasDefaultValue;}
		}

		public bool HasShouldSerializeMethod
		{
			get {return hasShouldSerializeMethod;}
		}

		public string Name
		{
			get	{	return name;}
		}

		public PropertyInfo PropertyInfo
		{
			get {return propertyInfo;}
		}

		public MethodInfo ShouldSerializeMethod
		{
			get	{	return shouldSerializeMethod;}
		}

		public StoredModes StoredMode
		{
			get {return storedMode;}
		}

		public StoredTypes StoredType
		{
			get {return storedType;}
		}

		public object GetValue(object obj)
		{
			return propertyInfo.GetValue(obj, null);
		}

		/// <summary>
		/// A declared default decides first: the value is written only when it differs, so a
		/// default of 0 with a value of 0 gives false. Without a default, a ShouldSerialize method
		/// decides, and with neither the value is always written.
		/// </summary>
		public bool NeedSerialize(object obj, object value)
		{
			if(hasDefaultValue)
				return !object.Equals(value, defaultValue);
			else
				if(!HasShouldSerializeMethod)
					return true;
			else
				return (bool) shouldSerializeMethod.Invoke(obj, null);
		}

		public void SetValue(object obj, object value)
		{
			propertyInfo.SetValue(obj, value, null);
		}
	}

	class MetaType
	{
		readonly System.Type		descriptedType;
		readonly Hashtable			properties;

		public MetaType(Type t)
		{
			properties		= new Hashtable();
			descriptedType	= t;
			FindAllProperties();
		}

		public Type DescriptedType
		{
			get {	return descriptedType; }
		}

		public Hashtable Properties
		{
			get {return properties;}
		}

		private void FindAllProperties()
		{
			PropertyInfo[] propArr = descriptedType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
			foreach(PropertyInfo p in propArr)
			{
				StoredAttribute	sa = (StoredAttribute) Attribute.GetCustomAttribute(p, typeof(StoredAttribute));
				if(sa != null )
				{
					// Hashtable.Add throws ArgumentException if the same name is already a key.
					properties.Add(p.Name, new MetaProperty(p, sa.StoredMode, sa.StoredType));
				}
			}
		}

		public MetaProperty FindProperty(string name)
		{
			// Gives null for a name that is absent or was not tagged, because the Hashtable
			// indexer returns null for missing keys.
			return (MetaProperty) properties[name];
		}
	}
}
