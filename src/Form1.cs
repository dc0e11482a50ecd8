/*
 * Rolls a chosen number of dice of a chosen kind, draws them on a panel and shows their total plus
 * or minus a modifier. Each change of the controls re-rolls or recomputes the total, and the Roll
 * menu starts a timer that re-rolls repeatedly with slowing ticks before re-enabling the controls.
 * The shared state is the _values array, which RollDice fills, while Paint and DieTotal read it,
 * and the lazily created _dieBrush, which RollDice creates and the die-type handler disposes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;

namespace WyrmDice {
	public partial class MainForm : System.Windows.Forms.Form {
		#region Attributes
		private const int DiceWidth = 50;
		private const int DiceHeight = 50;
		private const int DotDiameter = 10;
		private const int DotSpacing = 5;
		private System.Windows.Forms.MainMenu _mainMenu;
		private System.Windows.Forms.MenuItem _mnuRoll;
		private System.Windows.Forms.ComboBox _cbxNum;
		private System.Windows.Forms.ComboBox _cbxDie;
		private System.Windows.Forms.ComboBox _cbxAdd;
		private System.Windows.Forms.NumericUpDown _numAdd;
		private System.Windows.Forms.Label _lblEq;
		private System.Windows.Forms.Panel _pnlDice;
		private System.Windows.Forms.Timer _rollTimer;
		private System.Windows.Forms.MenuItem _mnuExit;
		private System.Drawing.Font _dieFont;
		private System.Drawing.Brush _dieBrush;
		/// <summary>
		/// Starts empty so Paint and DieTotal work before the first roll.
		/// </summary>
		private int[] _values = new int[0];
		#endregion
		#region Construction/Destruction

		public MainForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The number box is set first: its handler rolls and so creates _dieBrush, which the
			// die-type handler then disposes when it runs on the next line.
			_cbxNum.SelectedIndex = 0;
			_cbxDie.SelectedIndex = 2;
			_cbxAdd.SelectedIndex = 0;
			_numAdd.Value = 0.0m;
			
			// The 32-point font is used by Paint to draw values of dice that are not shown as
			// pips.
			_dieFont = new Font(System.Drawing.FontFamily.GenericSansSerif, 32, System.Drawing.FontStyle.Regular);
		}
		#endregion
		#region Properties
		private int DieTotal {
			get {
				int total = 0;
				foreach(int val in _values) {
					total += val;
				}

				return total;
			}
		}
		private int NumDice {
			get {
				int val = 1;
				try {
					// Only the last two characters count after padding with zeros: "5" becomes
					// "0005" and gives 5, "123" gives 23; text that does not parse keeps 1, and
					// values below 1 become 1.
					string txt = "000" + _cbxNum.Text;
					if (txt.Length > 0)
						val = Convert.ToInt32(txt.Substring(txt.Length - 2, 2));
					else
						val = Convert.ToInt32(txt);

					if (val < 1)
						val = 1;
				} catch {
				}
				_cbxNum.Text = val.ToString(); // Make the control display the right value
				return val;
			}
		}
		#endregion
		#region Auxiliary Routines
		private void UpdateTotal(bool clear) {
			// Keeps the label's first two characters and appends the sum, adding the modifier when
			// the first sign entry is chosen and subtracting it otherwise; dice {3,5} with the
			// second entry and 2 show 6.
			_lblEq.Text = _lblEq.Text.Substring(0, 2) + (clear ? "" : ((DieTotal + ((_cbxAdd.SelectedIndex == 0) ? _numAdd.Value : (0 - _numAdd.Value))).ToString()));
		}

		private void EnableButtons(bool enable) {
			_cbxNum.Enabled = enable;
			_cbxDie.Enabled = enable;
			_cbxAdd.Enabled = enable;
			_numAdd.Enabled = enable;
			_mnuRoll.Enabled = enable;
		}

		private void ResizePanel() {
			int numPerRow = _pnlDice.Width / DiceWidth;
			// Rounds up to whole rows: a width of 230 fits 4 dice, so 6 dice need 2 rows and a
			// height of 2*57-3 = 111.
			int rows = (NumDice + (numPerRow - 1)) / numPerRow;
			_pnlDice.Height = rows * (_pnlDice.Width / numPerRow) - 3;
			_pnlDice.Invalidate();
		}

		private void RollDice() {
			// Random.Next excludes its upper bound, so index 0 gives 1-3, 2 gives 1-6, 5 gives
			// 1-12, 7 gives 0-99, and index 6 or any other index falls to the default of 1-20.
			Random rnd = new Random();
			_values = new int[NumDice];
			for(int i = 0; i < _values.Length; i++) {
				switch(_cbxDie.SelectedIndex) {
				case 0:
					_values[i] = rnd.Next(1, 4);
					if (_dieBrush == null)
						_dieBrush = new SolidBrush(System.Drawing.SystemColors.WindowText);
					break;
				case 1:
					_values[i] = rnd.Next(1, 5);
					if (_dieBrush == null)
						_dieBrush = new SolidBrush(System.Drawing.SystemColors.WindowText);
					break;
				case 2:
					_values[i] = rnd.Next(1, 7);
					if (_dieBrush == null)
						_dieBrush = new SolidBrush(System.Drawing.SystemColors.WindowText);
					break;
				case 3:
					_values[i] = rnd.Next(1, 9);
					if (_dieBrush == null)
						_dieBrush = new SolidBrush(System.Drawing.SystemColors.WindowText);
					break;
				case 4:
					_values[i] = rnd.Next(1, 11);
					if (_dieBrush == null)
						_dieBrush = new SolidBrush(System.Drawing.SystemColors.WindowText);
					break;
				case 5:
					_values[i] = rnd.Next(1, 13);
					if (_dieBrush == null)
						_dieBrush = new SolidBrush(System.Drawing.SystemColors.WindowText);
					break;
				default:
					_values[i] = rnd.Next(1, 21);
					if (_dieBrush == null)
						_dieBrush = new SolidBrush(System.Drawing.SystemColors.WindowText);
					break;
				case 7:
					_values[i] = rnd.Next(0, 100);
					if (_dieBrush == null)
						_dieBrush = new SolidBrush(System.Drawing.SystemColors.WindowText);
					break;
				}
			}
			_pnlDice.Invalidate();
			UpdateTotal(false);
		}
		#endregion
		#region Event Handlers
		private void _rollTimer_Tick(object sender, System.EventArgs e) {
			// The interval grows by 10 ms per tick; once it reaches 220 the timer stops and resets
			// to 100, so starting from 100 gives 13 rolls, each slower than the last.
			if (_rollTimer.Interval == 220) {
				_rollTimer.Enabled = false;
				_rollTimer.Interval = 100;
			} else
				_rollTimer.Interval += 10;
			RollDice();
			// The controls come back only after the final roll.
			if (!_rollTimer.Enabled)
				EnableButtons(true);
		}

		private void _mnuRoll_Click(object sender, System.EventArgs e) {
			// Controls stay disabled while the timer runs so the dice count and type cannot change
			// mid-animation.
			EnableButtons(false);
			_rollTimer.Enabled = true;
		}

		private void _cbxNum_SelectedIndexChanged(object sender, System.EventArgs e) {
			UpdateTotal(true);
			ResizePanel();
			RollDice();
		}

		private void _cbxNum_TextChanged(object sender, System.EventArgs e) {
			// An empty box is skipped so clearing the text while typing does not roll one die.
			if(_cbxNum.Text.Length > 0)
				_cbxNum_SelectedIndexChanged(sender, e);
		}

		private void _cbxDie_SelectedIndexChanged(object sender, System.EventArgs e) {
			UpdateTotal(true);
			// Setting the brush to null makes RollDice create a new one.
			_dieBrush.Dispose();
			_dieBrush = null;
			RollDice();
		}

		private void _cbxAdd_SelectedIndexChanged(object sender, System.EventArgs e) {
			UpdateTotal(false);
		}

		private void _numAdd_ValueChanged(object sender, System.EventArgs e) {
			UpdateTotal(false);
		}

		private void _pnlDice_Resize(object sender, System.EventArgs e) {
			ResizePanel();
		}

		private void _pnlDice_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			e.Graphics.Clear(System.Drawing.SystemColors.Window);
			int numPerRow = _pnlDice.Width / DiceWidth;
			// Capping at the dice count spreads a short row across the full width.
			if (_values.Length < numPerRow)
				numPerRow = _values.Length;
			// The spare width is split into one more gap than dice: width 230 with 2 dice gives
			// (230-100)/3 = 43, placing dice at x=43 and x=136.
			int spacing = (_pnlDice.Width - numPerRow * DiceWidth) / (numPerRow + 1);
			for(int i = 0; i < _values.Length; i++) {
				Rectangle r = new Rectangle(0, (DiceHeight + spacing) * (i / numPerRow), DiceWidth, DiceHeight);
				r.X = DiceWidth * (i % numPerRow) + spacing * ((i % numPerRow) + 1);
				// Only dice inside the invalidated area are drawn.
				if (r.IntersectsWith(e.ClipRectangle)) {
					// Pips sit on a 3x3 grid whose cells start 5, 20 and 35 pixels into the die.
					if (_cbxDie.SelectedIndex == 2) { // Display dice dots using ellipses
						if (_values[i] % 2 == 1) // Odd values have a dot in the middle
							e.Graphics.FillEllipse(_dieBrush, new Rectangle(r.X + DotSpacing + DotDiameter + DotSpacing, r.Y + DotSpacing + DotDiameter + DotSpacing, DotDiameter, DotDiameter));
						if (_values[i] > 1) { // All dice but the one have a dot at the top and bottom
							e.Graphics.FillEllipse(_dieBrush, new Rectangle(r.X + DotSpacing, r.Y + DotSpacing, DotDiameter, DotDiameter));
							e.Graphics.FillEllipse(_dieBrush, new Rectangle(r.X + DotSpacing + DotDiameter + DotSpacing + DotDiameter + DotSpacing, r.Y + DotSpacing + DotDiameter + DotSpacing + DotDiameter + DotSpacing, DotDiameter, DotDiameter));
						}
						if (_values[i] > 3) {
							e.Graphics.FillEllipse(_dieBrush, new Rectangle(r.X + DotSpacing + DotDiameter + DotSpacing + DotDiameter + DotSpacing, r.Y + DotSpacing, DotDiameter, DotDiameter));
							e.Graphics.FillEllipse(_dieBrush, new Rectangle(r.X + DotSpacing, r.Y + DotSpacing + DotDiameter + DotSpacing + DotDiameter + DotSpacing, DotDiameter, DotDiameter));
						}
						if (_values[i] > 5) {
							e.Graphics.FillEllipse(_dieBrush, new Rectangle(r.X + DotSpacing, r.Y + DotSpacing + DotDiameter + DotSpacing, DotDiameter, DotDiameter));
							e.Graphics.FillEllipse(_dieBrush, new Rectangle(r.X + DotSpacing + DotDiameter + DotSpacing + DotDiameter + DotSpacing, r.Y + DotSpacing + DotDiameter + DotSpacing, DotDiameter, DotDiameter));
						}
					} else { // Display die number
						string txt = _values[i].ToString();
						SizeF sz = e.Graphics.MeasureString(txt, _dieFont);
						// The measured size centres the number inside the die rectangle.
						e.Graphics.DrawString(txt, _dieFont, _dieBrush, r.X + (r.Width - sz.Width) / 2, r.Y + (r.Height - sz.Height) / 2);
					}
				}
			}
		}
		#endregion
		#region Menu handlers
		private void _mnuExit_Click(object sender, System.EventArgs e) {
			Close();
		}
		#endregion

	}
}
