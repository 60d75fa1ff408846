using System;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Reflection;
using SelvaRa.Common;


namespace SelvaRa.Localize
{
	/// <summary>
	/// Summary description for LocalizationManager.
	/// </summary>
	public class LocalizationManager
	{
		#region Поля
		/// <summary>
		/// Для хранения имени обрабатываемого .resx или .xml файла.
		/// </summary>
		private static string				currentLocalizationFile;
		/// <summary>
		/// Для значений локализации по умолчанию
		/// <remarks>Эту коллекцию лучше не применять. Наличие данного Hashtable
		/// делает инициализацию локализации безобразно долгой</remarks>
		/// </summary>
		private static Hashtable			defaultValues;

        private static XPathDocument    document;
		private static bool				isRegistered;
		private static bool				localizePropertyGrid;

        private static  XPathNavigator  navigator;
        #endregion

        #region Конструкторы
        private LocalizationManager()
		{
		}


        static LocalizationManager()
        {
            isRegistered = false;
            currentLocalizationFile = string.Empty;
            defaultLanguage         = true;
            localizePropertyGrid    = true;
            defaultValues           = new Hashtable();

            // Overrides the empty name set above. The type's first use loads this fixed file and
            // sets defaultLanguage to false.
            currentLocalizationFile = PublicVars.CurDir + "\\strings\\strings.vietnam.xml";
            Load(currentLocalizationFile);            
        }
        #endregion

        #region Events
        /// <summary>
		/// Событие, возникающее при локализации.
		/// </summary>
		public static event EventHandler Localize;
		#endregion

		#region Свойства

		/// <summary>
		/// Имя xml файла, из которого читается текущая локализация.
		/// </summary>
		public static string CurrentLocalizationFile
		{
			get{return currentLocalizationFile;}
		}

		/// <summary>
		/// Язык по умолчанию.
		/// </summary>
		public static bool DefaultLanguage
		{
			get{return defaultLanguage;}
		}

		/// <summary>
		/// Field initializers run before the static constructor body, so the constructor's
		/// assignments win.
		/// </summary>
		static bool defaultLanguage = true;

        /// <summary>
		/// Document of default localization strings
		/// </summary>
		internal static XPathDocument Document
		{
			get{return document;}
		}

		public static bool LocalizePropertyGrid
		{
			get{return localizePropertyGrid;}
			set{localizePropertyGrid = value;}
		}

		/// <summary>
		/// Является ли текущий язык языком с направлением письма справа налево
		/// (true) или с направлением письма слева направо (false).
		/// </summary>
		public static bool RightToLeft
		{
			// True only when the entry's text is exactly "Yes". A missing entry yields "No".
			get{return GetString("CommonStrings", "RightToLeft", "No") == "Yes";}
		}
		#endregion

		#region Методы

		/// <summary>
		/// Возвращает локализованное название категории
		/// </summary>
		/// <param name="originalName">Оригинальное название категории</param>
		/// <returns>Локализованное название категории</returns>
		public static string GetCategoryName(string originalName)
		{
			if(!LocalizePropertyGrid)
				return originalName;

			return GetString("Categories", originalName, originalName);
		}

		/// <summary>
		/// Возвращает отформатированную строку
		/// </summary>
		/// <param name="id">Идентификатор строки в пользовательском файле-ресурсе.</param>
		/// <param name="defaultValue">Строка по умолчанию, если данный идентификатор не нашли в пользовательском файле-ресурсе.</param>
		/// <param name="parameters">Параметры для форматирования строки</param>
		/// <returns>Отформатированная строка, взятая из файла ресурса</returns>
		public static string GetFormattedString(string id, string defaultValue, params object[] parameters)
		{
			// A localized string with more placeholders than given parameters makes string.Format
			// throw FormatException.
			return string.Format(GetString("CommonStrings", id, defaultValue), parameters);
		}

		/// <summary>
		/// Возвращает локализованное название свойства
		/// </summary>
		/// <param name="originalName">Оригинальное название свойства</param>
		/// <returns>Локализованное название свойства</returns>
		public static string GetPropertyName(string originalName)
		{
			if(!LocalizePropertyGrid)
				return originalName;

			return GetString("Properties", originalName, originalName);
		}

		/// <summary>
		/// Метод, возвращающий строку по секции, объекту, свойству из пользовательского файла-ресурса
		/// </summary>
		/// <param name="section">Идентификатор секции</param>
		/// <param name="obj">Идентификатор объекта</param>
		/// <param name="prop">Идентификатор свойства</param>
		/// <param name="defaultValue">Строка по умолчанию, если данный идентификатор не нашли в пользовательском файле-ресурсе.</param>
		/// <returns>Строка, взятая из пользовательского файла-ресурса.</returns>
		public static string GetPropertyString(string section, string obj, string prop, string defaultValue)
		{
			if(document == null)
				return defaultValue;

            // Example path: //section[@id='S']/object[@id='bnOK']/string[@id='Text']/text(). Only
            // the first match is used.
            string path =
                "//section[@id='" +
                section +
                "']/object[@id='" +
                obj +
                "']/string[@id='" +
                prop +
                "']/text()";

            XPathNodeIterator iter = navigator.Select(path);
            if(!iter.MoveNext())
                return defaultValue;

            return StringFunctions.AsString(iter.Current);

        }

