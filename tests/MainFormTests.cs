/*
 * These xUnit tests drive a MainForm through the controls they look up by name and through its
 * menu. They check the total shown in the "= N" label after the dice count, die type, sign or
 * modifier changes. Two tests draw the dice panel to a bitmap and sample pixels to check what it
 * shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WyrmDice.Tests {
	// Drives MainForm as Program.Main opens it, through its controls and menu as a user does.
	public class MainFormTests : IDisposable {
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts with its own form.
		/// </summary>
		private readonly MainForm _form = new MainForm();

		public MainFormTests() {
			_form.Show();
			// Pumps the messages queued by Show before the test reads any control.
			Application.DoEvents();
		}

		public void Dispose() {
			_form.Dispose();
		}

		private Control Find(string name) {
			return _form.Controls[name];
		}

		private int Total {
			// Reads a label such as "= 17": Substring(2) drops "= " and leaves 17, and int.Parse
			// throws on any other layout.
			get { return int.Parse(Find("_lblEq").Text.Substring(2)); }
		}

		private void SelectDie(int index) {
			((ComboBox)Find("_cbxDie")).SelectedIndex = index;
		}

		private Bitmap DrawDice() {
			Control panel = Find("_pnlDice");
			Bitmap bmp = new Bitmap(panel.Width, panel.Height);
			panel.DrawToBitmap(bmp, new Rectangle(0, 0, panel.Width, panel.Height));
			return bmp;
		}

		private static bool Ink(Bitmap bmp, int x, int y) {
			// Counts a pixel as ink when its HSL brightness is below 0.5, so darker than mid-grey.
			return bmp.GetPixel(x, y).GetBrightness() < 0.5f;
		}

		[Fact]
		public void StartShowsOneRolledD6() {
			Assert.Equal("1", Find("_cbxNum").Text);
			Assert.Equal("d6", Find("_cbxDie").Text);
			Assert.Equal("+", Find("_cbxAdd").Text);
			Assert.StartsWith("= ", Find("_lblEq").Text);
			Assert.InRange(Total, 1, 6);
		}

		[Fact]
		public void RollDisablesTheControlsUntilTheTimerEnds() {
			Control[] controls = { Find("_cbxNum"), Find("_cbxDie"), Find("_cbxAdd"), Find("_numAdd") };
			MenuItem roll = _form.Menu.MenuItems[0];
			roll.PerformClick();
			Assert.False(roll.Enabled);
			Assert.All(controls, c => Assert.False(c.Enabled));
			// Waits at most ten seconds, pumping messages so the form's timer can fire, and stops
			// as soon as Roll is enabled again.
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!roll.Enabled && DateTime.Now < end) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(roll.Enabled);
			Assert.All(controls, c => Assert.True(c.Enabled));
			Assert.InRange(Total, 1, 6);
		}

		[Fact]
		public void CountRollsThatManyDiceAndResetsAWrongEntry() {
			ComboBox count = (ComboBox)Find("_cbxNum");
			Control panel = Find("_pnlDice");
			int oneRow = panel.Height;
			count.Text = "12";
			int twoRows = panel.Height;
			Assert.True(twoRows > oneRow);
			// Twelve dice of 1 to 6 give 12 to 72.
			Assert.InRange(Total, 12, 72);
			// Both a non-number and zero are expected to fall back to one die.
			foreach (string wrong in new[] { "x", "0" }) {
				count.Text = wrong;
				Assert.Equal("1", count.Text);
				Assert.Equal(oneRow, panel.Height);
				Assert.InRange(Total, 1, 6);
			}
			count.SelectedIndex = 11;
			Assert.Equal("12", count.Text);
			Assert.Equal(twoRows, panel.Height);
			Assert.InRange(Total, 12, 72);
		}

		[Fact]
		public void EachDieRollsWithinItsRange() {
			int[] lows = { 1, 1, 1, 1, 1, 1, 1, 0 };
			int[] highs = { 3, 4, 6, 8, 10, 12, 20, 99 };
			// Repeats twenty times because a single roll can land anywhere in the range.
			for (int round = 0; round < 20; round++) {
				for (int i = 0; i < highs.Length; i++) {
					SelectDie(i);
					Assert.InRange(Total, lows[i], highs[i]);
				}
			}
		}

		[Fact]
		public void ModifierAddsOrSubtractsWithoutRerolling() {
			Find("_cbxNum").Text = "16";
			SelectDie(7);
			int sum = Total;
			ComboBox sign = (ComboBox)Find("_cbxAdd");
			sign.SelectedIndex = 1;
			((NumericUpDown)Find("_numAdd")).Value = 3;
			// Index 1 of the sign box subtracts; with a sum of 700 the total reads 697, then 703
			// after switching back.
			Assert.Equal(sum - 3, Total);
			sign.SelectedIndex = 0;
			Assert.Equal(sum + 3, Total);
		}

		[Fact]
		public void PanelDrawsPipsForD6AndDigitsForTheOthers() {
			// One die stands in the middle of the panel's first row: x 135 to 185, y 0 to 50.
			do {
				// Going through index 0 first makes each pass a real change of selection.
				SelectDie(0);
				SelectDie(2);
			} while (Total == 1);
			int pips = Total;
			using (Bitmap bmp = DrawDice()) {
				// Five pips, for example, ink the centre and both top corners but not the
				// middle-left spot.
				Assert.Equal(pips % 2 == 1, Ink(bmp, 160, 25));
				Assert.Equal(pips > 1, Ink(bmp, 145, 10));
				Assert.Equal(pips > 3, Ink(bmp, 175, 10));
				Assert.Equal(pips > 5, Ink(bmp, 145, 25));
				Assert.False(Ink(bmp, 153, 17)); // between the pips
			}
			do {
				SelectDie(6);
				SelectDie(7);
			} while (Total < 10);
			using (Bitmap bmp = DrawDice()) {
				bool digits = false;
				for (int y = 0; y < 50; y++)
					for (int x = 150; x < 170; x++)
						digits |= Ink(bmp, x, y) && (x < 155 || x >= 165);
				Assert.True(digits);
			}
		}

		[Fact]
		public void ExitClosesTheForm() {
			_form.Menu.MenuItems[1].PerformClick();
			// Exit is expected to dispose the form.
			Assert.True(_form.IsDisposed);
		}
	}
}
