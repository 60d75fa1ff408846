using System;

namespace SelvaRa
{
	/// <summary>
	/// Summary description for Stored.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class StoredAttribute : System.Attribute
	{
		/// <summary>
		/// Режим сохранения свойства. Используется нацело или побитовое ИЛИ 
		/// из констант <see cref="StoredModes"/>, например 
		/// StoredModes.Value | StoredModes.Custom
		/// </summary>
		private StoredModes		storedMode;
		/// <summary>
		/// Режим сохранения свойства. Используется нацело или побитовое ИЛИ 
		/// из констант <see cref="StoredTypes"/>, например 
		/// StoredTypes.Public | StoredTypes.Private
		/// </summary>
		private StoredTypes		storedType;

		public StoredAttribute()
		{
			storedType	= StoredTypes.All;
			storedMode	= StoredModes.Value;
		}

		public StoredAttribute(StoredModes storedMode)
		{
			storedType		= StoredTypes.All;
			this.storedMode	= StoredModes.Value;
			this.storedMode	= storedMode;
		}

		public StoredAttribute(StoredModes storedMode, StoredTypes storedType)
		{
			this.storedType		= StoredTypes.All;
			this.storedMode		= StoredModes.Value;
			this.storedType		= storedType;
			this.storedMode		= storedMode;
		}

		/// <summary>
		/// Режим сохранения свойства. Используется нацело или побитовое ИЛИ 
		/// из констант <see cref="StoredModes"/>, например 
		/// StoredModes.Value | StoredModes.Custom
		/// </summary>
		public StoredModes StoredMode
		{
			get	{return storedMode;}
		}

		/// <summary>
		/// Режим сохранения свойства. Используется нацело или побитовое ИЛИ 
		/// из констант <see cref="StoredTypes"/>, например 
		/// StoredTypes.Public | StoredTypes.Private
		/// </summary>
		public StoredTypes StoredType
		{
			get	{return storedType;}
		}
	}
}