		private static Hashtable GetSectionHashtable(string section)
		{
			// The first request creates and registers an empty table, so Contains(section) is true
			// afterwards even if nothing is added.
			if(!defaultValues.Contains(section))
			{
				Hashtable sectionHash = new Hashtable();
				defaultValues.Add(section, sectionHash);
				return sectionHash;
			}
			return (Hashtable)defaultValues[section];
		}

		/// <summary>
		/// Метод, возвращающий строку по секции и идентификатору, взятую из пользовательского файла-ресурса
		/// </summary>
		/// <param name="section">Идентификатор секции.</param>
		/// <param name="id">Идентификатор строки в пользовательском файле-ресурсе.</param>
		/// <param name="defaultValue">Строка по умолчанию, если данный идентификатор не нашли в пользовательском файле-ресурсе.</param>
		/// <returns>Строка, взятая из пользовательского файла-ресурса.</returns>
		public static string GetString(string section, string id, string defaultValue)
		{
			return GetString(section, id, defaultValue, false);
		}

		/// <summary>
		/// Метод, возвращающий строку по секции и идентификатору, взятую из пользовательского файла-ресурса
		/// </summary>
		/// <param name="section">Идентификатор секции.</param>
		/// <param name="id">Идентификатор строки в пользовательском файле-ресурсе.</param>
		/// <param name="defaultValue">Строка по умолчанию, если данный идентификатор не нашли в пользовательском файле-ресурсе.</param>
		/// <param name="fontSetting"></param>
		/// <returns>Строка, взятая из пользовательского файла-ресурса.</returns>
		public static string GetString(string section, string id, string defaultValue, bool fontSetting)
		{
			string    res = defaultValue;

            if (document != null) 
			{
                // Strings sit directly under the section, without an object level. A missing node
                // keeps the default.
                string path =
                    "//section[@id='" +
                    section +
                    "']/string[@id='" +
                    id +
                    "']/text()";

                XPathNodeIterator iter = null; 
                iter = navigator.Select(path);
                if (iter != null && iter.MoveNext()) 
                    res = StringFunctions.AsString (iter.Current);
			}

            // Applied to the default as well as to a found string.
            res = fontSetting ? 
                PubFuncs.FormatText(res) : res;
            
            return res;
		}

		/// <summary>
		/// Загрузка локализации из файла .xml
		/// </summary>
		public static void Load(System.IO.Stream stream)
		{
			// A stream has no file name, so the current file is reported as empty.
			currentLocalizationFile	= string.Empty;
			defaultLanguage		= false;

			// Marks the manager registered so that Register will not replace this stream's strings
			// with the last saved file.
			isRegistered				= true;

			StartNavigate(new XPathDocument(stream));
			OnLocalize();
		}

		/// <summary>
		/// Метод, загружающий локализацию из заданного файла.
		/// </summary>
		/// <param name="fileName">Имя файла с локализацией.</param>
		public static void Load(string fileName)
		{
			//Xml-Файл

			defaultLanguage = (fileName == string.Empty);

			// An empty name means the default language. The document is cleared, so every lookup
			// returns its supplied default. If parsing throws, the previously loaded document
			// stays active.
			if(fileName != string.Empty)
			{
				try
				{
					StartNavigate(new XPathDocument(fileName));
				}
				catch
				{
				}
			}
			else
				document = null;

            try
            {
			    currentLocalizationFile = fileName;
            }
            catch
            {
                LoadLastLocalization();
            }

            try
            {
    			OnLocalize();
            }
            catch
            {
            }
		}

        public static void LoadLastLocalization()
        {
            try
            {
                string fileName = 
                    Config.ReadStrSetting("StringFile");

                // Repeats until no doubled backslash remains. For example, four backslashes in a
                // row become two, then one.
                while(fileName.IndexOf ("\\\\") >= 0)
                    fileName = fileName.Replace ("\\\\", "\\");
                
                if(fileName != string.Empty)
                {
                    try
                    {
                        Load(fileName);
                    }
                    catch 
                    {
                    }
                }
            }
            catch 
            {
            }
        }

