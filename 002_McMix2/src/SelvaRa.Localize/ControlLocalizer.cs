using System;
using System.Windows.Forms;
using System.ComponentModel;
using SelvaRa.Common;

namespace SelvaRa.Localize
{
	/// <summary>
	/// Класс, осуществляющий локализацию элементов формы.
	/// <br>Зарегистрирован, как компонента. В окне конструктора форм экземпляр
	/// компоненты появляется в строчке компонентов.
	/// </summary>
	[ToolboxItem(true)]
	public class ControlLocalizer : Component
	{
		#region Поля
		private System.ComponentModel.Container components;
		private Control	control;
		private bool	needMirror;
		private string	section;
		#endregion

		#region Конструкторы
		/// <summary>
		/// Стандартный конструктор для среды конструирования
		/// </summary>
		/// <param name="container">Компонента, в который входит эземпляр данного компонента</param>
		public ControlLocalizer(System.ComponentModel.IContainer container)
		{
			components	= null;
			section		= string.Empty;
			needMirror	= false;

			// The handler is added to a static event, so Dispose must remove it. Otherwise the
			// manager keeps this component alive.
			LocalizationManager.Localize += new EventHandler(LocalizationChanged);			container.Add(this);			InitializeComponent();
		}

		/// <summary>
		/// Стандартный конструктор для кода
		/// </summary>
		public ControlLocalizer()
		{
			components	= null;
			section		= string.Empty;
			needMirror	= false;

			LocalizationManager.Localize += new EventHandler(LocalizationChanged);
			InitializeComponent();
		}
		#endregion

		#region Свойства, связанные с манипуляцией формы
		/// <summary>
		/// Свойство назначения формы, локализацией которой управляет компонента.
		/// </summary>
		public Control Control
		{
			get	{ return control; }
			set
			{
				// The HandleCreated handler moves from the old control to the new one, so each
				// control is localized every time its handle is created.
				if(value == control) return;
				if(control != null)
					control.HandleCreated -= new EventHandler(ControlLoad);
				control	= value;
				if(control != null)
					control.HandleCreated += new EventHandler(ControlLoad);
				// RightToLeft is applied only at run time and only when the control is a Form.
				if(DesignMode) return;

				Form	form	= control as Form;
				if(form != null)
					form.RightToLeft	= LocalizationManager.RightToLeft ? RightToLeft.Yes : RightToLeft.No;
			}
		}

		/// <summary>
		/// Свойство, необходимое ли производить "зеркальное" манипуляция контро_лами или нет
		/// </summary>
		[DefaultValue(false)]
		public bool NeedMirror
		{
			get { return needMirror; }
			set	{ needMirror = value; }
		}

		/// <summary>
		/// Секция файла локализации, строки которой использует компонента.
		/// </summary>
		public string Section
		{
			get { return section; }
			set { section = value; }
		}
		#endregion

		#region Обработка события загрузки контрола, связанного с компонентом

		/// <summary>
		/// Handler события, срабатывающего после загрузки контрола, связанного с компонентом
		/// </summary>
		/// <remarks>После загрузки контрола, производится "зеркальное отражение" контро_лов и их локализация.</remarks>
		/// <seealso cref="Control"/>
		/// <seealso cref="NeedMirror"/>
		private void ControlLoad(object sender, System.EventArgs e)
		{
			PerformLocalization();
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if(disposing)
				LocalizationManager.Localize -= new EventHandler(LocalizationChanged);

			base.Dispose(disposing);
		}
		#endregion

		#region Код среды конструирования	
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region Localize

		private void FormLoad(object sender, System.EventArgs e)
		{
			((Form)control).RightToLeft	= RightToLeft.Yes;
		}

		public void SetText(Control c, bool fontFormatted)
		{
			string	text	= GetString(c.Name, c.Text, fontFormatted);
			c.Text	= text;
		}

        public void SetText(Control c)
        {
            string text = GetString(c.Name, c.Text, false);
            c.Text = text;
        }



