using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FitnessUyeTakip.My;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FitnessUyeTakip.Tests
{
	// The way a person reaches Form1 and enters data there: each step goes through the program's own controls.
	internal static class Session
	{
		// On a fresh database, logs in at the login window and returns Form1 as the program opens it.
		internal static Form1 LogIn()
		{
			Database.Fresh();
			return LogIn("admin");
		}

		internal static Form1 LogIn(string password)
		{
			login_form login = MyProject.Forms.login_form;
			login.Show();
			login.TextBox1.Text = "admin";
			login.TextBox2.Text = password;
			login.Button1.PerformClick();
			return MyProject.Forms.Form1;
		}

		internal static void Register(this Form1 form, string name, string mail = "")
		{
			form.cb2.Text = name;
			form.TextBox3.Text = mail;
			form.Button1.PerformClick();
		}

		internal static void Pick(this Form1 form, string name)
		{
			form.cb2.Choose(name);
		}

		// On the TANIM ve RAPORLAR tab, then back on İŞLEMLER.
		internal static void Define(this Form1 form, string branch, string trainer)
		{
			form.TabControl1.SelectedTab = form.TabPage4;
			form.cb3.Text = branch;
			form.Button6.PerformClick();
			form.cb4.Text = trainer;
			form.Button9.PerformClick();
			form.TabControl1.SelectedTab = form.TabPage1;
		}

		// Picks the item from the list, as the mouse does; "" picks none.
		internal static void Choose(this ComboBox box, string item)
		{
			box.SelectedIndex = box.Items.IndexOf(item);
		}

		internal static void AddMembership(this Form1 form, string branch, string trainer, string fee)
		{
			form.cb10.Choose(branch);
			form.cb11.Choose(trainer);
			form.TextBox6.Text = fee;
			form.Button27.PerformClick();
		}

		internal static void AddPayment(this Form1 form, string type, string amount)
		{
			form.cb12.Choose(type);
			form.TextBox4.Text = amount;
			form.Button30.PerformClick();
		}

		// Makes a row current and double-clicks the grid, as the mouse does.
		internal static void DoubleClickRow(this DataGridView grid, int row)
		{
			grid.CurrentCell = grid.Rows[row].Cells[1];
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { System.EventArgs.Empty });
		}

		internal static object[] Row(this DataGridView grid, int row)
		{
			return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(cell => cell.Value).ToArray();
		}
	}

	// Answers the next modal dialog that the program opens as a person does: given an input, the next input
	// box or file dialog, where it types the input into the field; else the next message or confirm box.
	// Then it clicks the button.
	internal sealed class Dialog : System.IDisposable
	{
		private readonly Timer timer = new Timer { Interval = 20 };

		internal string Message { get; private set; }

		internal bool Answered { get; private set; }

		internal Dialog(string button, string input = null)
		{
			timer.Tick += (sender, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && (Field(form) != null) == (input != null));
				if (dialog == null)
				{
					return;
				}
				timer.Stop();
				// Mono's message box draws its text itself and keeps it in this field.
				Message = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog);
				if (input != null)
				{
					Field(dialog).Text = input;
				}
				Answered = true;
				dialog.Controls.OfType<Button>().Single(control => control.Text == button).PerformClick();
			};
			timer.Start();
		}

		// The input box's text box, or the file dialog's file name box.
		private static Control Field(Form dialog)
		{
			return dialog.Controls.Cast<Control>().SingleOrDefault(control => control is TextBox || (control as ComboBox)?.DropDownStyle == ComboBoxStyle.DropDown);
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}
}
