namespace KnowledgeBase
{
	public partial class WndMain
	{
		#region Код, созданный конструктором форм
		private void InitializeComponent()
		{
			this.components		=	new System.ComponentModel.Container();
			this.ImgTB			=	new System.Windows.Forms.ImageList(this.components);
			this.TBMain			=	new System.Windows.Forms.ToolBar();
			this.ButOpen		=	new System.Windows.Forms.ToolBarButton();
			this.ButQuickCheck	=	new System.Windows.Forms.ToolBarButton();
			this.ButFullCheck	=	new System.Windows.Forms.ToolBarButton();
			this.ButSetup		=	new System.Windows.Forms.ToolBarButton();
			this.panel1			=	new System.Windows.Forms.Panel();
			this.PicTitle		=	new System.Windows.Forms.PictureBox();
			this.TBSystem		=	new System.Windows.Forms.ToolBar();
			this.ButMinimize	=	new System.Windows.Forms.ToolBarButton();
			this.ButClose		=	new System.Windows.Forms.ToolBarButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ImgTB
			// 
			this.ImgTB.ImageSize = new System.Drawing.Size(16, 16);
			this.ImgTB.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// TBMain
			// 
			this.TBMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.TBMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.ButOpen,
																					   this.ButQuickCheck,
																					   this.ButFullCheck,
																					   this.ButSetup});
			this.TBMain.DropDownArrows = true;
			this.TBMain.ImageList = this.ImgTB;
			this.TBMain.Location = new System.Drawing.Point(0, 24);
			this.TBMain.Name = "TBMain";
			this.TBMain.ShowToolTips = true;
			this.TBMain.Size = new System.Drawing.Size(520, 42);
			this.TBMain.TabIndex = 1;
			this.TBMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.TBMain_ButtonClick);
			// 
			// ButOpen
			// 
			this.ButOpen.Text = "Открыть";
			this.ButOpen.ToolTipText = "Открыть файл параметров";
			// 
			// ButQuickCheck
			// 
			this.ButQuickCheck.Text = "Быстрая проверка";
			this.ButQuickCheck.ToolTipText = "Проверить правило для каждого объекта";
			// 
			// ButFullCheck
			// 
			this.ButFullCheck.Text = "Полная проверка";
			// 
			// ButSetup
			// 
			this.ButSetup.Text = "Настройка";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.PicTitle);
			this.panel1.Controls.Add(this.TBSystem);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(520, 24);
			this.panel1.TabIndex = 0;
			// 
			// PicTitle
			// 
			this.PicTitle.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.PicTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PicTitle.Location = new System.Drawing.Point(0, 0);
			this.PicTitle.Name = "PicTitle";
			this.PicTitle.Size = new System.Drawing.Size(360, 24);
			this.PicTitle.TabIndex = 0;
			this.PicTitle.TabStop = false;
			this.PicTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicTitle_MouseDown);
			this.PicTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicTitle_MouseMove);
			// 
			// TBSystem
			// 
			this.TBSystem.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.TBSystem.AutoSize = false;
			this.TBSystem.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						 this.ButMinimize,
																						 this.ButClose});
			this.TBSystem.Divider = false;
			this.TBSystem.Dock = System.Windows.Forms.DockStyle.Right;
			this.TBSystem.ImageList = this.ImgTB;
			this.TBSystem.Location = new System.Drawing.Point(360, 0);
			this.TBSystem.Name = "TBSystem";
			this.TBSystem.ShowToolTips = true;
			this.TBSystem.Size = new System.Drawing.Size(160, 24);
			this.TBSystem.TabIndex = 1;
			this.TBSystem.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.TBSystem.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.TBSystem_ButtonClick);
			// 
			// ButMinimize
			// 
			this.ButMinimize.Text = "Свернуть";
			// 
			// ButClose
			// 
			this.ButClose.Text = "Закрыть";
			// 
			// WndMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(520, 66);
			this.Controls.Add(this.TBMain);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "WndMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "База знаний";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
