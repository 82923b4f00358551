/*
 * Keeps a gym's membership records in a Jet database: customers, their branch and trainer
 * memberships with fees, their payments, the branch and trainer name lists, a password change,
 * account reports and Excel exports. Every database step goes through one shared OleDbConnection
 * that baglan opens on demand; outer handlers close it when done, while lookup helpers leave it
 * open so the caller's reader stays usable. Commands are split by role: s1 carries a handler's
 * main query or write, and s2 and s3 serve lookups, sums and counts that may run while the reader
 * over s1 is still open. Picking a customer in cb2 drives the whole first tab: the customer's
 * fields, the memberships grid g5, the payments grid g6 and the balance message in sl1.
 * Double-clicking a grid row stores that row's id in a field and enables the matching update
 * button, so update handlers assume a double-click came first.
 */
namespace FitnessUyeTakip
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Data;
    using global::System.Data.OleDb;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Windows.Forms;
    using global::Microsoft.VisualBasic;
    using global::Microsoft.VisualBasic.CompilerServices;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns the components created with it (image list, tooltip, both context menus); Dispose
        /// releases them all through this container.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        internal virtual ImageList ımageList1 { get; set; }
        internal virtual StatusStrip StatusStrip1 { get; set; }
        /// <summary>
        /// Status label shared by almost every handler: each clears it first and then writes its
        /// validation error, success text or balance message, so whichever handler writes last
        /// decides what the user sees.
        /// </summary>
        internal virtual ToolStripStatusLabel sl1 { get; set; }
        internal virtual ToolTip tt { get; set; }
        internal virtual TabPage TabPage1 { get; set; }
        internal virtual TabControl TabControl1 { get; set; }
        internal virtual TabPage TabPage4 { get; set; }
        /// <summary>
        /// Report grid on the second tab; it holds either the raw customer list or the per-customer
        /// account summary, and excelset records which of the two it currently shows.
        /// </summary>
        internal virtual DataGridView g3 { get; set; }
        internal virtual Button Button14 { get; set; }
        /// <summary>
        /// Export button, disabled in the designer and enabled only by the two report handlers, so
        /// excelset has already been set whenever Button17_Click runs.
        /// </summary>
        internal virtual Button Button17 { get; set; }
        internal virtual SaveFileDialog sd1 { get; set; }
        internal virtual GroupBox GroupBox11 { get; set; }
        internal virtual Label Label29 { get; set; }
        /// <summary>
        /// Payments grid of the selected customer; its hidden column 0 holds the payment id that
        /// the double-click and delete handlers read.
        /// </summary>
        internal virtual DataGridView g6 { get; set; }
        internal virtual TextBox TextBox4 { get; set; }
        internal virtual Label Label28 { get; set; }
        internal virtual Button Button29 { get; set; }
        internal virtual Button Button30 { get; set; }
        internal virtual Label Label12 { get; set; }
        internal virtual ComboBox cb12 { get; set; }
        internal virtual Label Label8 { get; set; }
        internal virtual DateTimePicker date4 { get; set; }
        internal virtual GroupBox GroupBox10 { get; set; }
        internal virtual TextBox TextBox6 { get; set; }
        internal virtual Label Label30 { get; set; }
        internal virtual Button Button3 { get; set; }
        internal virtual Label Label27 { get; set; }
        internal virtual ComboBox cb11 { get; set; }
        internal virtual Label Label6 { get; set; }
        internal virtual Label Label25 { get; set; }
        /// <summary>
        /// Memberships grid of the selected customer; column 0 is the hidden membership id and
        /// column 5 the fee that is totalled into the grid's last row.
        /// </summary>
        internal virtual DataGridView g5 { get; set; }
        internal virtual Label Label24 { get; set; }
        internal virtual Button Button27 { get; set; }
        internal virtual ComboBox cb10 { get; set; }
        internal virtual Label Label26 { get; set; }
        internal virtual DateTimePicker date2 { get; set; }
        internal virtual DateTimePicker date3 { get; set; }
        internal virtual GroupBox GroupBox1 { get; set; }
        internal virtual Button Button2 { get; set; }
        internal virtual TextBox TextBox1 { get; set; }
        internal virtual Button Button1 { get; set; }
        internal virtual Label Label7 { get; set; }
        /// <summary>
        /// Customer name box whose text is the key every first-tab handler passes to musteri_getir;
        /// lookups by name return the first matching row's id, and the insert path rejects
        /// duplicate names.
        /// </summary>
        internal virtual ComboBox cb2 { get; set; }
        internal virtual TextBox TextBox3 { get; set; }
        internal virtual TextBox TextBox2 { get; set; }
        internal virtual Label Label4 { get; set; }
        internal virtual Label Label3 { get; set; }
        internal virtual Label Label2 { get; set; }
        internal virtual ContextMenuStrip cms1 { get; set; }
        internal virtual ToolStripMenuItem SilToolStripMenuItem { get; set; }
        internal virtual ContextMenuStrip cms2 { get; set; }
        internal virtual ToolStripMenuItem ToolStripMenuItem1 { get; set; }
        internal virtual Button Button4 { get; set; }
        internal virtual ToolStripMenuItem ExceleAktarToolStripMenuItem { get; set; }
        internal virtual ToolStripMenuItem ExceleAktarToolStripMenuItem1 { get; set; }
        internal virtual GroupBox GroupBox4 { get; set; }
        internal virtual Button Button8 { get; set; }
        internal virtual Button Button9 { get; set; }
        internal virtual ComboBox cb4 { get; set; }
        internal virtual Label Label15 { get; set; }
        internal virtual GroupBox GroupBox3 { get; set; }
        internal virtual Button Button5 { get; set; }
        internal virtual Button Button6 { get; set; }
        internal virtual ComboBox cb3 { get; set; }
        internal virtual Label Label13 { get; set; }
        internal virtual GroupBox GroupBox2 { get; set; }
        internal virtual TextBox TextBox5 { get; set; }
        internal virtual Button Button7 { get; set; }
        internal virtual Label Label1 { get; set; }
        internal virtual Button Button10 { get; set; }

        /// <summary>
        /// The single connection used by every method; baglan opens it only when it is closed, so
        /// nested helpers reuse an already open connection instead of opening a second one.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection baglanti;
        /// <summary>
        /// Main command of each handler, used for the outer reader k1 or for the write itself;
        /// helpers that run inside a k1 loop use s2, s3 or their own adapters instead of touching
        /// this one.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand s1;
        /// <summary>
        /// Command for name-to-id lookups and duplicate checks, which may be called while k1 is
        /// still reading rows from s1.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand s2;
        /// <summary>
        /// Command for sums and counts (balances, per-customer totals, the licence count) and for
        /// the last delete step of a full customer removal.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand s3;
        /// <summary>
        /// Reader over s1; every user closes it before closing the connection.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataReader k1;
        /// <summary>
        /// Reader over s2, opened and closed inside the duplicate-check methods.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataReader k2;
        private global::System.Data.OleDb.OleDbDataReader k3;
        /// <summary>
        /// SMS service settings, filled from the first row of smsapi by sms_parametreleri;
        /// smsKalanKredi posts servisKullanici and servisSifre.
        /// </summary>
        private string servisUrl;
        private string servisKullanici;
        private string servisSifre;
        private string servisSmsBaslik;
        private string programSifre;
        private string adminSifre;
        private string logSifre;
        /// <summary>
        /// Mail server settings, filled only by mail_parametreleri from the first row of
        /// mail_server_parametreleri, with mp_port and mp_auth converted from that same row.
        /// </summary>
        private string mp_ip;
        private string mp_username;
        private string mp_password;
        private string mp_frommail;
        private string mp_fromname;
        private string mp_subject;
        private string FirmaAd;
        private string FirmaAdres;
        private string FirmaLogoAdres;
        private bool mp_auth;
        private int mp_port;
        /// <summary>
        /// Id of the branch picked in cb3, set by the cb3 lookups; Button5_Click renames the row
        /// with this id and has no other way to know which one.
        /// </summary>
        private int bransuyelikid;
        /// <summary>
        /// Id of the trainer picked in cb4, set by the cb4 lookups and used by Button8_Click's
        /// update.
        /// </summary>
        private int egitmenid;
        /// <summary>
        /// Id of the customer chosen in cb2, set on selection and again at the start of a full
        /// delete; Button2_Click updates the row with this id.
        /// </summary>
        private int musteriid;
        private int islemid;
        /// <summary>
        /// Id of the membership last double-clicked in g5 or targeted by its delete menu;
        /// Button3_Click updates this row.
        /// </summary>
        private int sec_uyelik_id;
        /// <summary>
        /// Id of the payment last double-clicked in g6 or targeted by its delete menu;
        /// Button29_Click updates this row.
        /// </summary>
        private int sec_odeme_id;
        private string aktifislem;
        /// <summary>
        /// Tells Button17_Click which report to export: "musteriListe" after Button14_Click,
        /// "musteriHesap" after Button4_Click_1; any other value makes the export do nothing.
        /// </summary>
        private string excelset;
        /// <summary>
        /// Scratch running total reused by every grid-summing method; each resets it to 0 before
        /// its loop, so the value means something only right after that loop.
        /// </summary>
        private int alttoplam = 0;
        /// <summary>
        /// Customer count above which the licence check can block saving: with exactly 100
        /// customers lisansKontrol never blocks, with 101 and a mismatched code it does.
        /// </summary>
        private const int kayitLimit = 100;

        /// <summary>
        /// Hooks Load and FormClosing, then creates the shared connection and the three commands
        /// before InitializeComponent, so every handler wired there finds them already built.
        /// </summary>
        public Form1() : base()
        {
            this.Load += new global::System.EventHandler(this.Form1_Load);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.baglanti = new global::System.Data.OleDb.OleDbConnection();
            this.s1 = new global::System.Data.OleDb.OleDbCommand();
            this.s2 = new global::System.Data.OleDb.OleDbCommand();
            this.s3 = new global::System.Data.OleDb.OleDbCommand();
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container and everything registered on it only for an explicit
        /// Dispose, and the finally block lets the base Form release its resources even if that
        /// throws.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Designer layout: a work tab with customer, membership and payment group boxes and a
        /// definitions/reports tab; date pickers use the current culture's short date pattern.
        /// Event wiring lives only here, so it decides which handler a control calls: Button4 runs
        /// Button4_Click_1, g5 and g6 react to double-clicks, and their context menus cms1 and cms2
        /// carry the delete and Excel export items.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ımageList1 = new ImageList(this.components);
            this.StatusStrip1 = new StatusStrip();
            this.sl1 = new ToolStripStatusLabel();
            this.tt = new ToolTip(this.components);
            this.TabPage1 = new TabPage();
            this.GroupBox11 = new GroupBox();
            this.Label29 = new Label();
            this.g6 = new DataGridView();
            this.cms2 = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem1 = new ToolStripMenuItem();
            this.ExceleAktarToolStripMenuItem1 = new ToolStripMenuItem();
            this.TextBox4 = new TextBox();
            this.Label28 = new Label();
            this.Button29 = new Button();
            this.Button30 = new Button();
            this.Label12 = new Label();
            this.cb12 = new ComboBox();
            this.Label8 = new Label();
            this.date4 = new DateTimePicker();
            this.GroupBox10 = new GroupBox();
            this.TextBox6 = new TextBox();
            this.Label30 = new Label();
            this.Button3 = new Button();
            this.Label27 = new Label();
            this.cb11 = new ComboBox();
            this.Label6 = new Label();
            this.Label25 = new Label();
            this.g5 = new DataGridView();
            this.cms1 = new ContextMenuStrip(this.components);
            this.SilToolStripMenuItem = new ToolStripMenuItem();
            this.ExceleAktarToolStripMenuItem = new ToolStripMenuItem();
            this.Label24 = new Label();
            this.Button27 = new Button();
            this.cb10 = new ComboBox();
            this.Label26 = new Label();
            this.date2 = new DateTimePicker();
            this.date3 = new DateTimePicker();
            this.GroupBox1 = new GroupBox();
            this.Button2 = new Button();
            this.TextBox1 = new TextBox();
            this.Button1 = new Button();
            this.Label7 = new Label();
            this.cb2 = new ComboBox();
            this.TextBox3 = new TextBox();
            this.TextBox2 = new TextBox();
            this.Label4 = new Label();
            this.Label3 = new Label();
            this.Label2 = new Label();
            this.TabControl1 = new TabControl();
            this.TabPage4 = new TabPage();
            this.GroupBox2 = new GroupBox();
            this.TextBox5 = new TextBox();
            this.Button7 = new Button();
            this.Label1 = new Label();
            this.GroupBox4 = new GroupBox();
            this.Button8 = new Button();
            this.Button9 = new Button();
            this.cb4 = new ComboBox();
            this.Label15 = new Label();
            this.GroupBox3 = new GroupBox();
            this.Button5 = new Button();
            this.Button6 = new Button();
            this.cb3 = new ComboBox();
            this.Label13 = new Label();
            this.Button4 = new Button();
            this.Button17 = new Button();
            this.g3 = new DataGridView();
            this.Button14 = new Button();
            this.sd1 = new SaveFileDialog();
            this.Button10 = new Button();
            this.StatusStrip1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.GroupBox11.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.g6).BeginInit();
            this.cms2.SuspendLayout();
            this.GroupBox10.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.g5).BeginInit();
            this.cms1.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.TabPage4.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.g3).BeginInit();
            this.SuspendLayout();
            // 
            // ımageList1
            // 
            this.ımageList1.ImageStream = (ImageListStreamer)resources.GetObject("ımageList1.ImageStream");
            this.ımageList1.TransparentColor = Color.Transparent;
            this.ımageList1.Images.SetKeyName(0, "islem1.jpg");
            this.ımageList1.Images.SetKeyName(1, "kayit.jpg");
            this.ımageList1.Images.SetKeyName(2, "ayar.png");
            this.ımageList1.Images.SetKeyName(3, "1.ico.png");
            this.ımageList1.Images.SetKeyName(4, "rapor.jpg");
            this.ımageList1.Images.SetKeyName(5, "excel.jpg");
            this.ımageList1.Images.SetKeyName(6, "guncelle.png");
            this.ımageList1.Images.SetKeyName(7, "ref.jpg");
            this.ımageList1.Images.SetKeyName(8, "sms_icon.jpg");
            this.ımageList1.Images.SetKeyName(9, "smsicon.jpg");
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.StatusStrip1.Items.AddRange(new ToolStripItem[] { this.sl1 });
            this.StatusStrip1.Location = new Point(0, 356);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new Size(1181, 22);
            this.StatusStrip1.TabIndex = 1;
            this.StatusStrip1.Text = "StatusStrip1";
            // 
            // sl1
            // 
            this.sl1.ForeColor = Color.Red;
            this.sl1.Name = "sl1";
            this.sl1.Size = new Size(0, 17);
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.GroupBox11);
            this.TabPage1.Controls.Add(this.GroupBox10);
            this.TabPage1.Controls.Add(this.GroupBox1);
            this.TabPage1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.TabPage1.ImageIndex = 6;
            this.TabPage1.Location = new Point(4, 44);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new Padding(3);
            this.TabPage1.Size = new Size(1167, 300);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "İŞLEMLER";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // GroupBox11
            // 
            this.GroupBox11.Controls.Add(this.Label29);
            this.GroupBox11.Controls.Add(this.g6);
            this.GroupBox11.Controls.Add(this.TextBox4);
            this.GroupBox11.Controls.Add(this.Label28);
            this.GroupBox11.Controls.Add(this.Button29);
            this.GroupBox11.Controls.Add(this.Button30);
            this.GroupBox11.Controls.Add(this.Label12);
            this.GroupBox11.Controls.Add(this.cb12);
            this.GroupBox11.Controls.Add(this.Label8);
            this.GroupBox11.Controls.Add(this.date4);
            this.GroupBox11.Location = new Point(841, 6);
            this.GroupBox11.Name = "GroupBox11";
            this.GroupBox11.Size = new Size(320, 287);
            this.GroupBox11.TabIndex = 22;
            this.GroupBox11.TabStop = false;
            this.GroupBox11.Text = "3-Ödeme";
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.Location = new Point(9, 146);
            this.Label29.Name = "Label29";
            this.Label29.Size = new Size(128, 13);
            this.Label29.TabIndex = 34;
            this.Label29.Text = "Müşterinin Ödemeleri";
            // 
            // g6
            // 
            this.g6.AllowUserToAddRows = false;
            this.g6.BackgroundColor = Color.Bisque;
            this.g6.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g6.ContextMenuStrip = this.cms2;
            this.g6.Cursor = Cursors.Arrow;
            this.g6.Location = new Point(9, 162);
            this.g6.Name = "g6";
            this.g6.ReadOnly = true;
            this.g6.RowHeadersVisible = false;
            this.g6.RowHeadersWidth = 40;
            this.g6.Size = new Size(305, 118);
            this.g6.TabIndex = 33;
            this.g6.DoubleClick += new global::System.EventHandler(this.g6_DoubleClick);
            // 
            // cms2
            // 
            this.cms2.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItem1, this.ExceleAktarToolStripMenuItem1 });
            this.cms2.Name = "cms1";
            this.cms2.Size = new Size(135, 48);
            this.cms2.Text = "Sil";
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new Size(134, 22);
            this.ToolStripMenuItem1.Text = "Sil";
            this.ToolStripMenuItem1.Click += new global::System.EventHandler(this.ToolStripMenuItem1_Click);
            // 
            // ExceleAktarToolStripMenuItem1
            // 
            this.ExceleAktarToolStripMenuItem1.Name = "ExceleAktarToolStripMenuItem1";
            this.ExceleAktarToolStripMenuItem1.Size = new Size(134, 22);
            this.ExceleAktarToolStripMenuItem1.Text = "Excele Aktar";
            this.ExceleAktarToolStripMenuItem1.Click += new global::System.EventHandler(this.ExceleAktarToolStripMenuItem1_Click);
            // 
            // TextBox4
            // 
            this.TextBox4.Location = new Point(102, 70);
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.Size = new Size(91, 21);
            this.TextBox4.TabIndex = 16;
            // 
            // Label28
            // 
            this.Label28.AutoSize = true;
            this.Label28.Location = new Point(6, 74);
            this.Label28.Name = "Label28";
            this.Label28.Size = new Size(84, 13);
            this.Label28.TabIndex = 31;
            this.Label28.Text = "Ödenen Tutar";
            // 
            // Button29
            // 
            this.Button29.ForeColor = Color.Blue;
            this.Button29.Location = new Point(62, 102);
            this.Button29.Name = "Button29";
            this.Button29.Size = new Size(65, 23);
            this.Button29.TabIndex = 18;
            this.Button29.Text = "Güncelle";
            this.Button29.UseVisualStyleBackColor = true;
            this.Button29.Click += new global::System.EventHandler(this.Button29_Click);
            // 
            // Button30
            // 
            this.Button30.ForeColor = Color.Blue;
            this.Button30.Location = new Point(133, 102);
            this.Button30.Name = "Button30";
            this.Button30.Size = new Size(60, 23);
            this.Button30.TabIndex = 17;
            this.Button30.Text = "Ekle";
            this.Button30.UseVisualStyleBackColor = true;
            this.Button30.Click += new global::System.EventHandler(this.Button30_Click);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new Point(6, 50);
            this.Label12.Name = "Label12";
            this.Label12.Size = new Size(77, 13);
            this.Label12.TabIndex = 26;
            this.Label12.Text = "Ödeme Şekli";
            // 
            // cb12
            // 
            this.cb12.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb12.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cb12.FormattingEnabled = true;
            this.cb12.Items.AddRange(new object[] { "Nakit", "Kredi Kartı" });
            this.cb12.Location = new Point(102, 47);
            this.cb12.Name = "cb12";
            this.cb12.Size = new Size(91, 21);
            this.cb12.TabIndex = 15;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new Point(6, 27);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(36, 13);
            this.Label8.TabIndex = 25;
            this.Label8.Text = "Tarih";
            // 
            // date4
            // 
            this.date4.CustomFormat = global::System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            this.date4.Format = DateTimePickerFormat.Custom;
            this.date4.Location = new Point(102, 24);
            this.date4.Name = "date4";
            this.date4.Size = new Size(91, 21);
            this.date4.TabIndex = 14;
            // 
            // GroupBox10
            // 
            this.GroupBox10.Controls.Add(this.TextBox6);
            this.GroupBox10.Controls.Add(this.Label30);
            this.GroupBox10.Controls.Add(this.Button3);
            this.GroupBox10.Controls.Add(this.Label27);
            this.GroupBox10.Controls.Add(this.cb11);
            this.GroupBox10.Controls.Add(this.Label6);
            this.GroupBox10.Controls.Add(this.Label25);
            this.GroupBox10.Controls.Add(this.g5);
            this.GroupBox10.Controls.Add(this.Label24);
            this.GroupBox10.Controls.Add(this.Button27);
            this.GroupBox10.Controls.Add(this.cb10);
            this.GroupBox10.Controls.Add(this.Label26);
            this.GroupBox10.Controls.Add(this.date2);
            this.GroupBox10.Controls.Add(this.date3);
            this.GroupBox10.Location = new Point(307, 6);
            this.GroupBox10.Name = "GroupBox10";
            this.GroupBox10.Size = new Size(528, 287);
            this.GroupBox10.TabIndex = 21;
            this.GroupBox10.TabStop = false;
            this.GroupBox10.Text = "2-Branş/Üyelik";
            // 
            // TextBox6
            // 
            this.TextBox6.Location = new Point(192, 95);
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.Size = new Size(91, 21);
            this.TextBox6.TabIndex = 11;
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Location = new Point(144, 98);
            this.Label30.Name = "Label30";
            this.Label30.Size = new Size(38, 13);
            this.Label30.TabIndex = 32;
            this.Label30.Text = "Ücret";
            // 
            // Button3
            // 
            this.Button3.ForeColor = Color.Blue;
            this.Button3.Location = new Point(147, 119);
            this.Button3.Name = "Button3";
            this.Button3.Size = new Size(65, 23);
            this.Button3.TabIndex = 13;
            this.Button3.Text = "Güncelle";
            this.Button3.UseVisualStyleBackColor = true;
            this.Button3.Click += new global::System.EventHandler(this.Button3_Click);
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new Point(12, 44);
            this.Label27.Name = "Label27";
            this.Label27.Size = new Size(87, 13);
            this.Label27.TabIndex = 29;
            this.Label27.Text = "Hoca/Eğitmen";
            // 
            // cb11
            // 
            this.cb11.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb11.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cb11.FormattingEnabled = true;
            this.cb11.Location = new Point(113, 41);
            this.cb11.Name = "cb11";
            this.cb11.Size = new Size(170, 21);
            this.cb11.TabIndex = 8;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new Point(9, 146);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(123, 13);
            this.Label6.TabIndex = 28;
            this.Label6.Text = "Müşterinin Üyelikleri";
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new Point(12, 72);
            this.Label25.Name = "Label25";
            this.Label25.Size = new Size(60, 13);
            this.Label25.TabIndex = 23;
            this.Label25.Text = "Başlangıç";
            // 
            // g5
            // 
            this.g5.AllowUserToAddRows = false;
            this.g5.BackgroundColor = Color.Bisque;
            this.g5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g5.ContextMenuStrip = this.cms1;
            this.g5.Cursor = Cursors.Arrow;
            this.g5.Location = new Point(9, 162);
            this.g5.Name = "g5";
            this.g5.ReadOnly = true;
            this.g5.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            this.g5.RowHeadersVisible = false;
            this.g5.RowHeadersWidth = 40;
            this.g5.Size = new Size(505, 118);
            this.g5.TabIndex = 27;
            this.g5.DoubleClick += new global::System.EventHandler(this.g5_DoubleClick);
            // 
            // cms1
            // 
            this.cms1.Items.AddRange(new ToolStripItem[] { this.SilToolStripMenuItem, this.ExceleAktarToolStripMenuItem });
            this.cms1.Name = "cms1";
            this.cms1.Size = new Size(135, 48);
            // 
            // SilToolStripMenuItem
            // 
            this.SilToolStripMenuItem.Name = "SilToolStripMenuItem";
            this.SilToolStripMenuItem.Size = new Size(134, 22);
            this.SilToolStripMenuItem.Text = "Sil";
            this.SilToolStripMenuItem.Click += new global::System.EventHandler(this.SilToolStripMenuItem_Click);
            // 
            // ExceleAktarToolStripMenuItem
            // 
            this.ExceleAktarToolStripMenuItem.Name = "ExceleAktarToolStripMenuItem";
            this.ExceleAktarToolStripMenuItem.Size = new Size(134, 22);
            this.ExceleAktarToolStripMenuItem.Text = "Excele Aktar";
            this.ExceleAktarToolStripMenuItem.Click += new global::System.EventHandler(this.ExceleAktarToolStripMenuItem_Click);
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Location = new Point(12, 22);
            this.Label24.Name = "Label24";
            this.Label24.Size = new Size(80, 13);
            this.Label24.TabIndex = 16;
            this.Label24.Text = "Branş/Üyelik";
            // 
            // Button27
            // 
            this.Button27.ForeColor = Color.Blue;
            this.Button27.Location = new Point(218, 119);
            this.Button27.Name = "Button27";
            this.Button27.Size = new Size(65, 23);
            this.Button27.TabIndex = 12;
            this.Button27.Text = "Ekle";
            this.Button27.UseVisualStyleBackColor = true;
            this.Button27.Click += new global::System.EventHandler(this.Button27_Click);
            // 
            // cb10
            // 
            this.cb10.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb10.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cb10.FormattingEnabled = true;
            this.cb10.Location = new Point(113, 19);
            this.cb10.Name = "cb10";
            this.cb10.Size = new Size(170, 21);
            this.cb10.TabIndex = 7;
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new Point(161, 72);
            this.Label26.Name = "Label26";
            this.Label26.Size = new Size(31, 13);
            this.Label26.TabIndex = 25;
            this.Label26.Text = "Bitiş";
            // 
            // date2
            // 
            this.date2.CustomFormat = global::System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            this.date2.Format = DateTimePickerFormat.Custom;
            this.date2.Location = new Point(75, 69);
            this.date2.Name = "date2";
            this.date2.Size = new Size(85, 21);
            this.date2.TabIndex = 9;
            // 
            // date3
            // 
            this.date3.CustomFormat = global::System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            this.date3.Format = DateTimePickerFormat.Custom;
            this.date3.Location = new Point(198, 69);
            this.date3.Name = "date3";
            this.date3.Size = new Size(85, 21);
            this.date3.TabIndex = 10;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.Button10);
            this.GroupBox1.Controls.Add(this.Button2);
            this.GroupBox1.Controls.Add(this.TextBox1);
            this.GroupBox1.Controls.Add(this.Button1);
            this.GroupBox1.Controls.Add(this.Label7);
            this.GroupBox1.Controls.Add(this.cb2);
            this.GroupBox1.Controls.Add(this.TextBox3);
            this.GroupBox1.Controls.Add(this.TextBox2);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Location = new Point(6, 6);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(295, 287);
            this.GroupBox1.TabIndex = 20;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "1-Müşteri Kayıt";
            // 
            // Button2
            // 
            this.Button2.ForeColor = Color.Blue;
            this.Button2.Location = new Point(154, 182);
            this.Button2.Name = "Button2";
            this.Button2.Size = new Size(65, 23);
            this.Button2.TabIndex = 6;
            this.Button2.Text = "Güncelle";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new global::System.EventHandler(this.Button2_Click);
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new Point(101, 96);
            this.TextBox1.Multiline = true;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new Size(184, 79);
            this.TextBox1.TabIndex = 4;
            // 
            // Button1
            // 
            this.Button1.ForeColor = Color.Blue;
            this.Button1.Location = new Point(225, 181);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(60, 23);
            this.Button1.TabIndex = 5;
            this.Button1.Text = "Kaydet";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new global::System.EventHandler(this.Button1_Click);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new Point(14, 128);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(84, 13);
            this.Label7.TabIndex = 12;
            this.Label7.Text = "Açıklama/Not";
            // 
            // cb2
            // 
            this.cb2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb2.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cb2.FormattingEnabled = true;
            this.cb2.Location = new Point(101, 26);
            this.cb2.Name = "cb2";
            this.cb2.Size = new Size(184, 21);
            this.cb2.TabIndex = 1;
            this.cb2.SelectedIndexChanged += new global::System.EventHandler(this.cb2_SelectedIndexChanged);
            // 
            // TextBox3
            // 
            this.TextBox3.Location = new Point(101, 72);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new Size(184, 21);
            this.TextBox3.TabIndex = 3;
            // 
            // TextBox2
            // 
            this.TextBox2.Location = new Point(101, 49);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Size = new Size(184, 21);
            this.TextBox2.TabIndex = 2;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new Point(14, 75);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(66, 13);
            this.Label4.TabIndex = 2;
            this.Label4.Text = "Mail Adres";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new Point(14, 52);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(73, 13);
            this.Label3.TabIndex = 1;
            this.Label3.Text = "Cep Telefon";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new Point(14, 29);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(60, 13);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Ad Soyad";
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage4);
            this.TabControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            this.TabControl1.ImageList = this.ımageList1;
            this.TabControl1.ItemSize = new Size(44, 40);
            this.TabControl1.Location = new Point(1, 1);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new Size(1175, 348);
            this.TabControl1.TabIndex = 0;
            this.TabControl1.Selected += new TabControlEventHandler(this.TabControl1_Selected);
            // 
            // TabPage4
            // 
            this.TabPage4.Controls.Add(this.GroupBox2);
            this.TabPage4.Controls.Add(this.GroupBox4);
            this.TabPage4.Controls.Add(this.GroupBox3);
            this.TabPage4.Controls.Add(this.Button4);
            this.TabPage4.Controls.Add(this.Button17);
            this.TabPage4.Controls.Add(this.g3);
            this.TabPage4.Controls.Add(this.Button14);
            this.TabPage4.ImageIndex = 4;
            this.TabPage4.Location = new Point(4, 44);
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.Padding = new Padding(3);
            this.TabPage4.Size = new Size(1167, 300);
            this.TabPage4.TabIndex = 3;
            this.TabPage4.Text = "TANIM ve RAPORLAR";
            this.TabPage4.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.TextBox5);
            this.GroupBox2.Controls.Add(this.Button7);
            this.GroupBox2.Controls.Add(this.Label1);
            this.GroupBox2.Location = new Point(8, 205);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new Size(270, 89);
            this.GroupBox2.TabIndex = 23;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Giriş şifre değiştirme";
            // 
            // TextBox5
            // 
            this.TextBox5.Location = new Point(123, 26);
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.PasswordChar = '*';
            this.TextBox5.Size = new Size(131, 21);
            this.TextBox5.TabIndex = 7;
            // 
            // Button7
            // 
            this.Button7.ForeColor = Color.Blue;
            this.Button7.Location = new Point(190, 53);
            this.Button7.Name = "Button7";
            this.Button7.Size = new Size(65, 23);
            this.Button7.TabIndex = 8;
            this.Button7.Text = "Değiştir";
            this.Button7.UseVisualStyleBackColor = true;
            this.Button7.Click += new global::System.EventHandler(this.Button7_Click);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(12, 29);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(106, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Yeni şifrenizi girin";
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.Button8);
            this.GroupBox4.Controls.Add(this.Button9);
            this.GroupBox4.Controls.Add(this.cb4);
            this.GroupBox4.Controls.Add(this.Label15);
            this.GroupBox4.Location = new Point(8, 104);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new Size(270, 95);
            this.GroupBox4.TabIndex = 22;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Eğitmen/Hoca ekleme";
            // 
            // Button8
            // 
            this.Button8.ForeColor = Color.Blue;
            this.Button8.Location = new Point(124, 53);
            this.Button8.Name = "Button8";
            this.Button8.Size = new Size(65, 23);
            this.Button8.TabIndex = 6;
            this.Button8.Text = "Güncelle";
            this.Button8.UseVisualStyleBackColor = true;
            this.Button8.Click += new global::System.EventHandler(this.Button8_Click);
            // 
            // Button9
            // 
            this.Button9.ForeColor = Color.Blue;
            this.Button9.Location = new Point(195, 53);
            this.Button9.Name = "Button9";
            this.Button9.Size = new Size(60, 23);
            this.Button9.TabIndex = 5;
            this.Button9.Text = "Ekle";
            this.Button9.UseVisualStyleBackColor = true;
            this.Button9.Click += new global::System.EventHandler(this.Button9_Click);
            // 
            // cb4
            // 
            this.cb4.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb4.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cb4.FormattingEnabled = true;
            this.cb4.Location = new Point(104, 26);
            this.cb4.Name = "cb4";
            this.cb4.Size = new Size(151, 21);
            this.cb4.TabIndex = 4;
            this.cb4.SelectedIndexChanged += new global::System.EventHandler(this.cb4_SelectedIndexChanged);
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new Point(14, 29);
            this.Label15.Name = "Label15";
            this.Label15.Size = new Size(87, 13);
            this.Label15.TabIndex = 0;
            this.Label15.Text = "Eğitmen/Hoca";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.Button5);
            this.GroupBox3.Controls.Add(this.Button6);
            this.GroupBox3.Controls.Add(this.cb3);
            this.GroupBox3.Controls.Add(this.Label13);
            this.GroupBox3.Location = new Point(8, 7);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new Size(270, 91);
            this.GroupBox3.TabIndex = 21;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Branş/Üyelik ekleme";
            // 
            // Button5
            // 
            this.Button5.ForeColor = Color.Blue;
            this.Button5.Location = new Point(123, 53);
            this.Button5.Name = "Button5";
            this.Button5.Size = new Size(65, 23);
            this.Button5.TabIndex = 3;
            this.Button5.Text = "Güncelle";
            this.Button5.UseVisualStyleBackColor = true;
            this.Button5.Click += new global::System.EventHandler(this.Button5_Click);
            // 
            // Button6
            // 
            this.Button6.ForeColor = Color.Blue;
            this.Button6.Location = new Point(194, 53);
            this.Button6.Name = "Button6";
            this.Button6.Size = new Size(60, 23);
            this.Button6.TabIndex = 2;
            this.Button6.Text = "Ekle";
            this.Button6.UseVisualStyleBackColor = true;
            this.Button6.Click += new global::System.EventHandler(this.Button6_Click);
            // 
            // cb3
            // 
            this.cb3.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb3.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cb3.FormattingEnabled = true;
            this.cb3.Location = new Point(104, 26);
            this.cb3.Name = "cb3";
            this.cb3.Size = new Size(151, 21);
            this.cb3.TabIndex = 1;
            this.cb3.SelectedIndexChanged += new global::System.EventHandler(this.cb3_SelectedIndexChanged);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new Point(14, 29);
            this.Label13.Name = "Label13";
            this.Label13.Size = new Size(80, 13);
            this.Label13.TabIndex = 0;
            this.Label13.Text = "Branş/Üyelik";
            // 
            // Button4
            // 
            this.Button4.ForeColor = Color.Blue;
            this.Button4.Location = new Point(447, 6);
            this.Button4.Name = "Button4";
            this.Button4.Size = new Size(169, 23);
            this.Button4.TabIndex = 20;
            this.Button4.Text = "Müşteri hesaplarını göster";
            this.Button4.UseVisualStyleBackColor = true;
            this.Button4.Click += new global::System.EventHandler(this.Button4_Click_1);
            // 
            // Button17
            // 
            this.Button17.Enabled = false;
            this.Button17.ForeColor = Color.Blue;
            this.Button17.Image = (Image)resources.GetObject("Button17.Image");
            this.Button17.ImageAlign = ContentAlignment.MiddleLeft;
            this.Button17.Location = new Point(291, 250);
            this.Button17.Name = "Button17";
            this.Button17.Size = new Size(138, 47);
            this.Button17.TabIndex = 19;
            this.Button17.Text = "EXCEL'E AKTAR";
            this.Button17.TextAlign = ContentAlignment.MiddleRight;
            this.Button17.UseVisualStyleBackColor = true;
            this.Button17.Click += new global::System.EventHandler(this.Button17_Click);
            // 
            // g3
            // 
            this.g3.AllowUserToAddRows = false;
            this.g3.BackgroundColor = Color.Bisque;
            this.g3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g3.Cursor = Cursors.Arrow;
            this.g3.Location = new Point(291, 35);
            this.g3.Name = "g3";
            this.g3.ReadOnly = true;
            this.g3.RowHeadersVisible = false;
            this.g3.RowHeadersWidth = 40;
            this.g3.Size = new Size(806, 212);
            this.g3.TabIndex = 18;
            // 
            // Button14
            // 
            this.Button14.ForeColor = Color.Blue;
            this.Button14.Location = new Point(291, 6);
            this.Button14.Name = "Button14";
            this.Button14.Size = new Size(150, 23);
            this.Button14.TabIndex = 0;
            this.Button14.Text = "Müşteri listesini göster";
            this.Button14.UseVisualStyleBackColor = true;
            this.Button14.Click += new global::System.EventHandler(this.Button14_Click);
            // 
            // Button10
            // 
            this.Button10.Location = new Point(126, 182);
            this.Button10.Name = "Button10";
            this.Button10.Size = new Size(22, 23);
            this.Button10.TabIndex = 13;
            this.Button10.Text = "X";
            this.tt.SetToolTip(this.Button10, "Müşteriyi ödeme ve üyelikleriyle beraber tamamen siler.");
            this.Button10.UseVisualStyleBackColor = true;
            this.Button10.Click += new global::System.EventHandler(this.Button10_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1181, 378);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.TabControl1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Fitness Üye takip programı by Deniz Arslan | 0 555 000 00 00 | destek@destek.example";
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.TabPage1.ResumeLayout(false);
            this.GroupBox11.ResumeLayout(false);
            this.GroupBox11.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.g6).EndInit();
            this.cms2.ResumeLayout(false);
            this.GroupBox10.ResumeLayout(false);
            this.GroupBox10.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.g5).EndInit();
            this.cms1.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.TabControl1.ResumeLayout(false);
            this.TabPage4.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.g3).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the connection string only while the connection is closed, because it cannot be
        /// changed on an open connection, and then opens it; on an open connection the call does
        /// nothing, which is what lets helpers call it freely. The target is the Jet file
        /// fitness.mdb in the application's base directory, and an open failure throws to the
        /// caller.
        /// </summary>
        public void baglan()
        {
            if (this.baglanti.State == global::System.Data.ConnectionState.Closed)
            {
                this.baglanti.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + global::System.AppDomain.CurrentDomain.BaseDirectory + "fitness.mdb;Jet OLEDB:Database Password=<DB_PASSWORD>;";
                this.baglanti.Open();
            }
        }

        /// <summary>
        /// Reads only the first row of smsapi; with no row the fields keep their earlier values.
        /// The reader is closed but the connection is left open for whatever the caller does next.
        /// </summary>
        public void sms_parametreleri()
        {
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.CommandText = "SELECT * FROM smsapi";
            this.k1 = this.s1.ExecuteReader();
            if (this.k1.Read() == true)
            {
                this.servisUrl = Conversions.ToString(this.k1["servisurl"]);
                this.servisKullanici = Conversions.ToString(this.k1["serviskullanici"]);
                this.servisSifre = Conversions.ToString(this.k1["servissifre"]);
                this.servisSmsBaslik = Conversions.ToString(this.k1["servissmsbaslik"]);
                this.programSifre = Conversions.ToString(this.k1["programsifre"]);
            }

            this.k1.Close();
        }

        /// <summary>
        /// Builds a comma-separated list of quoted phone numbers that got a birthday SMS today,
        /// ready to be spliced into a NOT IN (...) clause. Quotes inside a number are doubled, so
        /// the numbers 5551 and 5552 become '5551','5552', after the trailing comma is removed.
        /// </summary>
        public string bugun_dg_sms_gidenler()
        {
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT * FROM smsraporlari WHERE tarih=@tarih AND smstip='dogumgunu' AND smsgitmismi=true";
            this.s1.Parameters.Add("@tarih", DateAndTime.Now.Date.ToString());
            this.k1 = this.s1.ExecuteReader();
            // result starts as null; Operators.AddObject treats that as an empty string on the
            // first concatenation.
            string result = null;
            while (this.k1.Read())
                result = Conversions.ToString(Operators.AddObject(result, Operators.AddObject(Operators.AddObject("'", global::System.Convert.ToString(this.k1["telefon"]).Replace("'", "''")), "',")));

            this.k1.Close();
            this.baglanti.Close();
            // With no matching rows result is still null and Remove throws; both callers catch
            // this and substitute '' so their NOT IN clause still has one element.
            return result.Remove(result.Length - 1, 1);
        }

        /// <summary>
        /// Single-value lookup used to turn stored ids back into names: tablo and ne go into the
        /// SQL text as table and column names, and only neise is passed as a parameter. Returns
        /// column getir of the first matching row, e.g. deger_getir("egitmen", "id", "3",
        /// "egitmen") gives trainer 3's name; with no match Rows[0] throws. Fill keeps an already
        /// open connection open, so callers in a reader loop keep their reader.
        /// </summary>
        public object deger_getir(string tablo, string ne, string neise, string getir)
        {
            this.baglan();
            OleDbDataAdapter OleDbDataAdapter;
            OleDbDataAdapter = new OleDbDataAdapter("SELECT * FROM " + tablo + " WHERE " + ne + "= @neise", this.baglanti);
            OleDbDataAdapter.SelectCommand.Parameters.Add("@neise", neise);
            DataSet DataSet = new DataSet();
            OleDbDataAdapter.Fill(DataSet, "table");
            DataSet.Dispose();
            OleDbDataAdapter.Dispose();
            return DataSet.Tables[0].Rows[0][""+getir+""];
        }

        public bool mail_dogrula(string emailAddress)
        {
            string MatchEmailPattern = "^[a-zA-Z][\\w\\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\\w\\.-]*[a-zA-Z0-9]\\.[a-zA-Z][a-zA-Z\\.]*[a-zA-Z]$";
            System.Text.RegularExpressions.Match match;
            match = System.Text.RegularExpressions.Regex.Match(emailAddress, MatchEmailPattern);
            if (match.Success)
                return true;
            return false;
        }

        /// <summary>
        /// True when at least one customer already has exactly this name; Button1_Click uses it to
        /// refuse a duplicate. Runs on s2 and k2 and leaves the connection open.
        /// </summary>
        public bool isim_cift_kontrol(string gelen)
        {
            this.baglan();
            this.s2.Connection = this.baglanti;
            this.s2.Parameters.Clear();
            this.s2.CommandText = "SELECT * FROM musteriler WHERE isim=@isim";
            this.s2.Parameters.Add("@isim", gelen);
            this.k2 = this.s2.ExecuteReader();
            if (this.k2.Read() == true)
            {
                this.k2.Close();
                return true;
            }
            else
            {
                this.k2.Close();
                return false;
            }
        }

        /// <summary>
        /// Same existence check against hizmetler.hizmet_adi, on s2 and k2, leaving the connection
        /// open.
        /// </summary>
        public bool hizmet_cift_kontrol(string gelen)
        {
            this.baglan();
            this.s2.Connection = this.baglanti;
            this.s2.Parameters.Clear();
            this.s2.CommandText = "SELECT * FROM hizmetler WHERE hizmet_adi=@hizmet_adi";
            this.s2.Parameters.Add("@hizmet_adi", gelen);
            this.k2 = this.s2.ExecuteReader();
            if (this.k2.Read() == true)
            {
                this.k2.Close();
                return true;
            }
            else
            {
                this.k2.Close();
                return false;
            }
        }

        /// <summary>
        /// Same existence check against urunler.marka, on s2 and k2, leaving the connection open.
        /// </summary>
        public bool urun_cift_kontrol(string gelen)
        {
            this.baglan();
            this.s2.Connection = this.baglanti;
            this.s2.Parameters.Clear();
            this.s2.CommandText = "SELECT * FROM urunler WHERE marka=@marka";
            this.s2.Parameters.Add("@marka", gelen);
            this.k2 = this.s2.ExecuteReader();
            if (this.k2.Read() == true)
            {
                this.k2.Close();
                return true;
            }
            else
            {
                this.k2.Close();
                return false;
            }
        }

        /// <summary>
        /// Loads the mail settings from the first row of mail_server_parametreleri; an empty table
        /// makes Rows[0] throw before any field is set, and a null in the port or auth column
        /// throws in its conversion.
        /// </summary>
        public void mail_parametreleri()
        {
            this.baglan();
            OleDbDataAdapter OleDbDataAdapter;
            OleDbDataAdapter = new OleDbDataAdapter("SELECT * FROM mail_server_parametreleri", this.baglanti);
            DataSet DataSet = new DataSet();
            OleDbDataAdapter.Fill(DataSet, "table");
            this.mp_ip = Conversions.ToString(DataSet.Tables[0].Rows[0]["mp_ip"]);
            this.mp_username = Conversions.ToString(DataSet.Tables[0].Rows[0]["mp_username"]);
            this.mp_password = Conversions.ToString(DataSet.Tables[0].Rows[0]["mp_password"]);
            this.mp_port = Conversions.ToInteger(DataSet.Tables[0].Rows[0]["mp_port"]);
            this.mp_auth = Conversions.ToBoolean(DataSet.Tables[0].Rows[0]["mp_auth"]);
            this.mp_frommail = Conversions.ToString(DataSet.Tables[0].Rows[0]["mp_frommail"]);
            this.mp_fromname = Conversions.ToString(DataSet.Tables[0].Rows[0]["mp_fromname"]);
            this.mp_subject = Conversions.ToString(DataSet.Tables[0].Rows[0]["mp_subject"]);
            DataSet.Dispose();
            OleDbDataAdapter.Dispose();
        }

        /// <summary>
        /// Refills cb2 with every customer's isim in the order the table returns them; clearing
        /// first keeps names from doubling on repeated calls. It closes the connection at the end,
        /// so it must run after any outer reader has finished.
        /// </summary>
        public void musteriListele()
        {
            this.cb2.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb2.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb2.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.CommandText = "SELECT * FROM musteriler";
            this.k1 = this.s1.ExecuteReader();
            this.cb2.Items.Clear();
            while (this.k1.Read())
                this.cb2.Items.Add(this.k1["isim"]);
            this.k1.Close();
            this.baglanti.Close();
        }

        /// <summary>
        /// Fills both the definitions box cb3 and the membership-entry box cb10 from one query, so
        /// a branch added or renamed on the second tab shows up on the first tab as well.
        /// </summary>
        public void bransuyelikListele()
        {
            this.cb3.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb3.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb3.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cb10.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb10.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb10.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.CommandText = "SELECT * FROM bransuyelik";
            this.k1 = this.s1.ExecuteReader();
            this.cb3.Items.Clear();
            this.cb10.Items.Clear();
            while (this.k1.Read())
            {
                this.cb3.Items.Add(this.k1["bransuyelik"]);
                this.cb10.Items.Add(this.k1["bransuyelik"]);
            }

            this.k1.Close();
            this.baglanti.Close();
        }

        /// <summary>
        /// Fills both the trainer definitions box cb4 and the membership-entry box cb11 from one
        /// query, keeping the two lists identical.
        /// </summary>
        public void egitmenListele()
        {
            this.cb4.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb4.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb4.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cb11.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb11.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb11.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.CommandText = "SELECT * FROM egitmen";
            this.k1 = this.s1.ExecuteReader();
            this.cb4.Items.Clear();
            this.cb11.Items.Clear();
            while (this.k1.Read())
            {
                this.cb4.Items.Add(this.k1["egitmen"]);
                this.cb11.Items.Add(this.k1["egitmen"]);
            }

            this.k1.Close();
            this.baglanti.Close();
        }

        /// <summary>
        /// Appends today's birthday customers to cb2 without clearing it. The SQL adds one day to
        /// both the birth date and Date() and then compares only their month-day strings, so the
        /// birth year never matters.
        /// </summary>
        public void bugun_doganlar()
        {
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.CommandText = "SELECT * FROM musteriler WHERE Format([dogumtarih]+1, 'mmdd') = Format(Date()+1, 'mmdd')";
            this.s1.Parameters.Add("@tarih", DateAndTime.Now.Date.ToString());
            this.k1 = this.s1.ExecuteReader();
            while (this.k1.Read())
                this.cb2.Items.Add(this.k1["isim"]);
            this.k1.Close();
            this.baglanti.Close();
        }

        /// <summary>
        /// Counts customers with a birthday today, smsgitsinmi set, and a phone not yet in today's
        /// sent list. When bugun_dg_sms_gidenler throws because nothing was sent, the list becomes
        /// '' and NOT IN ('') excludes only empty phone numbers.
        /// </summary>
        public void bugun_doganlar_sayi()
        {
            this.sl1.Text = "";
            string gonderilenler;
            OleDbDataAdapter OleDbDataAdapter;
            DataSet DataSet;
            int sonuc;
            try
            {
                gonderilenler = this.bugun_dg_sms_gidenler();
            }
            catch (Exception ex)
            {
                gonderilenler = "''";
            }

            this.baglan();
            OleDbDataAdapter = new OleDbDataAdapter("SELECT isim,telefon,dogumtarih FROM musteriler WHERE FORMAT([dogumtarih]+1, 'mmdd') = FORMAT(Date()+1, 'mmdd') AND smsgitsinmi=true AND telefon NOT IN (" + gonderilenler + ")", this.baglanti);
            OleDbDataAdapter.SelectCommand.Parameters.Add("@tarih", DateAndTime.Now.Date.ToString());
            DataSet = new DataSet();
            OleDbDataAdapter.Fill(DataSet, "table");
            sonuc = DataSet.Tables[0].Rows.Count;
            this.baglanti.Close();
        }

        /// <summary>
        /// Starts on the work tab with an empty status, loads the three name lists, disables every
        /// update button until a record is picked, and sends a Tab key so focus moves on to the
        /// next control.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            this.TabControl1.SelectedTab = this.TabPage1;
            this.sl1.Text = "";
            this.musteriListele();
            this.bransuyelikListele();
            this.egitmenListele();
            acilistaButonlarinDurumu();
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Reads the first row of genelayarlar and does nothing with it, then closes the reader and
        /// the connection.
        /// </summary>
        public void sms_textleri()
        {
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT * FROM genelayarlar";
            this.k1 = this.s1.ExecuteReader();
            if (this.k1.Read())
            {
            }

            this.k1.Close();
            this.baglanti.Close();
        }

        private void cb2_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Updates the membership last double-clicked in g5 (sec_uyelik_id). Checks stop at the
        /// first failure in this order: customer, branch, trainer, fee present, fee numeric; only
        /// the non-numeric case colours TextBox6.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                this.sl1.Text = "Lütfen müşteriyi giriniz!";
            else if (Operators.CompareString(this.cb10.Text, "", false) == 0)
                this.sl1.Text = "Lütfen branş/üyelik seçiniz!";
            else if (Operators.CompareString(this.cb11.Text, "", false) == 0)
                this.sl1.Text = "Lütfen eğitmen seçiniz!";
            else if (Operators.CompareString(this.TextBox6.Text, "", false) == 0)
                this.sl1.Text = "Lütfen ücreti giriniz!";
            else if (!Versioned.IsNumeric(this.TextBox6.Text))
            {
                this.TextBox6.BackColor = global::System.Drawing.Color.Tomato;
                this.sl1.Text = "Lütfen ücreti rakamla giriniz!";
            }
            else
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                // UYELİKLER:   id AUTOINCREMENT, tarih DATETIME, mid INTEGER, 
                // bransuyelik INTEGER,egitmen INTEGER ,uyelik_baslangic DATETIME, 
                // uyelik_bitis DATETIME, ucret INTEGER
                this.s1.CommandText = "UPDATE uyelikler SET bransuyelik=@bransuyelik, egitmen=@egitmen, uyelik_baslangic=@uyelik_baslangic, uyelik_bitis=@uyelik_bitis, ucret=@ucret WHERE id=@id";
                // OleDb binds parameters by position, not by name, so these Add calls must follow
                // the placeholder order of the SQL above, ending with @id. Names from cb10 and
                // cb11 become ids here; a typed name not in the table comes back as 0.
                this.s1.Parameters.Add("@bransuyelik", this.bransuyelik_getir(this.cb10.Text));
                this.s1.Parameters.Add("@egitmen", this.egitmen_getir(this.cb11.Text));
                // .Date drops the time of day, so the stored start and end dates sit at midnight.
                this.s1.Parameters.Add("@uyelik_baslangic", this.date2.Value.Date);
                this.s1.Parameters.Add("@uyelik_bitis", this.date3.Value.Date);
                this.s1.Parameters.Add("@ucret", this.TextBox6.Text);
                this.s1.Parameters.Add("@id", this.sec_uyelik_id);
                this.s1.ExecuteNonQuery();
                this.sl1.Text = "Güncellendi...";
                this.baglanti.Close();
                // Rebuilding g5 also recomputes the fee total in its last row; the editors are
                // then emptied and left with no item selected.
                this.bransuyelikleriGriddeGoster();
                this.cb10.Text = "";
                this.cb10.SelectedIndex = -1;
                this.cb11.Text = "";
                this.cb11.SelectedIndex = -1;
                this.TextBox6.Text = "";
            }
        }

        private void TabControl1_Selected(object sender, global::System.Windows.Forms.TabControlEventArgs e)
        {
        }

        /// <summary>
        /// Adds the branch name typed in cb3 without a duplicate check, then refreshes both cb3 and
        /// cb10 so the new name can be chosen at once.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            if (Operators.CompareString(this.cb3.Text, "", false) == 0)
                this.sl1.Text = "Lütfen hizmet ismi giriniz!";
            else
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "INSERT INTO bransuyelik (bransuyelik) VALUES (@bransuyelik)";
                this.s1.Parameters.Add("@bransuyelik", this.cb3.Text);
                this.s1.ExecuteNonQuery();
                this.sl1.Text = "Kaydedildi...";
                this.baglanti.Close();
                this.bransuyelikListele();
                this.cb3.Text = "";
            }
        }

        /// <summary>
        /// Puts the branch editor back in add mode: Ekle enabled, Güncelle disabled, text cleared.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            this.Button6.Enabled = true;
            this.Button5.Enabled = false;
            this.cb3.Text = "";
        }

        /// <summary>
        /// On Enter, looks the typed text up by hizmet_adi in hizmetler; on a hit the row's id goes
        /// into bransuyelikid and the editor switches to update mode, otherwise the buttons stay as
        /// they were.
        /// </summary>
        private void cb3_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "SELECT * FROM hizmetler WHERE hizmet_adi=@hizmet_adi";
                this.s1.Parameters.Add("@hizmet_adi", this.cb3.Text);
                this.k1 = this.s1.ExecuteReader();
                if (this.k1.Read())
                {
                    this.bransuyelikid = Conversions.ToInteger(this.k1["id"]);
                    this.Button5.Enabled = true;
                    this.Button6.Enabled = false;
                }

                this.k1.Close();
                this.baglanti.Close();
            }
        }

        /// <summary>
        /// When a branch is chosen from the list, stores its id in bransuyelikid and switches
        /// Button5/Button6 to update mode, which Button5_Click relies on; SelectedItem.ToString()
        /// requires an item to be selected.
        /// </summary>
        private void cb3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT * FROM bransuyelik WHERE bransuyelik=@bransuyelik";
            this.s1.Parameters.Add("@bransuyelik", this.cb3.SelectedItem.ToString());
            this.k1 = this.s1.ExecuteReader();
            if (this.k1.Read())
            {
                this.bransuyelikid = Conversions.ToInteger(this.k1["id"]);
                this.Button5.Enabled = true;
                this.Button6.Enabled = false;
            }

            this.k1.Close();
            this.baglanti.Close();
        }

        /// <summary>
        /// Choosing a customer stores its id and refreshes the whole first tab; each called method
        /// looks the id up again from cb2's text. The balance check runs last, so its debt or
        /// credit message is what stays in sl1.
        /// </summary>
        private void cb2_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            this.musteriid = this.musteri_getir(this.cb2.Text);
            this.musteriBilgileriniGoster();
            this.bransuyelikleriGriddeGoster();
            this.odemeleriGriddeGoster();
            this.borcAlacakDurumunuGoster();
        }

        /// <summary>
        /// Adds the trainer name typed in cb4 without a duplicate check, then refreshes cb4 and
        /// cb11.
        /// </summary>
        private void Button9_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            if (Operators.CompareString(this.cb4.Text, "", false) == 0)
                this.sl1.Text = "Lütfen eğitmen/hoca giriniz!";
            else
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "INSERT INTO egitmen(egitmen) VALUES (@egitmen)";
                this.s1.Parameters.Add("@egitmen", this.cb4.Text);
                this.s1.ExecuteNonQuery();
                this.sl1.Text = "Kaydedildi...";
                this.baglanti.Close();
                this.egitmenListele();
                this.cb4.Text = "";
            }
        }

        /// <summary>
        /// On Enter, finds the trainer with exactly the typed name; on a hit stores its id in
        /// egitmenid and switches to update mode. Focus then moves to Button9 either way.
        /// </summary>
        private void cb4_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "SELECT * FROM egitmen WHERE egitmen=@egitmen";
                this.s1.Parameters.Add("@egitmen", this.cb4.Text);
                this.k1 = this.s1.ExecuteReader();
                if (this.k1.Read())
                {
                    this.egitmenid = Conversions.ToInteger(this.k1["id"]);
                    this.Button8.Enabled = true;
                    this.Button9.Enabled = false;
                }

                this.k1.Close();
                this.baglanti.Close();
                this.Button9.Focus();
            }
        }

        /// <summary>
        /// When a trainer is chosen from the list, stores its id in egitmenid for Button8_Click and
        /// switches to update mode; cb4.Text already holds the new item's text at this point.
        /// </summary>
        private void cb4_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT * FROM egitmen WHERE egitmen=@egitmen";
            this.s1.Parameters.Add("@egitmen", this.cb4.Text);
            this.k1 = this.s1.ExecuteReader();
            if (this.k1.Read())
            {
                this.egitmenid = Conversions.ToInteger(this.k1["id"]);
                this.Button8.Enabled = true;
                this.Button9.Enabled = false;
                this.Button9.Focus();
            }

            this.k1.Close();
            this.baglanti.Close();
        }

        /// <summary>
        /// Renames the branch whose id was stored by a cb3 selection. Memberships keep pointing at
        /// the same id, so the new name appears in g5 the next time it is rebuilt; the editor then
        /// returns to add mode.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            if (Operators.CompareString(this.cb3.Text, "", false) == 0)
                this.sl1.Text = "Lütfen branş/üyelik ismi giriniz!";
            else
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "UPDATE bransuyelik SET bransuyelik=@bransuyelik WHERE id=@hizmetid";
                this.s1.Parameters.Add("@bransuyelik", this.cb3.Text);
                this.s1.Parameters.Add("@hizmetid", this.bransuyelikid);
                this.s1.ExecuteNonQuery();
                this.sl1.Text = "Güncellendi...";
                this.baglanti.Close();
                this.Button5.Enabled = false;
                this.Button6.Enabled = true;
                this.bransuyelikListele();
                this.cb3.Text = "";
            }
        }

        /// <summary>
        /// Renames the trainer whose id was stored by a cb4 selection, keeping existing memberships
        /// linked through the unchanged id, then returns to add mode and reloads both trainer
        /// lists.
        /// </summary>
        private void Button8_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            if (Operators.CompareString(this.cb4.Text, "", false) == 0)
                this.sl1.Text = "Lütfen ürün/marka ismi giriniz!";
            else
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "UPDATE egitmen SET egitmen=@egitmen WHERE id=@egitmenid";
                this.s1.Parameters.Add("@egitmen", this.cb4.Text);
                this.s1.Parameters.Add("@egitmenid", this.egitmenid);
                this.s1.ExecuteNonQuery();
                this.baglanti.Close();
                this.sl1.Text = "Güncellendi...";
                this.Button8.Enabled = false;
                this.Button9.Enabled = true;
                this.egitmenListele();
                this.cb4.Text = "";
            }
        }

        /// <summary>
        /// Changes the password kept in row 1 of genelayarlar. The old password is asked in an
        /// InputBox whose default text is a single space; it must equal the stored value exactly
        /// (binary comparison), so cancelling the InputBox, which returns an empty string, also
        /// leaves the password unchanged.
        /// </summary>
        private void Button7_Click(object sender, EventArgs e)
        {
            string yeni;
            if (Operators.CompareString(this.TextBox5.Text, "", false) == 0)
                this.sl1.Text = "Lütfen yeni şifrenizi giriniz!";
            else
            {
                yeni = Interaction.InputBox("Lütfen önceki şifrenizi giriniz", "Şifre değiştirme", " ", -1, -1);
                // deger_getir throws if genelayarlar has no row with id 1; it leaves the
                // connection open, so baglan below does nothing.
                if (Operators.ConditionalCompareObjectEqual(yeni, this.deger_getir("genelayarlar", "id", "1", "sifre"), false))
                {
                    this.baglan();
                    this.s1.Connection = this.baglanti;
                    this.s1.Parameters.Clear();
                    this.s1.CommandText = "UPDATE genelayarlar SET sifre=@sifre WHERE id=1";
                    this.s1.Parameters.Add("@sifre", this.TextBox5.Text);
                    this.s1.ExecuteNonQuery();
                    this.baglanti.Close();
                    Interaction.MsgBox("Şifreniz değiştirildi!", MsgBoxStyle.OkOnly, null);
                    this.TextBox5.Text = "";
                }
                else
                {
                    MessageBox.Show("Önceki şifreniz yanlış! Şifre değiştirilmedi!");
                }
            }
        }

        /// <summary>
        /// Writes cb2's name and the phone, mail and note boxes over the customer with id
        /// musteriid, i.e. the one selected last; since the row is found by id, this also renames
        /// the customer.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            // A blank mail is allowed. The & operator evaluates mail_dogrula even for blank text,
            // where the regex just fails and the first operand keeps the whole condition false.
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                this.sl1.Text = "Lütfen müşteri ismi giriniz!";
            else if (Operators.CompareString(this.TextBox3.Text, "", false) != 0 & !this.mail_dogrula(this.TextBox3.Text))
                this.sl1.Text = "Lütfen geçerli bir mail adresi giriniz!";
            else
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "UPDATE musteriler SET isim=@isim, mail=@mail, telefon=@telefon, aciklama=@aciklama WHERE id=@id";
                this.s1.Parameters.Add("@isim", this.cb2.Text);
                this.s1.Parameters.Add("@mail", this.TextBox3.Text);
                this.s1.Parameters.Add("@telefon", this.TextBox2.Text);
                this.s1.Parameters.Add("@aciklama", this.TextBox1.Text);
                this.s1.Parameters.Add("@id", this.musteriid);
                this.s1.ExecuteNonQuery();
                this.sl1.Text = "Güncellendi...";
                this.baglanti.Close();
                this.musteriListele();
                this.cb2.Text = "";
                this.TextBox1.Text = "";
                this.TextBox2.Text = "";
                this.TextBox3.Text = "";
            }
        }

        /// <summary>
        /// On Enter, executes s1 exactly as the last handler left it, reads at most one row without
        /// using it, and closes the reader and connection.
        /// </summary>
        private void cb5_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.k1 = this.s1.ExecuteReader();
                if (this.k1.Read())
                {
                }

                this.k1.Close();
                this.baglanti.Close();
            }
        }

        /// <summary>
        /// Returns the id of the first customer with exactly this name; with no match ExecuteScalar
        /// returns null and Conversions.ToInteger gives 0. It leaves the connection open, so it can
        /// be called inside another method's reader loop or while filling a parameter list.
        /// </summary>
        public int musteri_getir(string gelen)
        {
            this.baglan();
            this.s2.Connection = this.baglanti;
            this.s2.Parameters.Clear();
            this.s2.CommandText = "SELECT id FROM musteriler WHERE isim=@gelen";
            this.s2.Parameters.Add("@gelen", gelen);
            return Conversions.ToInteger(this.s2.ExecuteScalar());
        }

        /// <summary>
        /// Reverse lookup from a customer id, passed as text, to its name; runs on s2 and leaves
        /// the connection open.
        /// </summary>
        public string musteri_getir_str(string gelen)
        {
            this.baglan();
            this.s2.Connection = this.baglanti;
            this.s2.Parameters.Clear();
            this.s2.CommandText = "SELECT isim FROM musteriler WHERE id=@gelen";
            this.s2.Parameters.Add("@gelen", gelen);
            return Conversions.ToString(this.s2.ExecuteScalar());
        }

        /// <summary>
        /// Branch name to id, 0 when the name is absent; Button27_Click and Button3_Click store
        /// this id in uyelikler.bransuyelik.
        /// </summary>
        public int bransuyelik_getir(string gelen)
        {
            this.baglan();
            this.s2.Connection = this.baglanti;
            this.s2.Parameters.Clear();
            this.s2.CommandText = "SELECT id FROM bransuyelik WHERE bransuyelik=@gelen";
            this.s2.Parameters.Add("@gelen", gelen);
            return Conversions.ToInteger(this.s2.ExecuteScalar());
        }

        /// <summary>
        /// Reverse lookup from a service id to hizmet_adi, on s2, connection left open.
        /// </summary>
        public string hizmet_getir_str(string gelen)
        {
            this.baglan();
            this.s2.Connection = this.baglanti;
            this.s2.Parameters.Clear();
            this.s2.CommandText = "SELECT hizmet_adi FROM hizmetler WHERE id=@gelen";
            this.s2.Parameters.Add("@gelen", gelen);
            return Conversions.ToString(this.s2.ExecuteScalar());
        }

        /// <summary>
        /// Trainer name to id, 0 when the name is absent; stored in uyelikler.egitmen.
        /// </summary>
        public int egitmen_getir(string gelen)
        {
            this.baglan();
            this.s2.Connection = this.baglanti;
            this.s2.Parameters.Clear();
            this.s2.CommandText = "SELECT id FROM egitmen WHERE egitmen=@gelen";
            this.s2.Parameters.Add("@gelen", gelen);
            return Conversions.ToInteger(this.s2.ExecuteScalar());
        }

        /// <summary>
        /// Reverse lookup from a product id to urun_renk, on s2, connection left open.
        /// </summary>
        public string urun_getir_str(string gelen)
        {
            this.baglan();
            this.s2.Connection = this.baglanti;
            this.s2.Parameters.Clear();
            this.s2.CommandText = "SELECT urun_renk FROM urunler WHERE id=@gelen";
            this.s2.Parameters.Add("@gelen", gelen);
            return Conversions.ToString(this.s2.ExecuteScalar());
        }

        public void gunluk_islemler()
        {
        }

        /// <summary>
        /// Builds a table of today's rows from islemler, replacing the stored customer, service and
        /// product ids with names through the s2 helpers while k1 is still open, then sums the
        /// fiyat column (index 4) into alttoplam.
        /// </summary>
        public void gunluk_islemler_grid()
        {
            this.sl1.Text = "";
            var dt = new global::System.Data.DataTable();
            dt.Columns.Add("tarih", global::System.Type.GetType("System.DateTime"));
            dt.Columns.Add("isim", global::System.Type.GetType("System.String"));
            dt.Columns.Add("hizmet", global::System.Type.GetType("System.String"));
            dt.Columns.Add("urun_renk", global::System.Type.GetType("System.String"));
            dt.Columns.Add("fiyat", global::System.Type.GetType("System.String"));
            dt.Columns.Add("aciklama", global::System.Type.GetType("System.String"));
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT tarih,mid,hizmet,urun_renk,fiyat,aciklama FROM islemler WHERE tarih=@tarih";
            this.s1.Parameters.Add("@tarih", DateAndTime.Now.Date.ToString());
            this.k1 = this.s1.ExecuteReader();
            while (this.k1.Read())
            {
                DataRow row;
                row = dt.NewRow();
                row["tarih"] = this.k1["tarih"];
                row["isim"] = this.musteri_getir_str(Conversions.ToString(this.k1["mid"]));
                row["hizmet"] = this.hizmet_getir_str(Conversions.ToString(this.k1["hizmet"]));
                row["urun_renk"] = this.urun_getir_str(Conversions.ToString(this.k1["urun_renk"]));
                row["fiyat"] = this.k1["fiyat"];
                row["aciklama"] = this.k1["aciklama"];
                dt.Rows.Add(row);
            }

            this.k1.Close();
            this.baglanti.Close();
            // Each addition is converted back to an integer, and Conversions.ToInteger rounds
            // halves to the even neighbour: 0 + 12.5 becomes 12, and adding 3 then ends at 15.
            this.alttoplam = 0;
            foreach (DataRow row in dt.Rows)
                this.alttoplam = Conversions.ToInteger(this.alttoplam + Conversions.ToDouble(row[4]));
        }

        /// <summary>
        /// Executes s1 as the last handler left it, reads at most one row without using it, then
        /// closes the reader and the connection.
        /// </summary>
        private void cb5_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.k1 = this.s1.ExecuteReader();
            if (this.k1.Read())
            {
            }

            this.k1.Close();
            this.baglanti.Close();
        }

        /// <summary>
        /// Runs the update of dogumgunutext in row 1 of genelayarlar and then calls sms_textleri.
        /// </summary>
        private void Button15_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "UPDATE genelayarlar SET dogumgunutext=@dogumgunutext WHERE id=1";
            this.s1.ExecuteNonQuery();
            this.sl1.Text = "Kaydedildi...";
            this.baglanti.Close();
            this.sms_textleri();
        }

        /// <summary>
        /// Loads today's birthday customers who have not yet been messaged, with the same query and
        /// the same '' fallback for the sent list as bugun_doganlar_sayi.
        /// </summary>
        private void Button13_Click(object sender, EventArgs e)
        {
            string gonderilenler;
            OleDbDataAdapter OleDbDataAdapter;
            global::System.Windows.Forms.DataGridViewCheckBoxColumn sendColumn;
            DataSet DataSet;
            try
            {
                gonderilenler = this.bugun_dg_sms_gidenler();
            }
            catch (Exception ex)
            {
                gonderilenler = "''";
            }

            this.baglan();
            OleDbDataAdapter = new OleDbDataAdapter("SELECT isim,telefon,dogumtarih FROM musteriler WHERE FORMAT([dogumtarih]+1, 'mmdd') = FORMAT(Date()+1, 'mmdd') AND smsgitsinmi=true AND telefon NOT IN (" + gonderilenler + ")", this.baglanti);
            OleDbDataAdapter.SelectCommand.Parameters.Add("@tarih", DateAndTime.Now.Date.ToString());
            DataSet = new DataSet();
            OleDbDataAdapter.Fill(DataSet, "table");
            sendColumn = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            sendColumn.HeaderText = "SMS_GONDER";
            sendColumn.Name = "dg_sms";
            OleDbDataAdapter.Dispose();
            this.baglanti.Close();
        }

        private void Button18_Click(object sender, EventArgs e)
        {
            this.bugun_doganlar_sayi();
        }

        /// <summary>
        /// Shows every customer in g3 and sets excelset so Button17 exports the customer list.
        /// Columns are cleared before binding so none from the account summary linger, and column
        /// 0, the first column of musteriler, is hidden.
        /// </summary>
        private void Button14_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            this.excelset = "musteriListe";
            this.Button17.Enabled = true;
            this.baglan();
            OleDbDataAdapter OleDbDataAdapter;
            OleDbDataAdapter = new OleDbDataAdapter("SELECT * FROM musteriler", this.baglanti);
            OleDbDataAdapter.SelectCommand.Parameters.Add("@tarih", DateAndTime.Now.Date.ToString());
            DataSet DataSet = new DataSet();
            OleDbDataAdapter.Fill(DataSet, "table");
            this.g3.Columns.Clear();
            this.g3.DataSource = DataSet.Tables[0];
            this.g3.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.g3.Columns[0].Visible = false;
        }

        /// <summary>
        /// Closing this window also closes the login form kept in the project's form collection.
        /// </summary>
        private void Form1_FormClosing(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
        {
            FitnessUyeTakip.My.MyProject.Forms.login_form.Close();
        }

        /// <summary>
        /// Releases a COM wrapper with Marshal.ReleaseComObject, ignoring any exception such as one
        /// for an object that is not a COM wrapper, and always forces a garbage collection in
        /// finally, which also finalizes other unreferenced COM wrappers.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
            }
            finally
            {
                System.GC.Collect();
            }
        }

        /// <summary>
        /// Exports whatever report g3 last showed, chosen by excelset. Each branch starts a new
        /// Excel workbook, writes headers in row 1 and data from row 2, then asks for a file name;
        /// cancelling closes the workbook unsaved and quits Excel.
        /// </summary>
        private void Button17_Click(object sender, EventArgs e)
        {
            OleDbDataAdapter OleDbDataAdapter;
            DataSet DataSet;
            object missing;
            System.Windows.Forms.DialogResult dialogResult;
            // 
            // Excel kısmı
            // 
            if (Operators.CompareString(this.excelset, "musteriListe", false) == 0)
            {
                missing = Missing.Value;
                var xlApp = new Microsoft.Office.Interop.Excel.Application();
                var xlWorkBook = xlApp.Workbooks.Add(missing);
                // The sheet is fetched by the name sayfa1, so the new workbook must contain a
                // sheet of that name or this lookup throws.
                var xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkBook.Sheets["sayfa1"];
                // A separate query picks five columns in the same order as the headers written
                // below, independent of what g3 displays.
                OleDbDataAdapter = new OleDbDataAdapter("SELECT kayittarih, isim, mail, telefon, aciklama FROM musteriler", this.baglanti);
                OleDbDataAdapter.SelectCommand.Parameters.Add("@tarih", DateAndTime.Now.Date.ToString());
                DataSet = new DataSet();
                OleDbDataAdapter.Fill(DataSet, "table");
                xlWorkSheet.Cells[1, 1] = "Üyelik Tarihi";
                xlWorkSheet.Cells[1, 2] = "İsim";
                xlWorkSheet.Cells[1, 3] = "Mail";
                xlWorkSheet.Cells[1, 4] = "Telefon";
                xlWorkSheet.Cells[1, 5] = "Notlar";
                // Excel cells are 1-based and row 1 holds the headers, so table cell [r][c] goes
                // to Cells[r + 2, c + 1]: the first value lands in row 2, column 1.
                for (int row = 0; row < DataSet.Tables[0].Rows.Count; row++)
                {
                    for (int column = 0; column < DataSet.Tables[0].Columns.Count; column++)
                        xlWorkSheet.Cells[row + 2, column + 1] = DataSet.Tables[0].Rows[row][column];
                }

                this.sd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                this.sd1.Title = "Lütfen kaydedeceğiniz dosya ismini yazınız...";
                this.sd1.Filter = "Test-Dosyaları(*.xls)|*.xls";
                dialogResult = this.sd1.ShowDialog();
                if (dialogResult == global::System.Windows.Forms.DialogResult.Cancel)
                {
                    xlWorkBook.Close(false, Missing.Value, Missing.Value);
                    xlApp.Quit();
                    this.sl1.Text = "İptal edildi!";
                    return;
                }

                // CompareString treats null as an empty string, so this also catches an empty file
                // name.
                if (Operators.CompareString(this.sd1.FileName, null, false) == 0)
                {
                    this.sl1.Text = "Liste kaydedilmedi...";
                    return;
                }

                // Missing.Value fills every optional argument of the COM calls; after saving,
                // Excel is closed and the application, workbook and sheet wrappers are released in
                // that order.
                xlWorkSheet.SaveAs(this.sd1.FileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                xlWorkBook.Close(Missing.Value, Missing.Value, Missing.Value);
                xlApp.Quit();
                this.releaseObject(xlApp);
                this.releaseObject(xlWorkBook);
                this.releaseObject(xlWorkSheet);
                this.sl1.Text = "Kaydedildi...";
            }

            // Recomputes the per-customer summary from the database instead of reading g3, so the
            // saved file has no totals row.
            if (Operators.CompareString(this.excelset, "musteriHesap", false) == 0)
            {
                object missing2 = Missing.Value;
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                Microsoft.Office.Interop.Excel.Workbook excelWorkBook = default(Microsoft.Office.Interop.Excel.Workbook);
                Microsoft.Office.Interop.Excel.Worksheet excelSheet = default(Microsoft.Office.Interop.Excel.Worksheet);
                excelWorkBook = excelApp.Workbooks.Add(missing2);
                excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkBook.Sheets["sayfa1"];
                DataTable hesapGenel = new DataTable();
                hesapGenel.Columns.Add("isim", global::System.Type.GetType("System.String"));
                hesapGenel.Columns.Add("uyelikler", global::System.Type.GetType("System.String"));
                hesapGenel.Columns.Add("odemeler", global::System.Type.GetType("System.String"));
                hesapGenel.Columns.Add("kalanborc", global::System.Type.GetType("System.Int32"));
                DataRow satir;
                int uyelikUcret;
                int odeme;
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "SELECT id,isim FROM musteriler";
                this.k1 = this.s1.ExecuteReader();
                while (this.k1.Read())
                {
                    this.Button17.Enabled = true;
                    satir = hesapGenel.NewRow();
                    satir["isim"] = this.k1["isim"];
                    // Each sum is queried twice, once to test for DBNull (a customer with no rows)
                    // and once to read the value; DBNull becomes 0.
                    if (!Information.IsDBNull(this.uyelikUcretleriniGetir(this.k1["id"])))
                        uyelikUcret = Conversions.ToInteger(this.uyelikUcretleriniGetir(this.k1["id"]));
                    else
                    {
                        uyelikUcret = 0;
                    }

                    if (!Information.IsDBNull(this.odemeleriGetir(this.k1["id"])))
                        odeme = Conversions.ToInteger(this.odemeleriGetir(this.k1["id"]));
                    else
                    {
                        odeme = 0;
                    }

                    satir["uyelikler"] = uyelikUcret;
                    satir["odemeler"] = odeme;
                    // checked makes an overflow throw instead of wrapping. Example: fees 300 and
                    // payments 250 give a remaining debt of 50, while an overpayment gives a
                    // negative number.
                    satir["kalanborc"] = checked(uyelikUcret - odeme);
                    hesapGenel.Rows.Add(satir);
                }

                this.k1.Close();
                this.baglanti.Close();
                excelSheet.Cells[1, 1] = "İsim";
                excelSheet.Cells[1, 2] = "Üyelik Ücretleri";
                excelSheet.Cells[1, 3] = "Ödemeler";
                excelSheet.Cells[1, 4] = "Kalan Borc";
                for (int row = 0; row < hesapGenel.Rows.Count; row++)
                {
                    for (int column = 0; column < hesapGenel.Columns.Count; column++)
                        excelSheet.Cells[row + 2, column + 1] = hesapGenel.Rows[row][column];
                }

                this.sd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                this.sd1.Title = "Lütfen kaydedeceğiniz dosya ismini yazınız...";
                this.sd1.Filter = "Test-Dosyaları(*.xls)|*.xls";
                dialogResult = this.sd1.ShowDialog();
                if (dialogResult == global::System.Windows.Forms.DialogResult.Cancel)
                {
                    excelWorkBook.Close(false, Missing.Value, Missing.Value);
                    excelApp.Quit();
                    this.sl1.Text = "İptal edildi!";
                    return;
                }

                if (Operators.CompareString(this.sd1.FileName, null, false) == 0)
                {
                    this.sl1.Text = "Liste kaydedilmedi...";
                    return;
                }

                excelSheet.SaveAs(this.sd1.FileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                excelWorkBook.Close(Missing.Value, Missing.Value, Missing.Value);
                excelApp.Quit();
                this.releaseObject(excelApp);
                this.releaseObject(excelWorkBook);
                this.releaseObject(excelSheet);
                this.sl1.Text = "Kaydedildi...";
            }
        }

        /// <summary>
        /// Asks the SMS service for the remaining credit: loads the credentials through
        /// sms_parametreleri, posts a form-encoded body with islem=2, user and pass, and returns
        /// the response body as text. Turning Expect100Continue off, which affects the whole
        /// process, sends the body with the headers instead of waiting for a 100-Continue reply.
        /// Network errors throw to the caller.
        /// </summary>
        public string smsKalanKredi()
        {
            this.sms_parametreleri();
            global::System.Net.ServicePointManager.Expect100Continue = false;
            string Result;
            byte[] data;
            string write_data;
            System.Net.WebRequest req = System.Net.WebRequest.Create("http://api.smsvitrini.com/index.php");
            System.Net.WebResponse resp;
            System.IO.StreamReader sr;
            System.IO.Stream reqstream;
            write_data = "islem=2&user=" + this.servisKullanici + "&pass=" + this.servisSifre + "";
            data = System.Text.Encoding.UTF8.GetBytes(write_data);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            // ContentLength is the byte count of the UTF-8 body and has to be set before
            // GetRequestStream is called.
            req.ContentLength = data.Length;
            reqstream = req.GetRequestStream();
            reqstream.Write(data, 0, data.Length);
            reqstream.Close();
            resp = req.GetResponse();
            sr = new System.IO.StreamReader(resp.GetResponseStream());
            Result = sr.ReadToEnd();
            sr.Close();
            resp.Close();
            return Result.ToString();
        }

        private void TextBox7_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
            }
        }

        private void cb6_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
            }
        }

        /// <summary>
        /// Enter moves focus from the phone box to the mail box.
        /// </summary>
        private void TextBox2_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.TextBox3.Focus();
        }

        private void TextBox3_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
            }
        }

        /// <summary>
        /// Enter moves focus to TextBox1, the note box.
        /// </summary>
        private void TextBox4_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.TextBox1.Focus();
        }

        /// <summary>
        /// Enter moves focus to the save button Button1.
        /// </summary>
        private void TextBox1_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.Button1.Focus();
        }

        private void TextBox10_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
            }
        }

        /// <summary>
        /// Enter moves focus to Button6.
        /// </summary>
        private void TextBox6_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.Button6.Focus();
        }

        private void g1_CellDoubleClick(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        private void Button24_Click(object sender, EventArgs e)
        {
        }

        private void Button25_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Registers a new customer. lisansKontrol runs first and may disable Button1 and open the
        /// licence form for later clicks; this click still goes on. Checks stop at the first
        /// failure: empty name, name already present, non-blank mail that fails mail_dogrula.
        /// </summary>
        private void Button1_Click(object sender, global::System.EventArgs e)
        {
            this.lisansKontrol();
            this.sl1.Text = "";
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                this.sl1.Text = "Lütfen müşteri ismi giriniz!";
            else if (this.isim_cift_kontrol(this.cb2.Text))
                this.sl1.Text = "Bu isim zaten mevcut. Lütfen başka bir isim giriniz.";
            else if (Operators.CompareString(this.TextBox3.Text, "", false) != 0 & !this.mail_dogrula(this.TextBox3.Text))
                this.sl1.Text = "Lütfen geçerli bir mail adresi giriniz!";
            else
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                // MUSTERİLER:   kayittarih DATETIME,
                // isim TEXT, mail TEXT, telefon TEXT, aciklama TEXT
                this.s1.CommandText = "INSERT INTO musteriler(kayittarih, isim, mail, telefon, aciklama) VALUES (@kayittarih, @isim, @mail, @telefon, @aciklama)";
                // kayittarih is the current date and time, passed as text in the current culture's
                // format.
                this.s1.Parameters.Add("@kayittarih", DateAndTime.Now.ToString());
                this.s1.Parameters.Add("@isim", this.cb2.Text);
                this.s1.Parameters.Add("@mail", this.TextBox3.Text);
                this.s1.Parameters.Add("@telefon", this.TextBox2.Text);
                this.s1.Parameters.Add("@aciklama", this.TextBox1.Text);
                this.s1.ExecuteNonQuery();
                this.sl1.Text = "Kaydedildi...";
                this.baglanti.Close();
                // Reloading cb2 makes the new name selectable straight away; the entry boxes are
                // then cleared.
                this.musteriListele();
                this.cb2.Text = "";
                this.TextBox1.Text = "";
                this.TextBox2.Text = "";
                this.TextBox3.Text = "";
            }
        }

        /// <summary>
        /// Adds a membership for the customer named in cb2 after the same checks as Button3_Click.
        /// The row stores ids for the customer, branch and trainer, which g5 turns back into names
        /// when it is rebuilt.
        /// </summary>
        private void Button27_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                this.sl1.Text = "Lütfen müşteriyi giriniz!";
            else if (Operators.CompareString(this.cb10.Text, "", false) == 0)
                this.sl1.Text = "Lütfen branş/üyelik seçiniz!";
            else if (Operators.CompareString(this.cb11.Text, "", false) == 0)
                this.sl1.Text = "Lütfen eğitmen seçiniz!";
            else if (Operators.CompareString(this.TextBox6.Text, "", false) == 0)
                this.sl1.Text = "Lütfen ücreti giriniz!";
            else if (!Versioned.IsNumeric(this.TextBox6.Text))
            {
                this.TextBox6.BackColor = global::System.Drawing.Color.Tomato;
                this.sl1.Text = "Lütfen ücreti rakamla giriniz!";
            }
            else
            {
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                // UYELİKLER:   id AUTOINCREMENT, tarih DATETIME, mid INTEGER, 
                // bransuyelik INTEGER,egitmen INTEGER ,uyelik_baslangic DATETIME, 
                // uyelik_bitis DATETIME, ucret INTEGER
                this.s1.CommandText = "INSERT INTO uyelikler (tarih, mid, bransuyelik, egitmen, uyelik_baslangic, uyelik_bitis, ucret) VALUES (@tarih, @mid, @bransuyelik, @egitmen, @uyelik_baslangic, @uyelik_bitis, @ucret)";
                // tarih keeps the moment of entry including the time, unlike the start and end
                // dates below, which keep the date only; the Add calls follow the placeholder
                // order because OleDb binds by position.
                this.s1.Parameters.Add("@tarih", DateAndTime.Now.ToString());
                this.s1.Parameters.Add("@mid", this.musteri_getir(this.cb2.Text));
                this.s1.Parameters.Add("@bransuyelik", this.bransuyelik_getir(this.cb10.Text));
                this.s1.Parameters.Add("@egitmen", this.egitmen_getir(this.cb11.Text));
                this.s1.Parameters.Add("@uyelik_baslangic", this.date2.Value.Date);
                this.s1.Parameters.Add("@uyelik_bitis", this.date3.Value.Date);
                this.s1.Parameters.Add("@ucret", this.TextBox6.Text);
                this.s1.ExecuteNonQuery();
                this.sl1.Text = "Kaydedildi...";
                this.baglanti.Close();
                this.bransuyelikleriGriddeGoster();
                this.cb10.Text = "";
                this.cb10.SelectedIndex = -1;
                this.cb11.Text = "";
                this.cb11.SelectedIndex = -1;
                this.TextBox6.Text = "";
            }
        }

        /// <summary>
        /// Records a payment for the customer in cb2. The method is stored as a code: Nakit 1,
        /// Kredi Kartı 2; any other text typed into cb12 leaves 0, which g6 and the payment export
        /// show as an empty method cell.
        /// </summary>
        private void Button30_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            int sekil = 0;
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                this.sl1.Text = "Lütfen müşteriyi giriniz!";
            else if (Operators.CompareString(this.cb12.Text, "", false) == 0)
                this.sl1.Text = "Lütfen ödeme şeklini seçiniz!";
            else if (Operators.CompareString(this.TextBox4.Text, "", false) == 0)
                this.sl1.Text = "Lütfen ödenen tutarı giriniz!";
            else if (!Versioned.IsNumeric(this.TextBox4.Text))
                this.sl1.Text = "Lütfen ödenen tutarı sayı ile giriniz!";
            else
            {
                // ÖDEME ŞEKLİ
                if (Operators.CompareString(this.cb12.Text, "Nakit", false) == 0)
                    sekil = 1;
                if (Operators.CompareString(this.cb12.Text, "Kredi Kartı", false) == 0)
                    sekil = 2;
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                // ÖDEMELER:    id AUTOINCREMENT, islemtarih DATETIME, 
                // odemetarih DATETIME, mid INTEGER, 
                // odemesekli INTEGER, odenen INTEGER
                this.s1.CommandText = "INSERT INTO odemeler (islemtarih, odemetarih, mid, odemesekli, odenen) VALUES (@islemtarih, @odemetarih, @mid, @odemesekli, @odenen)";
                // islemtarih is the moment of entry, odemetarih the date chosen in date4 without
                // its time.
                this.s1.Parameters.Add("@islemtarih", DateAndTime.Now.ToString());
                this.s1.Parameters.Add("@odemetarih", this.date4.Value.Date);
                this.s1.Parameters.Add("@mid", this.musteri_getir(this.cb2.Text));
                this.s1.Parameters.Add("@odemesekli", sekil);
                this.s1.Parameters.Add("@odenen", this.TextBox4.Text);
                this.s1.ExecuteNonQuery();
                this.sl1.Text = "Kaydedildi...";
                this.baglanti.Close();
                this.odemeleriGriddeGoster();
                this.cb12.Text = "";
                this.cb12.SelectedIndex = -1;
                this.TextBox4.Text = "";
            }
        }

        /// <summary>
        /// Update buttons start disabled because their handlers need an id that a selection sets:
        /// Button2 is enabled by musteriBilgileriniGoster, Button3 by g5_DoubleClick, Button5 by a
        /// cb3 choice, Button8 by a cb4 choice and Button29 by g6_DoubleClick.
        /// </summary>
        private void acilistaButonlarinDurumu()
        {
            this.Button2.Enabled = false;
            this.Button3.Enabled = false;
            this.Button5.Enabled = false;
            this.Button8.Enabled = false;
            this.Button29.Enabled = false;
        }

        /// <summary>
        /// Rebuilds g5 for the customer in cb2: one row per membership with branch and trainer ids
        /// turned into names by deger_getir, which uses its own adapter so k1 keeps reading, plus a
        /// trailing totals row. If a stored branch or trainer id has no matching row, deger_getir
        /// throws and g5 is not rebuilt.
        /// </summary>
        private void bransuyelikleriGriddeGoster()
        {
            DataTable bransuyelik_table = new DataTable();
            bransuyelik_table.Columns.Add("id", global::System.Type.GetType("System.String"));
            bransuyelik_table.Columns.Add("bransuyelik", global::System.Type.GetType("System.String"));
            bransuyelik_table.Columns.Add("egitmen", global::System.Type.GetType("System.String"));
            bransuyelik_table.Columns.Add("uyelik_baslangic", global::System.Type.GetType("System.DateTime"));
            bransuyelik_table.Columns.Add("uyelik_bitis", global::System.Type.GetType("System.DateTime"));
            bransuyelik_table.Columns.Add("ucret", global::System.Type.GetType("System.String"));
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT id,bransuyelik, egitmen, uyelik_baslangic, uyelik_bitis, ucret FROM uyelikler WHERE mid=@mid";
            this.s1.Parameters.Add("@mid", this.musteri_getir(this.cb2.Text));
            this.k1 = this.s1.ExecuteReader();
            while (this.k1.Read())
            {
                DataRow row;
                row = bransuyelik_table.NewRow();
                row["id"] = this.k1["id"];
                row["bransuyelik"] = this.deger_getir("bransuyelik", "id", Conversions.ToString(this.k1["bransuyelik"]), "bransuyelik");
                row["egitmen"] = this.deger_getir("egitmen", "id", Conversions.ToString(this.k1["egitmen"]), "egitmen");
                row["uyelik_baslangic"] = this.k1["uyelik_baslangic"];
                row["uyelik_bitis"] = this.k1["uyelik_bitis"];
                row["ucret"] = this.k1["ucret"];
                bransuyelik_table.Rows.Add(row);
            }

            this.k1.Close();
            this.baglanti.Close();
            // TOPLAM: the grid's last row holds the totals; Mono's DataGridView shows no value in its new row.
            bransuyelik_table.Rows.Add(null, null, null, null, null, 0);
            // AllowUserToAddRows is off in the designer, so the last grid row is the totals row
            // added above; clearing columns first drops any column kept from an earlier binding.
            this.g5.Columns.Clear();
            this.g5.DataSource = bransuyelik_table;
            this.g5.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.g5.Columns[0].Visible = false;
            // The totals row's own fee is 0, so it adds nothing. Example: fees 200 and 150 give
            // table fees 200, 150 and 0, and 350 is written in red into the last row's fee cell.
            this.alttoplam = 0;
            foreach (DataRow row in bransuyelik_table.Rows)
                this.alttoplam = Conversions.ToInteger(this.alttoplam + Conversions.ToDouble(row[5]));
            this.g5.Rows[checked(this.g5.Rows.Count - 1)].Cells[5].Value = this.alttoplam;
            this.g5.Rows[checked(this.g5.Rows.Count - 1)].Cells[5].Style.ForeColor = global::System.Drawing.Color.Red;
        }

        /// <summary>
        /// Loads the double-clicked membership into the editors and enables Button3. The id comes
        /// from hidden column 0; on the totals row that cell is empty, the conversion throws, and
        /// the empty catch leaves the editors untouched, as it also does when no row is current.
        /// </summary>
        private void g5_DoubleClick(object sender, global::System.EventArgs e)
        {
            try
            {
                this.sec_uyelik_id = Conversions.ToInteger(this.g5.Rows[this.g5.CurrentRow.Index].Cells[0].Value);
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "SELECT * FROM uyelikler WHERE id=@id";
                this.s1.Parameters.Add("@id", this.sec_uyelik_id);
                this.k1 = this.s1.ExecuteReader();
                while (this.k1.Read())
                {
                    this.Button3.Enabled = true;
                    this.cb10.Text = Conversions.ToString(this.deger_getir("bransuyelik", "id", Conversions.ToString(this.k1["bransuyelik"]), "bransuyelik"));
                    this.cb11.Text = Conversions.ToString(this.deger_getir("egitmen", "id", Conversions.ToString(this.k1["egitmen"]), "egitmen"));
                    // Dates come back as objects and are assigned through the pickers' Text, which
                    // parses the string with the current culture.
                    this.date2.Text = Conversions.ToString(this.k1["uyelik_baslangic"]);
                    this.date3.Text = Conversions.ToString(this.k1["uyelik_bitis"]);
                    this.TextBox6.Text = Conversions.ToString(this.k1["ucret"]);
                }

                this.k1.Close();
                this.baglanti.Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds g6 the same way as g5: payment rows with method codes 1 and 2 shown as Nakit
        /// and Kredi Kartı, any other code leaving the cell empty, then a totals row whose amount
        /// cell receives the sum of odenen.
        /// </summary>
        private void odemeleriGriddeGoster()
        {
            DataTable odemeler_table = new DataTable();
            odemeler_table.Columns.Add("id", global::System.Type.GetType("System.String"));
            odemeler_table.Columns.Add("odemetarih", global::System.Type.GetType("System.DateTime"));
            odemeler_table.Columns.Add("odemesekli", global::System.Type.GetType("System.String"));
            odemeler_table.Columns.Add("odenen", global::System.Type.GetType("System.String"));
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT id, odemetarih, odemesekli, odenen FROM odemeler WHERE mid=@mid";
            this.s1.Parameters.Add("@mid", this.musteri_getir(this.cb2.Text));
            this.k1 = this.s1.ExecuteReader();
            while (this.k1.Read())
            {
                DataRow row;
                row = odemeler_table.NewRow();
                row["id"] = this.k1["id"];
                row["odemetarih"] = this.k1["odemetarih"];
                // ConditionalCompareObjectEqual compares the stored code with the string "1" by
                // value, so a numeric 1 matches.
                if (Operators.ConditionalCompareObjectEqual(this.k1["odemesekli"], "1", false))
                    row["odemesekli"] = "Nakit";
                else if (Operators.ConditionalCompareObjectEqual(this.k1["odemesekli"], "2", false))
                    row["odemesekli"] = "Kredi Kartı";
                row["odenen"] = this.k1["odenen"];
                odemeler_table.Rows.Add(row);
            }

            this.k1.Close();
            this.baglanti.Close();
            // TOPLAM: the grid's last row holds the totals; Mono's DataGridView shows no value in its new row.
            odemeler_table.Rows.Add(null, null, null, 0);
            this.g6.Columns.Clear();
            this.g6.DataSource = odemeler_table;
            this.g6.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.g6.Columns[0].Visible = false;
            // Example: payments 100 and 50 plus the totals row's 0 sum to 150, which is shown in
            // red in the last row.
            this.alttoplam = 0;
            foreach (DataRow row in odemeler_table.Rows)
                this.alttoplam = Conversions.ToInteger(this.alttoplam + Conversions.ToDouble(row[3]));
            this.g6.Rows[checked(this.g6.Rows.Count - 1)].Cells[3].Value = this.alttoplam;
            this.g6.Rows[checked(this.g6.Rows.Count - 1)].Cells[3].Style.ForeColor = global::System.Drawing.Color.Red;
        }

        /// <summary>
        /// Deletes the membership in g5's current row after confirmation, then rebuilds g5 and
        /// refreshes the balance message.
        /// </summary>
        private void SilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                this.sl1.Text = "Lütfen müşteri seçiniz!";
            else
            {
                // MsgBox's answer is cast to DialogResult; both enumerations use 1 for OK and 2
                // for Cancel, so the comparison below works. The answer is kept in the form's
                // DialogResult property.
                this.DialogResult = (global::System.Windows.Forms.DialogResult)Interaction.MsgBox("Seçilen üyelik kaydı silinecek." + Environment.NewLine + Environment.NewLine + "Emin misiniz?", MsgBoxStyle.OkCancel, "Üyelik kaydı silme onay");
                if (this.DialogResult == global::System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // On the totals row the id cell is empty and the conversion throws; the
                        // catch puts the exception text in sl1 instead of deleting anything.
                        this.sec_uyelik_id = Conversions.ToInteger(this.g5.Rows[this.g5.CurrentRow.Index].Cells[0].Value);
                        this.baglan();
                        this.s1.Connection = this.baglanti;
                        this.s1.Parameters.Clear();
                        this.s1.CommandText = "DELETE * FROM uyelikler WHERE id=@id";
                        this.s1.Parameters.Add("@id", this.sec_uyelik_id);
                        this.s1.ExecuteNonQuery();
                        this.baglanti.Close();
                        this.sl1.Text = "Silindi...";
                        this.bransuyelikleriGriddeGoster();
                        this.borcAlacakDurumunuGoster();
                    }
                    catch (Exception ex)
                    {
                        this.sl1.Text = ex.Message;
                    }
                }
                else
                {
                    this.sl1.Text = "İptal edildi...";
                }
            }
        }

        /// <summary>
        /// Loads the double-clicked payment into the editors and enables Button29; codes 1 and 2
        /// select the method text, and the totals row or a missing current row ends in the empty
        /// catch.
        /// </summary>
        private void g6_DoubleClick(object sender, global::System.EventArgs e)
        {
            try
            {
                this.sec_odeme_id = Conversions.ToInteger(this.g6.Rows[this.g6.CurrentRow.Index].Cells[0].Value);
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "SELECT * FROM odemeler WHERE id=@id";
                this.s1.Parameters.Add("@id", this.sec_odeme_id);
                this.k1 = this.s1.ExecuteReader();
                while (this.k1.Read())
                {
                    this.Button29.Enabled = true;
                    this.date4.Text = Conversions.ToString(this.k1["odemetarih"]);
                    if (Operators.ConditionalCompareObjectEqual(this.k1["odemesekli"], "1", false))
                        this.cb12.Text = "Nakit";
                    else if (Operators.ConditionalCompareObjectEqual(this.k1["odemesekli"], "2", false))
                        this.cb12.Text = "Kredi Kartı";
                    this.TextBox4.Text = Conversions.ToString(this.k1["odenen"]);
                }

                this.k1.Close();
                this.baglanti.Close();
            }
            catch (Exception ex)
            {
            }
        }

        private void Button29_Click(object sender, EventArgs e)
        {
            this.sl1.Text = "";
            int sekil = 0;
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                this.sl1.Text = "Lütfen müşteriyi giriniz!";
            else if (Operators.CompareString(this.cb12.Text, "", false) == 0)
                this.sl1.Text = "Lütfen ödeme şeklini seçiniz!";
            else if (Operators.CompareString(this.TextBox4.Text, "", false) == 0)
                this.sl1.Text = "Lütfen ödenen tutarı giriniz!";
            else if (!Versioned.IsNumeric(this.TextBox4.Text))
                this.sl1.Text = "Lütfen ödenen tutarı sayı ile giriniz!";
            else
            {
                // ÖDEME ŞEKLİ
                if (Operators.CompareString(this.cb12.Text, "Nakit", false) == 0)
                    sekil = 1;
                if (Operators.CompareString(this.cb12.Text, "Kredi Kartı", false) == 0)
                    sekil = 2;
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                // ÖDEMELER:    id AUTOINCREMENT, islemtarih DATETIME, 
                // odemetarih DATETIME, mid INTEGER, 
                // odemesekli INTEGER, odenen INTEGER
                this.s1.CommandText = "UPDATE odemeler SET odemetarih=@odemetarih, odemesekli=@odemesekli, odenen=@odenen WHERE id=@id";
                this.s1.Parameters.Add("@odemetarih", this.date4.Value.Date);
                this.s1.Parameters.Add("@odemesekli", sekil);
                this.s1.Parameters.Add("@odenen", this.TextBox4.Text);
                this.s1.Parameters.Add("@id", this.sec_odeme_id);
                this.s1.ExecuteNonQuery();
                this.sl1.Text = "Güncellendi...";
                this.baglanti.Close();
                this.odemeleriGriddeGoster();
                this.cb12.Text = "";
                this.cb12.SelectedIndex = -1;
                this.TextBox4.Text = "";
            }
        }

        /// <summary>
        /// Deletes the payment in g6's current row after confirmation, then rebuilds g6 and the
        /// balance message; the totals row's empty id throws and the error text goes to sl1.
        /// </summary>
        private void ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                this.sl1.Text = "Lütfen müşteri seçiniz!";
            else
            {
                this.DialogResult = (global::System.Windows.Forms.DialogResult)Interaction.MsgBox("Seçilen ödeme kaydı silinecek." + Environment.NewLine + Environment.NewLine + "Emin misiniz?", MsgBoxStyle.OkCancel, "Ödeme kaydı silme onay");
                if (this.DialogResult == global::System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        this.sec_odeme_id = Conversions.ToInteger(this.g6.Rows[this.g6.CurrentRow.Index].Cells[0].Value);
                        this.baglan();
                        this.s1.Connection = this.baglanti;
                        this.s1.Parameters.Clear();
                        this.s1.CommandText = "DELETE * FROM odemeler WHERE id=@id";
                        this.s1.Parameters.Add("@id", this.sec_odeme_id);
                        this.s1.ExecuteNonQuery();
                        this.baglanti.Close();
                        this.sl1.Text = "Silindi...";
                        this.odemeleriGriddeGoster();
                        this.borcAlacakDurumunuGoster();
                    }
                    catch (Exception ex)
                    {
                        this.sl1.Text = ex.Message;
                    }
                }
                else
                {
                    this.sl1.Text = "İptal edildi...";
                }
            }
        }

        /// <summary>
        /// Copies the selected customer's phone, mail and note into the text boxes and enables
        /// Button2. With no matching customer the loop body never runs and the boxes keep their
        /// earlier text.
        /// </summary>
        private void musteriBilgileriniGoster()
        {
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT * FROM musteriler WHERE id=@id";
            this.s1.Parameters.Add("@id", this.musteri_getir(this.cb2.Text));
            this.k1 = this.s1.ExecuteReader();
            while (this.k1.Read())
            {
                this.Button2.Enabled = true;
                this.TextBox2.Text = Conversions.ToString(this.k1["telefon"]);
                this.TextBox3.Text = Conversions.ToString(this.k1["mail"]);
                this.TextBox1.Text = Conversions.ToString(this.k1["aciklama"]);
            }

            this.k1.Close();
            this.baglanti.Close();
        }

        /// <summary>
        /// Shows the selected customer's balance in sl1 as total membership fees minus total
        /// payments. Example: fees 500 and payments 300 give a 200 TL debt message, payments 600
        /// give a 100 TL credit message, and equal sums clear the label.
        /// </summary>
        private void borcAlacakDurumunuGoster()
        {
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT SUM(ucret) FROM uyelikler WHERE mid=@id";
            this.s1.Parameters.Add("@id", this.musteri_getir(this.cb2.Text));
            int uyelikUcreti = default, odemeTutari = default;
            // SUM over no rows gives DBNull, which keeps the default 0; ExecuteScalar runs a
            // second time to read the value.
            if (!Information.IsDBNull(this.s1.ExecuteScalar()))
                uyelikUcreti = Conversions.ToInteger(this.s1.ExecuteScalar());
            // s3 takes the payment sum while s1 keeps the fee query, both on the connection that
            // baglan opened; it is left open afterwards.
            this.s3.Connection = this.baglanti;
            this.s3.Parameters.Clear();
            this.s3.CommandText = "SELECT SUM(odenen) FROM odemeler WHERE mid=@id";
            this.s3.Parameters.Add("@id", this.musteri_getir(this.cb2.Text));
            if (!Information.IsDBNull(this.s3.ExecuteScalar()))
                odemeTutari = Conversions.ToInteger(this.s3.ExecuteScalar());
            int borc = checked(uyelikUcreti - odemeTutari);
            if (borc > 0)
                this.sl1.Text = "Müşterinin " + borc.ToString() + " TL borcu var!";
            else if (borc < 0)
                this.sl1.Text = "Müşterinin " + Math.Abs(borc).ToString() + " TL ALACAĞI VAR.";
            else
                this.sl1.Text = "";
        }

        /// <summary>
        /// Builds the account summary in g3: for each customer the total fees, total payments and
        /// their difference, then a totals row with the sum of each column. Button17 is enabled
        /// only inside the loop, so with no customers the export button keeps its previous state.
        /// </summary>
        private void Button4_Click_1(object sender, global::System.EventArgs e)
        {
            this.excelset = "musteriHesap";
            DataTable hesapGenel = new DataTable();
            hesapGenel.Columns.Add("isim", global::System.Type.GetType("System.String"));
            hesapGenel.Columns.Add("uyelikler", global::System.Type.GetType("System.String"));
            hesapGenel.Columns.Add("odemeler", global::System.Type.GetType("System.String"));
            hesapGenel.Columns.Add("kalanborc", global::System.Type.GetType("System.Int32"));
            this.baglan();
            this.s1.Connection = this.baglanti;
            this.s1.Parameters.Clear();
            this.s1.CommandText = "SELECT id,isim FROM musteriler";
            this.k1 = this.s1.ExecuteReader();
            while (this.k1.Read())
            {
                this.Button17.Enabled = true;
                DataRow satir;
                satir = hesapGenel.NewRow();
                satir["isim"] = this.k1["isim"];
                int uyelikUcret;
                int odeme;
                if (!Information.IsDBNull(this.uyelikUcretleriniGetir(this.k1["id"])))
                    uyelikUcret = Conversions.ToInteger(this.uyelikUcretleriniGetir(this.k1["id"]));
                else
                {
                    uyelikUcret = 0;
                }

                if (!Information.IsDBNull(this.odemeleriGetir(this.k1["id"])))
                    odeme = Conversions.ToInteger(this.odemeleriGetir(this.k1["id"]));
                else
                {
                    odeme = 0;
                }

                satir["uyelikler"] = uyelikUcret;
                satir["odemeler"] = odeme;
                satir["kalanborc"] = checked(uyelikUcret - odeme);
                hesapGenel.Rows.Add(satir);
            }

            this.k1.Close();
            this.baglanti.Close();
            // TOPLAM: the grid's last row holds the totals; Mono's DataGridView shows no value in its new row.
            hesapGenel.Rows.Add(null, 0, 0, 0);
            this.g3.Columns.Clear();
            this.g3.DataSource = hesapGenel;
            this.g3.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            // The totals row holds 0 in all three numeric columns, so it does not change the sums.
            // Example: rows (300, 250, 50) and (200, 200, 0) give totals 500, 450 and 50.
            this.alttoplam = 0;
            foreach (DataRow row in hesapGenel.Rows)
                this.alttoplam = Conversions.ToInteger(this.alttoplam + Conversions.ToDouble(row[1]));
            this.g3.Rows[checked(this.g3.Rows.Count - 1)].Cells[1].Value = this.alttoplam;
            this.g3.Rows[checked(this.g3.Rows.Count - 1)].Cells[1].Style.ForeColor = global::System.Drawing.Color.Red;
            // ÖDEMELER
            this.alttoplam = 0;
            foreach (DataRow row in hesapGenel.Rows)
                this.alttoplam = Conversions.ToInteger(this.alttoplam + Conversions.ToDouble(row[2]));
            this.g3.Rows[checked(this.g3.Rows.Count - 1)].Cells[2].Value = this.alttoplam;
            this.g3.Rows[checked(this.g3.Rows.Count - 1)].Cells[2].Style.ForeColor = global::System.Drawing.Color.Red;
            // KALAN TOPLAM
            this.alttoplam = 0;
            foreach (DataRow row in hesapGenel.Rows)
                this.alttoplam = Conversions.ToInteger(this.alttoplam + Conversions.ToDouble(row[3]));
            this.g3.Rows[checked(this.g3.Rows.Count - 1)].Cells[3].Value = this.alttoplam;
            this.g3.Rows[checked(this.g3.Rows.Count - 1)].Cells[3].Style.ForeColor = global::System.Drawing.Color.Red;
        }

        /// <summary>
        /// Sum of membership fees for one customer id, returned as the raw scalar, which is DBNull
        /// when the customer has none. It runs on s3 so it can be called while k1 reads the
        /// customer list.
        /// </summary>
        private object uyelikUcretleriniGetir(object gelen)
        {
            this.baglan();
            this.s3.Connection = this.baglanti;
            this.s3.Parameters.Clear();
            this.s3.CommandText = "SELECT SUM (ucret) FROM uyelikler WHERE mid=@gelen";
            this.s3.Parameters.Add("@gelen", gelen);
            return this.s3.ExecuteScalar();
        }

        /// <summary>
        /// Sum of payments for one customer id as the raw scalar, DBNull when there are none; runs
        /// on s3 for the same reason.
        /// </summary>
        private object odemeleriGetir(object gelen)
        {
            this.baglan();
            this.s3.Connection = this.baglanti;
            this.s3.Parameters.Clear();
            this.s3.CommandText = "SELECT SUM (odenen) FROM odemeler WHERE mid=@gelen";
            this.s3.Parameters.Add("@gelen", gelen);
            return this.s3.ExecuteScalar();
        }

        /// <summary>
        /// Exports the selected customer's memberships: A1 gets a title with the name, row 2 the
        /// column names, and data starts at row 3, so table cell [r][c] goes to Cells[r + 3, c +
        /// 1]. Unlike g5 the sheet has no id column and no totals row.
        /// </summary>
        private void ExceleAktarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable musteriHesap;
            object missing;
            System.Windows.Forms.DialogResult dialogResult;
            // Without a customer only a message is shown, and its OK/Cancel answer is not used.
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                Interaction.MsgBox("Lütfen müşteri seçiniz.", MsgBoxStyle.OkCancel, "Müşteri seçim yapınız");
            else
            {
                // 
                // Excel kısmı
                // 
                missing = Missing.Value;
                var excelApp = new Microsoft.Office.Interop.Excel.Application();
                var excelWorkBook = excelApp.Workbooks.Add(missing);
                var excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkBook.Sheets["sayfa1"];
                musteriHesap = new DataTable();
                musteriHesap.Columns.Add("bransuyelik", global::System.Type.GetType("System.String"));
                musteriHesap.Columns.Add("egitmen", global::System.Type.GetType("System.String"));
                musteriHesap.Columns.Add("uyelik_baslangic", global::System.Type.GetType("System.DateTime"));
                musteriHesap.Columns.Add("uyelik_bitis", global::System.Type.GetType("System.DateTime"));
                musteriHesap.Columns.Add("ucret", global::System.Type.GetType("System.String"));
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "SELECT bransuyelik, egitmen, uyelik_baslangic, uyelik_bitis, ucret FROM uyelikler WHERE mid=@mid";
                this.s1.Parameters.Add("@mid", this.musteri_getir(this.cb2.Text));
                this.k1 = this.s1.ExecuteReader();
                while (this.k1.Read())
                {
                    DataRow satir;
                    satir = musteriHesap.NewRow();
                    satir["bransuyelik"] = this.deger_getir("bransuyelik", "id", Conversions.ToString(this.k1["bransuyelik"]), "bransuyelik");
                    satir["egitmen"] = this.deger_getir("egitmen", "id", Conversions.ToString(this.k1["egitmen"]), "egitmen");
                    satir["uyelik_baslangic"] = this.k1["uyelik_baslangic"];
                    satir["uyelik_bitis"] = this.k1["uyelik_bitis"];
                    satir["ucret"] = this.k1["ucret"];
                    musteriHesap.Rows.Add(satir);
                }

                this.k1.Close();
                this.baglanti.Close();
                excelSheet.Cells[1, 1] = this.cb2.Text + " Üyelik listesi";
                excelSheet.Cells[2, 1] = "bransuyelik";
                excelSheet.Cells[2, 2] = "egitmen";
                excelSheet.Cells[2, 3] = "uyelik_baslangic";
                excelSheet.Cells[2, 4] = "uyelik_bitis";
                excelSheet.Cells[2, 5] = "ucret";
                for (int row = 0; row < musteriHesap.Rows.Count; row++)
                {
                    for (int column = 0; column < musteriHesap.Columns.Count; column++)
                        excelSheet.Cells[row + 3, column + 1] = musteriHesap.Rows[row][column];
                }

                this.sd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                this.sd1.Title = "Lütfen kaydedeceğiniz dosya ismini yazınız...";
                this.sd1.Filter = "Test-Dosyaları(*.xls)|*.xls";
                dialogResult = this.sd1.ShowDialog();
                if (dialogResult == global::System.Windows.Forms.DialogResult.Cancel)
                {
                    excelWorkBook.Close(false, Missing.Value, Missing.Value);
                    excelApp.Quit();
                    this.sl1.Text = "İptal edildi!";
                }
                else if (Operators.CompareString(this.sd1.FileName, null, false) == 0)
                    this.sl1.Text = "Liste kaydedilmedi...";
                else
                {
                    excelSheet.SaveAs(this.sd1.FileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    excelWorkBook.Close(Missing.Value, Missing.Value, Missing.Value);
                    excelApp.Quit();
                    this.releaseObject(excelApp);
                    this.releaseObject(excelWorkBook);
                    this.releaseObject(excelSheet);
                    this.sl1.Text = "Kaydedildi...";
                }
            }
        }

        /// <summary>
        /// Exports the selected customer's payments in the same layout as the membership export:
        /// title in A1, column names in row 2, data from row 3, with method codes 1 and 2 written
        /// as Nakit and Kredi Kartı.
        /// </summary>
        private void ExceleAktarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DataTable musteriHesap;
            object missing;
            System.Windows.Forms.DialogResult dialogResult;
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                Interaction.MsgBox("Lütfen müşteri seçiniz.", MsgBoxStyle.OkCancel, "Müşteri seçim yapınız");
            else
            {
                // 
                // Excel kısmı
                // 
                missing = Missing.Value;
                var excelApp = new Microsoft.Office.Interop.Excel.Application();
                var excelWorkBook = excelApp.Workbooks.Add(missing);
                var excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkBook.Sheets["sayfa1"];
                musteriHesap = new DataTable();
                musteriHesap.Columns.Add("odemetarih", global::System.Type.GetType("System.DateTime"));
                musteriHesap.Columns.Add("odemesekli", global::System.Type.GetType("System.String"));
                musteriHesap.Columns.Add("odenen", global::System.Type.GetType("System.String"));
                this.baglan();
                this.s1.Connection = this.baglanti;
                this.s1.Parameters.Clear();
                this.s1.CommandText = "SELECT odemetarih, odemesekli, odenen FROM odemeler WHERE mid=@mid";
                this.s1.Parameters.Add("@mid", this.musteri_getir(this.cb2.Text));
                this.k1 = this.s1.ExecuteReader();
                while (this.k1.Read())
                {
                    DataRow satir;
                    satir = musteriHesap.NewRow();
                    satir["odemetarih"] = this.k1["odemetarih"];
                    if (Operators.ConditionalCompareObjectEqual(this.k1["odemesekli"], "1", false))
                        satir["odemesekli"] = "Nakit";
                    else if (Operators.ConditionalCompareObjectEqual(this.k1["odemesekli"], "2", false))
                        satir["odemesekli"] = "Kredi Kartı";
                    satir["odenen"] = this.k1["odenen"];
                    musteriHesap.Rows.Add(satir);
                }

                this.k1.Close();
                this.baglanti.Close();
                excelSheet.Cells[1, 1] = this.cb2.Text + " Ödeme listesi";
                excelSheet.Cells[2, 1] = "odemetarih";
                excelSheet.Cells[2, 2] = "odemesekli";
                excelSheet.Cells[2, 3] = "odenen";
                for (int row = 0; row < musteriHesap.Rows.Count; row++)
                {
                    for (int column = 0; column < musteriHesap.Columns.Count; column++)
                        excelSheet.Cells[row + 3, column + 1] = musteriHesap.Rows[row][column];
                }

                this.sd1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                this.sd1.Title = "Lütfen kaydedeceğiniz dosya ismini yazınız...";
                this.sd1.Filter = "Test-Dosyaları(*.xls)|*.xls";
                dialogResult = this.sd1.ShowDialog();
                if (dialogResult == global::System.Windows.Forms.DialogResult.Cancel)
                {
                    excelWorkBook.Close(false, Missing.Value, Missing.Value);
                    excelApp.Quit();
                    this.sl1.Text = "İptal edildi!";
                }
                else if (Operators.CompareString(this.sd1.FileName, null, false) == 0)
                    this.sl1.Text = "Liste kaydedilmedi...";
                else
                {
                    excelSheet.SaveAs(this.sd1.FileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    excelWorkBook.Close(Missing.Value, Missing.Value, Missing.Value);
                    excelApp.Quit();
                    this.releaseObject(excelApp);
                    this.releaseObject(excelWorkBook);
                    this.releaseObject(excelSheet);
                    this.sl1.Text = "Kaydedildi...";
                }
            }
        }

        /// <summary>
        /// Compares a code derived from the drive serial number with the value in row 1 of lisans.
        /// The code is the MD5 hex of K + serial + G with its last 27 of 32 characters removed,
        /// leaving the first 5. Saving is blocked (Button1 disabled, lisans form shown) only when
        /// that code differs and there are more than kayitLimit customers; AndObject evaluates both
        /// sides, so the lookup and the count always run.
        /// </summary>
        private void lisansKontrol()
        {
            var sayisalKod = "K" + this.GetDriveSerialNumber() + "G";
            string md5Kod = this.sifreleMD5(sayisalKod);
            md5Kod = md5Kod.Remove(md5Kod.Length - 27, 27);
            if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(md5Kod, this.deger_getir("lisans", "id", "1", "lisans"), false), this.musteriSayi() > kayitLimit)))
            {
                this.Button1.Enabled = false;
                FitnessUyeTakip.My.MyProject.Forms.lisans.Show();
            }
        }

        /// <summary>
        /// Returns the MD5 of the ASCII bytes of gelen as 32 lowercase hex characters, two per byte
        /// from the "x2" format; characters outside ASCII turn into '?' before hashing.
        /// </summary>
        public string sifreleMD5(string gelen)
        {
            byte[] asciidenBytelara = System.Text.Encoding.ASCII.GetBytes(gelen);
            byte[] hash;
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            hash = md5.ComputeHash(asciidenBytelara);
            var sb = new System.Text.StringBuilder();
            int i = 0;
            while (i < hash.Length)
            {
                sb.Append(hash[i].ToString("x2"));
                i = checked(i + 1);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Uses a late-bound Scripting.FileSystemObject to find the drive holding the application's
        /// base directory and returns its serial number as decimal text, or -1 when the drive is
        /// not ready, which makes the licence input K-1G.
        /// </summary>
        public string GetDriveSerialNumber()
        {
            long SerialNum;
            object oDrv;
            object fso = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Scripting.FileSystemObject", ""));
            string text;
            oDrv = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(fso, null, "GetDrive", new object[] { RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(fso, null, "GetDriveName", new object[] { AppDomain.CurrentDomain.BaseDirectory }, null, null, null)) }, null, null, null));
            if (Conversions.ToBoolean(NewLateBinding.LateGet(oDrv, null, "IsReady", new object[0], null, null, null)))
                SerialNum = Conversions.ToLong(NewLateBinding.LateGet(oDrv, null, "SerialNumber", new object[0], null, null, null));
            else
            {
                SerialNum = -1L;
            }

            oDrv = null;
            fso = null;
            text = Conversions.ToString(SerialNum);
            return text;
        }

        /// <summary>
        /// Counts customers on s3 and leaves the connection open, so it works between other steps
        /// without closing anything.
        /// </summary>
        private int musteriSayi()
        {
            this.baglan();
            this.s3.Connection = this.baglanti;
            this.s3.Parameters.Clear();
            this.s3.CommandText = "SELECT COUNT(id) FROM musteriler";
            return Conversions.ToInteger(this.s3.ExecuteScalar());
        }

        /// <summary>
        /// After confirmation, deletes the selected customer together with all payments and
        /// memberships and then clears the first tab. Rows go children first, payments,
        /// memberships, then the customer, all on one open connection; on a failure the connection
        /// is closed and the error shown. Finally Button1 is enabled again when the count is at or
        /// below kayitLimit, undoing a licence block.
        /// </summary>
        private void Button10_Click(object sender, global::System.EventArgs e)
        {
            if (Operators.CompareString(this.cb2.Text, "", false) == 0)
                this.sl1.Text = "Lütfen müşteri seçiniz!";
            else
            {
                this.DialogResult = (global::System.Windows.Forms.DialogResult)Interaction.MsgBox("Seçilen müşteri, üyelik ve ödemeleriyle birlikte tamamen silinecek." + Environment.NewLine + Environment.NewLine + "Emin misiniz?", MsgBoxStyle.OkCancel, "Müşteri silme onay");
                if (this.DialogResult == global::System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // The id is looked up again from cb2 here instead of relying on the
                        // earlier selection.
                        this.musteriid = this.musteri_getir(this.cb2.Text);
                        // ÖDEMELERİ SİL
                        this.baglan();
                        this.s1.Connection = this.baglanti;
                        this.s1.Parameters.Clear();
                        this.s1.CommandText = "DELETE * FROM odemeler WHERE mid=@mid";
                        this.s1.Parameters.Add("@mid", this.musteriid);
                        this.s1.ExecuteNonQuery();
                        // ÜYELİKLERİ SİL
                        this.s2.Connection = this.baglanti;
                        this.s2.Parameters.Clear();
                        this.s2.CommandText = "DELETE * FROM uyelikler WHERE mid=@mid";
                        this.s2.Parameters.Add("@mid", this.musteriid);
                        this.s2.ExecuteNonQuery();
                        // MÜŞTERİLERİ SİL
                        this.s3.Connection = this.baglanti;
                        this.s3.Parameters.Clear();
                        this.s3.CommandText = "DELETE * FROM musteriler WHERE id=@mid";
                        this.s3.Parameters.Add("@mid", this.musteriid);
                        this.s3.ExecuteNonQuery();
                        this.baglanti.Close();
                        this.sl1.Text = "Müşteri tamamen silindi...";
                        this.musteriListele();
                        this.cb2.Text = "";
                        this.TextBox1.Text = "";
                        this.TextBox2.Text = "";
                        this.TextBox3.Text = "";
                        // The grids are unbound rather than rebuilt, since no customer is selected
                        // any more.
                        this.g5.Columns.Clear();
                        this.g5.DataSource = null;
                        this.g6.Columns.Clear();
                        this.g6.DataSource = null;
                    }
                    catch (Exception ex)
                    {
                        this.baglanti.Close();
                        this.sl1.Text = ex.Message;
                    }
                    if (this.musteriSayi() <= kayitLimit)
                        this.Button1.Enabled = true;
                }
            }
        }
    }
}
