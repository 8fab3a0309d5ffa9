/*
 * Modal dialog that lets a caller put text into the text box, read it back and learn which toolbar
 * button closed it. TBText is internal so other classes can read and replace its text. The toolbar
 * handler closes the form with OK only for ButtonOK, and with Cancel for any other button.
 */
namespace KnowledgeBase
{
	/// <summary>
	/// Окно для ввода текста.
	/// </summary>
	public partial class WndInputText : System.Windows.Forms.Form
	{
		#region Автоматически сгенерированный код
		private System.Windows.Forms.ImageList ToolBarImages;
		private System.Windows.Forms.ToolBarButton ButtonOK;
		private System.Windows.Forms.ToolBarButton ButtonCancel;
		private System.Windows.Forms.ToolBar ToolBarMain;
		internal System.Windows.Forms.TextBox TBText;
		private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.ComponentModel.IContainer components;

		public WndInputText()
		{
			//
			// Необходимый для конструктора вызов
			//
			InitializeComponent();
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Обработчики событий
		/// <summary>
		/// Any button other than ButtonOK, including toolBarButton1, counts as Cancel. DialogResult
		/// is set before Close so that ShowDialog returns it to the caller.
		/// </summary>
		private void ToolBarMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == this.ButtonOK)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			else
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
			}
		}

		
		#endregion
	}
}