		/// <summary>
		/// Метод, производящий локализацию контрола и всех его sub-контролов.
		/// </summary>
		/// <param name="control">Контрол для локализации.</param>
		/// <param name="section">Идентификатор секции для локализации.</param>
		public static void LocalizeControl(Control control, string section)
		{
			// With no document loaded, the originals saved by an earlier localized pass are put
			// back. A section that was never localized has nothing to restore.
			if(document == null)
			{
				if(!defaultValues.Contains(section))
					return;

				Hashtable sectionHash	= GetSectionHashtable(section);
				LocalizeSubControlsFromHash(control, sectionHash);
			}
			else
			{
				Hashtable sectionHash	= null;
				// Only the first pass over a section gets a table. Later passes get null, so
				// original control values are captured once, before anything is overwritten.
				// Capturing again would record localized values, and Add would throw on keys
				// already present.
				if(!defaultValues.Contains(section))
					sectionHash	= GetSectionHashtable(section);

                string path = "//section[@id='" + section + "']";

                XPathNodeIterator iter = navigator.Select(path);
                if(iter.MoveNext())
                {
                    LocalizeRootProperties(control, iter.Current, sectionHash);
                    LocalizeSubControls(control, iter.Current, sectionHash);
                }
            }
		}

		private static void LocalizeRootProperties(Control control,XPathNavigator section, Hashtable sectionHash)
		{
			string						propId;
			PropertyInfo				prop;
			object						oldValue;
			object						newValue;

			string path = "string";
            XPathNodeIterator nodeIter = section.Select(path);
            while(nodeIter.MoveNext())
			{
				propId	= nodeIter.Current.GetAttribute("id", "");
				// The id attribute names a public property on the control's runtime type. Unknown
				// ids are skipped.
				prop	= control.GetType().GetProperty(propId);
				if(prop == null) // неверное название свойства
					continue;

				if(sectionHash != null)
				{
					// The old value must be read before SetValue below, or the saved default would
					// already be the localized one.
					oldValue	= prop.GetValue(control, null);
					sectionHash.Add	(control.Name + "." + propId, oldValue);
				}

				// The XML text is converted to the property's type before assignment.
				newValue	= TypeUtils.CastType(nodeIter.Current.Value, prop.PropertyType);
				prop.SetValue(control, newValue, null);
			}
		}

		private static void LocalizeSubControls(Control control, XPathNavigator section, Hashtable sectionHash)
		{
			foreach(Control	childControl in control.Controls)
			{
				// Descendants are handled before the child itself. Every control at any depth is
				// looked up as a direct object child of the section, by Name.
				LocalizeSubControls(childControl, section, sectionHash);
			    string	path = "object[@id='" + childControl.Name + "']";

                XPathNodeIterator iter = section.Select(path);
				if(iter.MoveNext())
				{
					XPathNodeIterator childIter = iter.Current.SelectChildren(XPathNodeType.Element);
					while(childIter.MoveNext())
					{
						string						propId;
						PropertyInfo				prop;
						object						oldValue;
						object						newValue;

						propId	= childIter.Current.GetAttribute("id", "");
						prop	= childControl.GetType().GetProperty(propId);
						if(prop == null) // неверное название свойства
						{
							continue;
						}

						if(sectionHash != null)
						{
							oldValue	= prop.GetValue(childControl, null);
							// Keys have the form "controlName.propId". Two controls with the same
							// Name and property in one pass make Add throw.
							sectionHash.Add	(childControl.Name + "." + propId, oldValue);
						}

						newValue	= TypeUtils.CastType(childIter.Current.Value, prop.PropertyType);
						prop.SetValue(childControl, newValue, null);
					}
				}
			}
		}

		private static void LocalizeSubControlsFromHash(Control control, Hashtable sectionHash)
		{
			foreach(Control childControl in control.Controls)
			{
				LocalizeSubControlsFromHash(childControl, sectionHash);
				foreach(string key in sectionHash.Keys)
				{
					char[] delimiter = {'.'};
					// Splits keys written as "controlName.propId". For example, "bnOK.Text"
					// restores Text on the control named bnOK.
					string[] subStr	= key.Split(delimiter);
					string controlName	= subStr[0];
					string propName	= subStr[1];
					if(controlName != childControl.Name)
						continue;
					PropertyInfo prop	= childControl.GetType().GetProperty(propName);
					if(prop == null)
						continue;
					object oldValue		= sectionHash[key];
					prop.SetValue(childControl, oldValue, null);
				}
			}
		}



		protected static void OnLocalize()
		{
			// The event is static, so handlers receive a null sender.
			if(Localize != null)
				Localize(null, EventArgs.Empty);
		}

		/// <summary>
		/// Метод, регистрации манипулятора локализации. По умолчанию загружается последняя используемая
		/// локализация. Не влияет на текущую локализацию, если был произведен вызов метода <see cref="Load"/>
		/// </summary>
		public static void Register()
		{
			// Only the first call loads the saved localization. Later calls, or calls after a
			// Load, change nothing.
			if(!isRegistered)
			{
				isRegistered = true;
				LoadLastLocalization();
			}
		}

        /// <summary>
        /// Document and navigator are replaced together. Null checks test document, while lookups
        /// go through navigator.
        /// </summary>
        private static void StartNavigate(XPathDocument doc)
        {
            document	= doc;
            navigator	= doc.CreateNavigator();
        }
		#endregion
	}
}
