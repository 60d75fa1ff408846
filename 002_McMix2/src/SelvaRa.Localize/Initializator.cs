using System;
using System.Reflection;

namespace SelvaRa.Localize
{
	/// <summary>
	/// Summary description for Initializator.
	/// </summary>
	public class Initializator
	{
		private Initializator()
		{
		}

		/// <summary>
		/// Only assemblies already loaded at this moment are visited.
		/// </summary>
		private static void ForceInitialize()
		{
			// Осуществить проход по всем загруженным сборкам и вызвать для них специальный метод
			foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				InitializeAssembly(assembly);
		}

		/// <summary>
		/// Инициализация для конкретной сборки
		/// </summary>
		/// <param name="a">Сборка, для которой произвести инициализацию</param>
		public static void InitializeAssembly(Assembly a)
		{
			// Перебор всех типов
			foreach(Type t in a.GetTypes())
			{
				// With inherit false, the attribute must sit on the type itself, not on a base
				// class.
				object[] attributes	= t.GetCustomAttributes(typeof(NeedRegisterAttribute), false);
				// Есть ли у этого типа аттрибут NeedRegister
				if(attributes.Length != 0)
				{
					// Если да, то вызвать его метод Register
					MethodInfo m	= t.GetMethod("Register", BindingFlags.Public | BindingFlags.Static);
					// Only a public static parameterless Register is expected: Invoke passes no
					// arguments, and its result is ignored.
					if(m != null)
					{
						object result = m.Invoke(null, null);
					}
				}
			}
		}
	}
}
