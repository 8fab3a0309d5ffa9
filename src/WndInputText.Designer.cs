namespace KnowledgeBase
{
	public partial class WndInputText
	{
		#region Код, созданный конструктором форм
		private void InitializeComponent()
		{
			this.components		=	new System.ComponentModel.Container();
			this.ToolBarImages	=	new System.Windows.Forms.ImageList(this.components);
			this.ToolBarMain	=	new System.Windows.Forms.ToolBar();
			this.ButtonOK		=	new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1	=	new System.Windows.Forms.ToolBarButton();
			this.ButtonCancel	=	new System.Windows.Forms.ToolBarButton();
			this.TBText			=	new System.Windows.Forms.TextBox();
			this.mainMenu1		=	new System.Windows.Forms.MainMenu(this.components);
			this.button1		=	new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ToolBarImages
			// 
			this.ToolBarImages.ImageSize = new System.Drawing.Size(16, 16);
			this.ToolBarImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ToolBarMain
			// 
			this.ToolBarMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.ToolBarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						    this.ButtonOK,
																						    this.toolBarButton1,
																						    this.ButtonCancel});
			this.ToolBarMain.DropDownArrows = true;
			this.ToolBarMain.ImageList = this.ToolBarImages;
			this.ToolBarMain.Location = new System.Drawing.Point(0, 0);
			this.ToolBarMain.Name = "ToolBarMain";
			this.ToolBarMain.ShowToolTips = true;
			this.ToolBarMain.Size = new System.Drawing.Size(400, 42);
			this.ToolBarMain.TabIndex = 0;
			this.ToolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarMain_ButtonClick);
			// 
			// ButtonOK
			// 
			this.ButtonOK.Text = "OK";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Text = "Отмена";
			// 
			// TBText
			// 
			this.TBText.AcceptsReturn = true;
			this.TBText.AcceptsTab = true;
			this.TBText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TBText.Font = new System.Drawing.Font("Courier New", 9.75F);
			this.TBText.Location = new System.Drawing.Point(0, 42);
			this.TBText.Multiline = true;
			this.TBText.Name = "TBText";
			this.TBText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.TBText.Size = new System.Drawing.Size(400, 258);
			this.TBText.TabIndex = 1;
			this.TBText.Text = "";
			this.TBText.WordWrap = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 42);
			this.button1.Name = "button1";
			this.button1.TabIndex = 2;
			this.button1.Text = "button1";
			this.button1.Visible = false;
			// 
			// WndInputText
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.TBText);
			this.Controls.Add(this.ToolBarMain);
			this.Menu = this.mainMenu1;
			this.Name = "WndInputText";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ввод текста";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
