namespace WyrmDice {
	partial class MainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this._mainMenu = new System.Windows.Forms.MainMenu();
			this._mnuRoll = new System.Windows.Forms.MenuItem();
			this._mnuExit = new System.Windows.Forms.MenuItem();
			this._cbxNum = new System.Windows.Forms.ComboBox();
			this._cbxDie = new System.Windows.Forms.ComboBox();
			this._cbxAdd = new System.Windows.Forms.ComboBox();
			this._numAdd = new System.Windows.Forms.NumericUpDown();
			this._lblEq = new System.Windows.Forms.Label();
			this._pnlDice = new System.Windows.Forms.Panel();
			this._rollTimer = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// _mainMenu
			// 
			this._mainMenu.MenuItems.Add(this._mnuRoll);
			this._mainMenu.MenuItems.Add(this._mnuExit);
			// 
			// _mnuRoll
			// 
			resources.ApplyResources(this._mnuRoll, "_mnuRoll");
			this._mnuRoll.Click += new System.EventHandler(this._mnuRoll_Click);
			// 
			// _mnuExit
			// 
			resources.ApplyResources(this._mnuExit, "_mnuExit");
			this._mnuExit.Click += new System.EventHandler(this._mnuExit_Click);
			// 
			// _cbxNum
			// 
			this._cbxNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this._cbxNum.Items.AddRange(new object[] {
			resources.GetString("_cbxNum.Items"),
			resources.GetString("_cbxNum.Items1"),
			resources.GetString("_cbxNum.Items2"),
			resources.GetString("_cbxNum.Items3"),
			resources.GetString("_cbxNum.Items4"),
			resources.GetString("_cbxNum.Items5"),
			resources.GetString("_cbxNum.Items6"),
			resources.GetString("_cbxNum.Items7"),
			resources.GetString("_cbxNum.Items8"),
			resources.GetString("_cbxNum.Items9"),
			resources.GetString("_cbxNum.Items10"),
			resources.GetString("_cbxNum.Items11"),
			resources.GetString("_cbxNum.Items12"),
			resources.GetString("_cbxNum.Items13"),
			resources.GetString("_cbxNum.Items14"),
			resources.GetString("_cbxNum.Items15")});
			resources.ApplyResources(this._cbxNum, "_cbxNum");
			this._cbxNum.Name = "_cbxNum";
			this._cbxNum.SelectedIndexChanged += new System.EventHandler(this._cbxNum_SelectedIndexChanged);
			this._cbxNum.TextChanged += new System.EventHandler(this._cbxNum_TextChanged);
			// 
			// _cbxDie
			// 
			this._cbxDie.Items.AddRange(new object[] {
			resources.GetString("_cbxDie.Items"),
			resources.GetString("_cbxDie.Items1"),
			resources.GetString("_cbxDie.Items2"),
			resources.GetString("_cbxDie.Items3"),
			resources.GetString("_cbxDie.Items4"),
			resources.GetString("_cbxDie.Items5"),
			resources.GetString("_cbxDie.Items6"),
			resources.GetString("_cbxDie.Items7")});
			resources.ApplyResources(this._cbxDie, "_cbxDie");
			this._cbxDie.Name = "_cbxDie";
			this._cbxDie.SelectedIndexChanged += new System.EventHandler(this._cbxDie_SelectedIndexChanged);
			// 
			// _cbxAdd
			// 
			this._cbxAdd.Items.AddRange(new object[] {
			resources.GetString("_cbxAdd.Items"),
			resources.GetString("_cbxAdd.Items1")});
			resources.ApplyResources(this._cbxAdd, "_cbxAdd");
			this._cbxAdd.Name = "_cbxAdd";
			this._cbxAdd.SelectedIndexChanged += new System.EventHandler(this._cbxAdd_SelectedIndexChanged);
			// 
			// _numAdd
			// 
			resources.ApplyResources(this._numAdd, "_numAdd");
			this._numAdd.Maximum = new decimal(new int[] {
			99,
			0,
			0,
			0});
			this._numAdd.Name = "_numAdd";
			this._numAdd.ValueChanged += new System.EventHandler(this._numAdd_ValueChanged);
			// 
			// _lblEq
			// 
			resources.ApplyResources(this._lblEq, "_lblEq");
			this._lblEq.Name = "_lblEq";
			// 
			// _pnlDice
			// 
			resources.ApplyResources(this._pnlDice, "_pnlDice");
			this._pnlDice.Name = "_pnlDice";
			this._pnlDice.Paint += new System.Windows.Forms.PaintEventHandler(this._pnlDice_Paint);
			this._pnlDice.Resize += new System.EventHandler(this._pnlDice_Resize);
			// 
			// _rollTimer
			// 
			this._rollTimer.Tick += new System.EventHandler(this._rollTimer_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._pnlDice);
			this.Controls.Add(this._lblEq);
			this.Controls.Add(this._numAdd);
			this.Controls.Add(this._cbxAdd);
			this.Controls.Add(this._cbxDie);
			this.Controls.Add(this._cbxNum);
			this.Menu = this._mainMenu;
			this.Name = "MainForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
