/*
 * Entry point and main window: it loads part parameters from a text file, checks entered text
 * against each loaded object, and handles its own dragging, minimizing and closing. Parameters
 * holds the current objects and is replaced only after a new file reads without error. A quick
 * check asks for text in WndInputText and tests it against every object. The same dialog is then
 * shown again to display the report.
 */
namespace KnowledgeBase
{
	/// <summary>
	/// Главное окно.
	/// </summary>
	public partial class WndMain : System.Windows.Forms.Form 
	{
		#region Автоматически сгенерированный код

		private System.Windows.Forms.ImageList ImgTB;
		private System.Windows.Forms.ToolBar TBMain;
		private System.Windows.Forms.ToolBar TBSystem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox PicTitle;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ToolBarButton ButMinimize;
		private System.Windows.Forms.ToolBarButton ButClose;

		#endregion

		#region Переменные

		/// <summary>
		/// Cursor position inside PicTitle at the last mouse-down, kept for PicTitle_MouseMove.
		/// </summary>
		private int iMouseDownX;
		private int iMouseDownY;

		#endregion

		#region Переменные - объекты

		/// <summary>
		/// Starts with no objects read, so the quick check does nothing until a file has loaded.
		/// </summary>
		PartParameters Parameters = new PartParameters();

		#endregion

		#region Кнопки

		private System.Windows.Forms.ToolBarButton ButOpen;
		private System.Windows.Forms.ToolBarButton ButQuickCheck;
		private System.Windows.Forms.ToolBarButton ButFullCheck;
		private System.Windows.Forms.ToolBarButton ButSetup;

		#endregion

		#region Открытие главного окна программы

		public WndMain()
		{
			//
			// Необходимый для конструктора вызов.
			//
			InitializeComponent();

		}
		#endregion

		#region Точка входа в программу

		[System.STAThread]
		static void Main() 
		{			
			// STAThread on Main is needed by Windows Forms and its common dialogs, such as
			// OpenFileDialog. The program ends when this form closes.
			System.Windows.Forms.Application.Run(new WndMain());
		}

		#endregion

		#region Освобождение ресурсов

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Перемещение окна пользователем
		
		private void PicTitle_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// e.X is measured inside PicTitle, which moves with the form, so each event shifts
				// the form by the cursor's drift from the grab point. For example, pressed at X=10
				// and now at X=25, the form moves 15 pixels right and the cursor is again at X=10
				// in the picture.
				Left += e.X-iMouseDownX;
				Top += e.Y-iMouseDownY;
			}
		}

		private void PicTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			iMouseDownX = e.X;
			iMouseDownY = e.Y;
		}

		#endregion

		#region Содержимое панели кнопок в заголовке
		
		private void TBSystem_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons other than these two are ignored.
			if (e.Button == this.ButMinimize)
				this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			else if (e.Button == this.ButClose)
				this.Close();
		}

		#endregion

		#region Содержимое панели быстрого доступа

		private void TBMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == this.ButOpen)
			{
				System.Windows.Forms.OpenFileDialog OFD = new System.Windows.Forms.OpenFileDialog();
				OFD.AddExtension = true;
				OFD.DefaultExt = "txt";
				OFD.CheckFileExists = true;
				OFD.CheckPathExists = true;
				OFD.Filter = "Текстовые файлы (*.txt)|*.txt";
				OFD.Title = "Открытие файла параметров";

				if (OFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// A file that fails to read leaves the objects read before in place.
					PartParameters NewParameters = new PartParameters();
					// A result of 0 means the file was read successfully.
					if (NewParameters.ReadParameters(OFD.FileName) == 0)
						Parameters = NewParameters;
					else
						System.Windows.Forms.MessageBox.Show("Ошибка в файле параметров", OFD.Title);
				}
			}
			else if (e.Button == this.ButQuickCheck && Parameters.Objects != null)
			{
				// Reached only when Parameters.Objects is set.
				WndInputText WIT = new WndInputText();

				if (WIT.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string str = "";
					int i = 0;
					foreach (ObjectParameters Obj in Parameters.Objects)
					{
						// Test returning 0 is reported as a mismatch, and any other value as OK.
						// Objects are numbered from 0 in enumeration order.
						if (Obj.Test(WIT.TBText.Text) == 0)
						{
							str = str + "Объект " + i.ToString() + ":..........Несоответствие\r\n";
						}
						else
						{
							str = str + "Объект " + i.ToString() + ":......................OK\r\n";
						}

						i += 1;
					}
					// The report replaces the entered text in the same dialog, and the result of
					// this second showing is ignored.
					WIT.TBText.Text = str;
					WIT.ShowDialog();
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here after both showings.
				WIT.Dispose();
			}
		}

		#endregion
	}
}
