/*
 * Runs a login window for a password-protected Access database file that sits next to the program.
 * A login click checks the user name and password against the genelayarlar table, then opens Form1
 * and hides this window. The license helpers turn the serial number of the program's drive into a
 * five-character MD5 prefix and compare it with, or write it to, row id 1 of the lisans table.
 * Every database method opens the one shared connection through baglan first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FitnessUyeTakip
{
	[DesignerGenerated]
	public class login_form : Form
	{
		private IContainer components;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("TextBox1")]
		private TextBox _TextBox1;

		[AccessedThroughProperty("TextBox2")]
		private TextBox _TextBox2;

		[AccessedThroughProperty("Button1")]
		private Button _Button1;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("GroupBox1")]
		private GroupBox _GroupBox1;

		[AccessedThroughProperty("Label6")]
		private Label _Label6;

		/// <summary>
		/// One connection shared by every method; baglan opens it only when it is closed, so
		/// closing it after a query is allowed.
		/// </summary>
		private OleDbConnection baglanti;

		private OleDbCommand s1;

		private OleDbCommand s2;

		private OleDbCommand s3;

		private OleDbDataReader k1;

		private OleDbDataReader k2;

		private OleDbDataReader k3;

		/// <summary>
		/// The connection and commands must exist before InitializeComponent runs, because
		/// assigning Button1 there wires its Click handler.
		/// </summary>
		public login_form()
		{
			base.Load += login_form_Load;
			baglanti = new OleDbConnection();
			s1 = new OleDbCommand();
			s2 = new OleDbCommand();
			s3 = new OleDbCommand();
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// In finally so the base form is disposed even if disposing the components throws.
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(login_form));
			Label1 = new Label();
			Label2 = new Label();
			TextBox1 = new TextBox();
			TextBox2 = new TextBox();
			Button1 = new Button();
			Label3 = new Label();
			GroupBox1 = new GroupBox();
			Label6 = new Label();
			GroupBox1.SuspendLayout();
			SuspendLayout();
			Label1.AutoSize = true;
			Label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 162);
			Label1.ForeColor = Color.Red;
			Label1.Location = new Point(17, 23);
			Label1.Name = "Label1";
			Label1.Size = new Size(81, 13);
			Label1.TabIndex = 0;
			Label1.Text = "Kullanıcı Adı:";
			Label2.AutoSize = true;
			Label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 162);
			Label2.ForeColor = Color.Red;
			Label2.Location = new Point(61, 46);
			Label2.Name = "Label2";
			Label2.Size = new Size(37, 13);
			Label2.TabIndex = 1;
			Label2.Text = "Şifre:";
			TextBox1.Location = new Point(104, 20);
			TextBox1.Name = "TextBox1";
			TextBox1.Size = new Size(117, 20);
			TextBox1.TabIndex = 2;
			TextBox2.Location = new Point(104, 43);
			TextBox2.Name = "TextBox2";
			TextBox2.PasswordChar = '*';
			TextBox2.Size = new Size(117, 20);
			TextBox2.TabIndex = 3;
			Button1.BackColor = Color.FromArgb(255, 192, 192);
			Button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 192, 192);
			Button1.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
			Button1.FlatStyle = FlatStyle.Flat;
			Button1.ForeColor = Color.Black;
			Button1.Location = new Point(104, 64);
			Button1.Name = "Button1";
			Button1.Size = new Size(117, 23);
			Button1.TabIndex = 4;
			Button1.Text = "GİRİŞ";
			Button1.UseVisualStyleBackColor = false;
			Label3.AutoSize = true;
			Label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 162);
			Label3.ForeColor = Color.Yellow;
			Label3.Location = new Point(17, 99);
			Label3.Name = "Label3";
			Label3.Size = new Size(0, 13);
			Label3.TabIndex = 5;
			GroupBox1.BackColor = Color.Transparent;
			GroupBox1.Controls.Add(Label6);
			GroupBox1.Controls.Add(Label3);
			GroupBox1.Controls.Add(TextBox1);
			GroupBox1.Controls.Add(Button1);
			GroupBox1.Controls.Add(Label1);
			GroupBox1.Controls.Add(TextBox2);
			GroupBox1.Controls.Add(Label2);
			GroupBox1.FlatStyle = FlatStyle.Flat;
			GroupBox1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 162);
			GroupBox1.ForeColor = Color.FromArgb(255, 128, 128);
			GroupBox1.Location = new Point(187, 78);
			GroupBox1.Name = "GroupBox1";
			GroupBox1.Size = new Size(266, 122);
			GroupBox1.TabIndex = 18;
			GroupBox1.TabStop = false;
			GroupBox1.Text = "GİRİŞ";
			Label6.AutoSize = true;
			Label6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 162);
			Label6.ForeColor = Color.Red;
			Label6.Location = new Point(10, 107);
			Label6.Name = "Label6";
			Label6.Size = new Size(0, 13);
			Label6.TabIndex = 17;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
			ClientSize = new Size(640, 278);
			Controls.Add(GroupBox1);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "login_form";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Fitness Üye takip programı | Deniz Yılmaz | 0 500 000 00 00 | deniz.yilmaz@mail.example";
			GroupBox1.ResumeLayout(false);
			GroupBox1.PerformLayout();
			ResumeLayout(false);
		}

		internal virtual Label Label1
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode]
			set
			{
				_Label1 = value;
			}
		}

		internal virtual Label Label2
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode]
			set
			{
				_Label2 = value;
			}
		}

		internal virtual TextBox TextBox1
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _TextBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode]
			set
			{
				_TextBox1 = value;
			}
		}

		internal virtual TextBox TextBox2
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _TextBox2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode]
			set
			{
				_TextBox2 = value;
			}
		}

		internal virtual Button Button1
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _Button1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode]
			set
			{
				// Detaching from the old button before attaching to the new one keeps exactly one
				// Click handler on whichever button is current.
				EventHandler value2 = Button1_Click;
				if (_Button1 != null)
				{
					_Button1.Click -= value2;
				}
				_Button1 = value;
				if (_Button1 != null)
				{
					_Button1.Click += value2;
				}
			}
		}

		internal virtual Label Label3
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode]
			set
			{
				_Label3 = value;
			}
		}

		internal virtual GroupBox GroupBox1
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode]
			set
			{
				_GroupBox1 = value;
			}
		}

		internal virtual Label Label6
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get
			{
				return _Label6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[System.Diagnostics.DebuggerNonUserCode]
			set
			{
				_Label6 = value;
			}
		}

		public void baglan()
		{
			if (baglanti.State == ConnectionState.Closed)
			{
				baglanti.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "fitness.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
				baglanti.Open();
			}
		}

		/// <summary>
		/// Uses the Windows Scripting FileSystemObject through late binding to find the drive that
		/// holds the program's base directory.
		/// </summary>
		public string GetDriveSerialNumber()
		{
			long num;
			object objectValue = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Scripting.FileSystemObject"));
			object obj = objectValue;
			object[] array = new object[1]
			{
				RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objectValue, null, "GetDriveName", new object[1]
				{
					AppDomain.CurrentDomain.BaseDirectory
				}, null, null, null))
			};
			bool[] array2 = new bool[1]
			{
				true
			};
			object obj2 = NewLateBinding.LateGet(obj, null, "GetDrive", array, null, null, array2);
			if (array2[0])
			{
				object obj3 = objectValue;
				string memberName = "GetDriveName";
				object[] array3 = new object[2]
				{
					AppDomain.CurrentDomain.BaseDirectory,
					RuntimeHelpers.GetObjectValue(array[0])
				};
				NewLateBinding.LateSetComplex(obj3, null, memberName, array3, null, null, true, false);
			}
			object obj4 = RuntimeHelpers.GetObjectValue(obj2);
			object value = RuntimeHelpers.GetObjectValue(obj4);
			// A drive that is not ready returns "-1" instead of a serial number.
			if (Conversions.ToBoolean(NewLateBinding.LateGet(value, null, "IsReady", new object[0], null, null, null)))
			{
				num = Conversions.ToLong(NewLateBinding.LateGet(value, null, "SerialNumber", new object[0], null, null, null));
			}
			else
			{
				num = -1L;
			}
			value = null;
			obj4 = null;
			objectValue = null;
			return Conversions.ToString(num);
		}

		/// <summary>
		/// Returns the MD5 of the ASCII bytes as 32 lowercase hex characters, two per byte;
		/// non-ASCII characters are turned into '?' before hashing.
		/// </summary>
		public string sifreleMD5(string gelen)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(gelen);
			byte[] source = MD5.Create().ComputeHash(bytes);
			StringBuilder stringBuilder = new StringBuilder();
			int i = 0;
			int length = source.Length;
			while (i < length)
			{
				stringBuilder.Append(source[i].ToString("x2"));
				checked
				{
					i++;
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Only the compared value is passed as a parameter; the table and column names are joined
		/// into the SQL text.
		/// </summary>
		public object deger_getir(string tablo, string ne, string neise, string getir)
		{
			baglan();
			OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter("SELECT * FROM " + tablo + " WHERE " + ne + "= @neise", baglanti);
			oleDbDataAdapter.SelectCommand.Parameters.Add("@neise", neise);
			DataSet dataSet = new DataSet();
			oleDbDataAdapter.Fill(dataSet, "table");
			dataSet.Dispose();
			oleDbDataAdapter.Dispose();
			// Reads the requested column from the first matching row; if no row matches, this
			// indexing throws.
			object result = dataSet.Tables[0].Rows[0]["" + getir + ""];
			return result;
		}

		/// <summary>
		/// For example, an MD5 of "K" + serial + "G" is 32 characters, so removing 27 from index 5
		/// leaves only its first five characters for the comparison.
		/// </summary>
		public void lisans_kontrol()
		{
			string text = "K" + GetDriveSerialNumber() + "G";
			string text2 = sifreleMD5(text);
			text2 = text2.Remove(checked(text2.Length - 27), 27);
			// A mismatch, or a stored value of a different type, disables the login button and
			// marks the title as unlicensed.
			if (Operators.ConditionalCompareObjectNotEqual(text2, deger_getir("lisans", "id", "1", "lisans"), false))
			{
				Text += " | Program lisanslı değildir.";
				Button1.Enabled = false;
			}
			else
			{
				Text += " | Program lisanslıdır.";
				Button1.Enabled = true;
			}
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			Label3.Text = "";
			// The non-short-circuit | evaluates both checks; an empty name or password stops the
			// login before the database is touched.
			if (Operators.CompareString(TextBox1.Text, "", TextCompare: false) == 0 | Operators.CompareString(TextBox2.Text, "", TextCompare: false) == 0)
			{
				Label3.Text = "Lütfen kullanıcı adı ve şifre giriniz.";
				return;
			}
			baglan();
			s1.Connection = baglanti;
			// Clearing is needed because s1 is reused by other methods and would otherwise keep
			// their parameters.
			s1.Parameters.Clear();
			s1.CommandText = "SELECT * FROM genelayarlar WHERE kullaniciadi=@kullaniciadi AND sifre=@sifre";
			// OleDb binds parameters by position rather than by name, so they must be added in the
			// same order as the placeholders in the query.
			s1.Parameters.Add("@kullaniciadi", TextBox1.Text);
			s1.Parameters.Add("@sifre", TextBox2.Text);
			k1 = s1.ExecuteReader();
			if (k1.Read())
			{
				Label3.Text = "Şifreniz doğru. Program açılıyor...";
				// The login form is only hidden, not closed, once Form1 is shown.
				My.MyProject.Forms.Form1.Show();
				Hide();
			}
			else
			{
				Label3.Text = "Kullanıcı adı / Şifre hatalı";
			}
			// The reader must be closed before the connection, and closing the connection lets the
			// next baglan call open it again.
			k1.Close();
			baglanti.Close();
		}

		private void Button5_Click(object sender, EventArgs e)
		{
			string text = "K" + GetDriveSerialNumber() + "G";
			string text2 = sifreleMD5(text);
			// Produces the same five-character prefix that lisans_kontrol compares, so writing it
			// makes the next check on this drive pass.
			text2 = text2.Remove(checked(text2.Length - 27), 27);
			baglan();
			s1.Connection = baglanti;
			s1.Parameters.Clear();
			s1.CommandText = "UPDATE lisans SET lisans=@lisans WHERE id=1";
			s1.Parameters.Add("@lisans", text2);
			// The connection is left open here; baglan does not reopen a connection that is
			// already open.
			s1.ExecuteNonQuery();
		}

		private void login_form_Load(object sender, EventArgs e)
		{
			CenterToScreen();
		}
	}
}
