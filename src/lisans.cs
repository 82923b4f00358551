/*
 * Shows a licensing dialog: it displays a code built from the volume serial number of the drive
 * the program runs from, checks a typed license against an MD5-derived value of that same code,
 * and on a match stores the license in the database file beside the executable. On load the form
 * fills the serial box. The Kaydet button recomputes the code instead of reading that box,
 * compares, and writes through the shared OLE DB connection that baglan opens on demand. After
 * saving, the form hides itself and updates the main form. A generic single-value lookup helper
 * uses the same connection.
 */
namespace FitnessUyeTakip
{
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Data.OleDb;

    [DesignerGenerated]
    public class lisans : Form
    {
        private IContainer components;
        [AccessedThroughProperty("gbox1")]
        private GroupBox _gbox1;
        [AccessedThroughProperty("Label5")]
        private Label _Label5;
        [AccessedThroughProperty("TextBox3")]
        private TextBox _TextBox3;
        [AccessedThroughProperty("Label4")]
        private Label _Label4;
        [AccessedThroughProperty("Button5")]
        private Button _Button5;
        [AccessedThroughProperty("TextBox10")]
        private TextBox _TextBox10;
        [AccessedThroughProperty("Label13")]
        private Label _Label13;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        /// <summary>
        /// One connection shared by the update in Button5_Click and by deger_getir; baglan opens it
        /// lazily and nothing here closes it.
        /// </summary>
        private OleDbConnection baglanti;
        /// <summary>
        /// Reused on every Kaydet click, which is why its parameters are cleared before each use.
        /// </summary>
        private OleDbCommand s1;
        private OleDbCommand s2;
        private OleDbCommand s3;
        private OleDbDataReader k1;
        private OleDbDataReader k2;
        private OleDbDataReader k3;

        public lisans()
        {
            // Load is hooked before InitializeComponent, so lisans_Load runs only later, when the
            // form is shown, with all controls already created.
            this.Load += new EventHandler(this.lisans_Load);
            this.baglanti = new OleDbConnection();
            this.s1 = new OleDbCommand();
            this.s2 = new OleDbCommand();
            this.s3 = new OleDbCommand();
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if ((disposing && (this.components != null)))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.gbox1 = new GroupBox();
            this.Label5 = new Label();
            this.TextBox3 = new TextBox();
            this.Label4 = new Label();
            this.Button5 = new Button();
            this.TextBox10 = new TextBox();
            this.Label13 = new Label();
            this.Label1 = new Label();
            this.gbox1.SuspendLayout();
            this.SuspendLayout();
            this.gbox1.BackColor = Color.Transparent;
            this.gbox1.Controls.Add(this.Label5);
            this.gbox1.Controls.Add(this.TextBox3);
            this.gbox1.Controls.Add(this.Label4);
            this.gbox1.Controls.Add(this.Button5);
            this.gbox1.Controls.Add(this.TextBox10);
            this.gbox1.Controls.Add(this.Label13);
            this.gbox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.gbox1.ForeColor = Color.Black;
            this.gbox1.Location = new Point(67, 116);
            this.gbox1.Name = "gbox1";
            this.gbox1.Size = new Size(241, 145);
            this.gbox1.TabIndex = 7;
            this.gbox1.TabStop = false;
            this.gbox1.Text = "Lisanslama";
            this.Label5.AutoSize = true;
            this.Label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.Label5.ForeColor = Color.Red;
            this.Label5.Location = new Point(10, 123);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(0, 13);
            this.Label5.TabIndex = 17;
            this.TextBox3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.TextBox3.ForeColor = Color.Red;
            this.TextBox3.Location = new Point(57, 52);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new Size(151, 23);
            this.TextBox3.TabIndex = 16;
            this.Label4.AutoSize = true;
            this.Label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.Label4.ForeColor = Color.Black;
            this.Label4.Location = new Point(6, 55);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(43, 13);
            this.Label4.TabIndex = 15;
            this.Label4.Text = "Lisans";
            this.Button5.ForeColor = Color.Black;
            this.Button5.Location = new Point(57, 81);
            this.Button5.Name = "Button5";
            this.Button5.Size = new Size(151, 32);
            this.Button5.TabIndex = 14;
            this.Button5.Text = "Kaydet";
            this.Button5.UseVisualStyleBackColor = true;
            this.TextBox10.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.TextBox10.ForeColor = Color.Red;
            this.TextBox10.Location = new Point(57, 26);
            this.TextBox10.Name = "TextBox10";
            this.TextBox10.Size = new Size(151, 23);
            this.TextBox10.TabIndex = 2;
            this.Label13.AutoSize = true;
            this.Label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.Label13.ForeColor = Color.Black;
            this.Label13.Location = new Point(6, 29);
            this.Label13.Name = "Label13";
            this.Label13.Size = new Size(53, 13);
            this.Label13.TabIndex = 0;
            this.Label13.Text = "Seri No:";
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.Label1.ForeColor = Color.RoyalBlue;
            this.Label1.Location = new Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(0, 13);
            this.Label1.TabIndex = 8;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(374, 273);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.gbox1);
            this.Name = "lisans";
            this.Text = "Program Lisanslama";
            this.gbox1.ResumeLayout(false);
            this.gbox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the connection string and opens only while the connection is Closed, so repeated
        /// calls reuse the open connection instead of reassigning ConnectionString, which is not
        /// allowed on an open connection. The database path is built from the application base
        /// directory, so the file must sit next to the executable.
        /// </summary>
        public void baglan()
        {
            if ((this.baglanti.State == ConnectionState.Closed))
            {
                this.baglanti.ConnectionString = ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "fitness.mdb;Jet OLEDB:Database Password=<DATABASE_PASSWORD>;");
                this.baglanti.Open();
            }
        }