		public void SetText(MenuItem c, bool fontFormatted)
		{
			// MenuItem has no Name, so its Tag serves as the string id.
			string	text	= GetString(StringFunctions.AsString(c.Tag), c.Text, fontFormatted);
			c.Text	= text;
		}

        public void SetText(MenuItem c)
        {
            string text = GetString(StringFunctions.AsString(c.Tag), c.Text, false);
            c.Text = text;
        }

		/// <summary>
		/// Метод, возвращающий строку по идентификатору, взятую из пользовательского файла-ресурса/
		/// </summary>
		/// <param name="id">Идентификатор строки в пользовательском файле-ресурсе.</param>
		/// <param name="defaultValue">Строка по умолчанию, если данный идентификатор не нашли в пользовательском файле-ресурсе.</param>
		/// <returns>Строка, взятая из пользовательского файла-ресурса.</returns>
		public string GetString(string id, string defaultValue)
		{
			return GetString(id, defaultValue, false);
		}

		/// <summary>
		/// Метод, возвращающий строку по идентификатору, взятую из пользовательского файла-ресурса/
		/// </summary>
		/// <param name="id">Идентификатор строки в пользовательском файле-ресурсе.</param>
		/// <param name="defaultValue">Строка по умолчанию, если данный идентификатор не нашли в пользовательском файле-ресурсе.</param>
		/// <param name="fontSetting"></param>
		/// <returns>Строка, взятая из пользовательского файла-ресурса.</returns>
		public string GetString(string id, string defaultValue, bool fontSetting)
		{
			return LocalizationManager.GetString(section, id, defaultValue, fontSetting);
		}
		#endregion

		#region Работа с локализацией
		private void LocalizationChanged(object sender, System.EventArgs e)
		{
			PerformLocalization();
		}

		private void Mirror(Control control)
		{
			// A TabControl's pages are not moved themselves, because the TabControl places them.
			// Only their contents are mirrored.
			if(control is TabControl)
			{
				foreach(TabPage page in (control as TabControl).TabPages)
					Mirror(page);
				return;
			}

			foreach(Control child in control.Controls)
			{
				MirrorChild(child);
				Mirror(child);
			}
		}

		/// <summary>
		/// Docked controls are skipped since Dock sets their position. Mirroring twice restores the
		/// original position.
		/// </summary>
		private void MirrorChild(Control child)
		{
			if(child.Dock != DockStyle.None) return;
			Control parent = child.Parent;

			AnchorStyles oldAnchor = child.Anchor;
			child.Anchor = AnchorStyles.None;
			// Example: parent client width 300, Left 20, Width 50 gives a new Left of 230.
			child.Left = parent.ClientRectangle.Width - child.Left - child.Width;
			AnchorStyles tempAnchor = oldAnchor;
			// Top and Bottom anchors are kept, and Left and Right are swapped so the control stays
			// attached to the mirrored edge.
			oldAnchor &= (AnchorStyles.Top | AnchorStyles.Bottom);

			if((tempAnchor & AnchorStyles.Left) == AnchorStyles.Left)
				oldAnchor |= AnchorStyles.Right;
			if((tempAnchor & AnchorStyles.Right) == AnchorStyles.Right)
				oldAnchor |= AnchorStyles.Left;
			child.Anchor = oldAnchor;
		}

		public event EventHandler Localize;
		protected virtual void OnLocalize()
		{
			if(Localize != null)
				Localize(this, EventArgs.Empty);
		}

		/// <summary>
		/// Произвести локализацию и "зеркальное отражение" контрола, управляем компонентом
		/// </summary>
		public void PerformLocalization()
		{
			// Localize is raised even when nothing was localized, for example with no control or
			// in design mode.
			if(control != null && !DesignMode)
			{
				LocalizationManager.LocalizeControl(control, section);
				// Mirroring happens after the text is localized and only when both NeedMirror and
				// the global RightToLeft are set.
				if(NeedMirror && LocalizationManager.RightToLeft)
					Mirror(control);
			}

			OnLocalize();
		}
		#endregion
	}
}
