namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// Ties an Action to a menu item or tool bar button.
	/// </summary>
	public abstract class ActionBind
	{
		private object component;
		private Action action;

		public object Component { get { return component; } }
		public Action Action { get { return action; } }

		protected void SetComponent(object component)
		{
			this.component = component;
		}

		public void SetAction(Action action)
		{
			if (this.action != null) Unbind();
			this.action = action;
			if (action != null) Bind();
		}

		protected abstract void Bind();
		protected abstract void Unbind();
		public abstract void Update();
	}
}