        /// <summary>
        /// Validates the typed license and, on success, persists it and unlocks the main form.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            // Rebuilds the code from the drive serial rather than reading TextBox10, so editing
            // the displayed serial has no effect on the check.
            string key = "K" + this.GetDriveSerialNumber() + "G";
            string md5 = this.sifreleMD5(key);
            // The MD5 hex string is always 32 characters, so this removes 27 characters starting
            // at index 5 and keeps only the first five. For example, a hash beginning "3f9a0c…"
            // leaves "3f9a0".
            md5 = md5.Remove((md5.Length - 27), 0x1b);
            // The last argument false makes this a binary, case-sensitive comparison; sifreleMD5
            // produces lowercase hex, so an uppercase entry fails.
            if ((Operators.CompareString(md5, this.TextBox3.Text, false) != 0))
            {
                this.Label5.Text = "Girdiğiniz lisans kodu geçerli değildir!";
            }
            else
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                // Only the row with id 1 is updated; if that row does not exist, the statement
                // changes nothing and raises no error.
                this.s1.CommandText = "UPDATE lisans SET lisans=@lisans WHERE id=1";
                this.s1.Parameters.Add("@lisans", this.TextBox3.Text);
                this.s1.ExecuteNonQuery();
                this.Hide();
                // Reaches into the main form's status text and Button1 through the My.Forms
                // default instance, so the effect lands on that shared instance.
                My.MyProject.Forms.Form1.sl1.Text = "Program lisanslanmıştır.";
                My.MyProject.Forms.Form1.Button1.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the volume serial number of the drive holding the application directory through
        /// late-bound Scripting.FileSystemObject calls. It returns the number as decimal text, or
        /// "-1" when the drive reports it is not ready.
        /// </summary>
        public string GetDriveSerialNumber()
        {
            long serial;
            string result;
            object fso = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Scripting.FileSystemObject", ""));
            object[] arguments = new object[1];
            arguments[0] = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(fso, null, "GetDriveName", new object[] { AppDomain.CurrentDomain.BaseDirectory }, null, null, null));
            // The copy-back flag lets the late-bound GetDrive call hand back a changed argument;
            // when it is set, the value is written back through a late-bound set on GetDriveName.
            bool[] copyBack = new bool[] { true };
            object driveObject = NewLateBinding.LateGet(fso, null, "GetDrive", arguments, null, null, copyBack);
            if (copyBack[0])
            {
                NewLateBinding.LateSetComplex(fso, null, "GetDriveName", new object[] { AppDomain.CurrentDomain.BaseDirectory, RuntimeHelpers.GetObjectValue(arguments[0]) }, null, null, true, false);
            }
            object drive = RuntimeHelpers.GetObjectValue(driveObject);
            if (Conversions.ToBoolean(NewLateBinding.LateGet(drive, null, "IsReady", new object[0], null, null, null)))
            {
                serial = Conversions.ToLong(NewLateBinding.LateGet(drive, null, "SerialNumber", new object[0], null, null, null));
            }
            else
            {
                // A not-ready drive yields -1, so the displayed code becomes "K-1G" and the
                // expected license is derived from that text.
                serial = -1L;
            }
            result = Conversions.ToString(serial);
            return result;
        }

        /// <summary>
        /// Returns column getir of the first row in table tablo where column ne equals neise. Table
        /// and column names are bracket-quoted by KoseliAd, while the compared value goes in as a
        /// parameter. If no row matches, Rows[0] throws.
        /// </summary>
        public object deger_getir(string tablo, string ne, string neise, string getir)
        {
            this.baglan();
            OleDbDataAdapter adapter = new OleDbDataAdapter(("SELECT * FROM " + KoseliAd(tablo) + " WHERE " + KoseliAd(ne) + "= @neise"), this.baglanti);
            adapter.SelectCommand.Parameters.Add("@neise", neise);
            DataSet set = new DataSet();
            adapter.Fill(set, "table");
            set.Dispose();
            adapter.Dispose();
            return set.Tables[0].Rows[0][("" + getir + "")];
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so "a]b"
        /// becomes "[a]]b]".
        /// </summary>
        private static string KoseliAd(string ad)
        {
            return "[" + (ad ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Hashes the ASCII bytes of the input with MD5 and returns the 16 hash bytes as 32
        /// lowercase hex digits. Characters outside ASCII are encoded as '?' before hashing.
        /// </summary>
        public string sifreleMD5(string gelen)
        {
            var textBytes = System.Text.Encoding.ASCII.GetBytes(gelen);
            byte[] hash;
            var md5 = System.Security.Cryptography.MD5.Create();
            hash = md5.ComputeHash(textBytes);
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < hash.Length; i++)
                sb.Append(hash[i].ToString("x2"));
            return sb.ToString();
        }

        private void lisans_Load(object sender, EventArgs e)
        {
            // The instruction text uses bare carriage returns as line breaks in the label.
            CenterToScreen();
            this.Label1.Text = "Ücretsiz 100 müşteri takip limitiniz dolmuştur.\rDaha fazla müşteri takip etmek için lütfen 0 000 000 00 00\rveya lisans@vendor.example üzerinden lisans alınız.\r\r1-Program seri numarasını telefonla veya maille gönderiniz.\r2-Verilen lisans kodunu giriniz ve Kaydet butonuna basınız\r3-Program lisanslandığında kaydetmeye devam edeceksiniz.";
            // The same "K" + serial + "G" form that Button5_Click hashes, so the text shown here
            // is exactly what the expected license is derived from.
            string serial = "K" + this.GetDriveSerialNumber() + "G";
            this.TextBox10.Text = serial;
        }

        /// <summary>
        /// Designer-style property wrappers; setters are synchronized on the form instance.
        /// </summary>
        internal virtual GroupBox gbox1
        {
            [DebuggerNonUserCode]
            get
            {
                return this._gbox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._gbox1 = value;
            }
        }

        internal virtual Label Label5
        {
            [DebuggerNonUserCode]
            get
            {
                return this._Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._Label5 = value;
            }
        }

        internal virtual TextBox TextBox3
        {
            [DebuggerNonUserCode]
            get
            {
                return this._TextBox3;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._TextBox3 = value;
            }
        }

        internal virtual Label Label4
        {
            [DebuggerNonUserCode]
            get
            {
                return this._Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._Label4 = value;
            }
        }

        internal virtual Button Button5
        {
            [DebuggerNonUserCode]
            get
            {
                return this._Button5;
            }
            // Unhooks Button5_Click from the old button and hooks it to the new one, so the click
            // handler is wired only through this assignment in InitializeComponent and follows any
            // later replacement of the button.
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                EventHandler handler = new EventHandler(this.Button5_Click);
                if ((this._Button5 != null))
                {
                    this._Button5.Click -= handler;
                }
                this._Button5 = value;
                if ((this._Button5 != null))
                {
                    this._Button5.Click += handler;
                }
            }
        }

        internal virtual TextBox TextBox10
        {
            [DebuggerNonUserCode]
            get
            {
                return this._TextBox10;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._TextBox10 = value;
            }
        }

        internal virtual Label Label13
        {
            [DebuggerNonUserCode]
            get
            {
                return this._Label13;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._Label13 = value;
            }
        }

        internal virtual Label Label1
        {
            [DebuggerNonUserCode]
            get
            {
                return this._Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._Label1 = value;
            }
        }
    }
}
