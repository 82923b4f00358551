/*
 * Tests the list and account reports on TabPage4 and their tab-separated exports. The constructor
 * removes the temp file, defines a branch and trainer, and registers two customers, only one of
 * them with phone and mail. Button14 fills g3 with customers, Button4 fills it with accounts, and
 * Button17 saves whatever g3 shows. The two ExceleAktar menu items save the picked customer's
 * memberships or payments, with Dialog answering the save prompt with Save or Cancel and a path.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace FitnessUyeTakip.Tests
{
	public class ReportTests : IDisposable
	{
		private readonly Form1 form = Session.LogIn();

		private readonly string file = Path.Combine(Path.GetTempPath(), "FitnessUyeTakip.Tests.xls");

		public ReportTests()
		{
			// Starting without the file lets File.Exists show whether Cancel wrote anything.
			File.Delete(file);
			form.Define("Pilates", "Zeynep Kaya");
			form.TextBox2.Text = "05551112233";
			form.Register("Ayşe Öztürk", "ayse@ornek.com");
			form.Register("Mehmet Yılmaz");
		}

		public void Dispose()
		{
			form.Close();
			File.Delete(file);
		}

		[Fact]
		public void TheCustomerListIsShownAndExportedToTheChosenFileOrNotAtAllWhenCancelled()
		{
			form.TabControl1.SelectedTab = form.TabPage4;
			form.Button14.PerformClick();
			Assert.Equal(2, form.g3.Rows.Count);
			Assert.Equal("Mehmet Yılmaz", form.g3.Rows[1].Cells["isim"].Value);
			// A branch added in between closes the database connection that Button14 left open.
			form.cb3.Text = "Yoga";
			form.Button6.PerformClick();

			using (new Dialog("Cancel", ""))
			{
				form.Button17.PerformClick();
			}
			Assert.Equal("İptal edildi!", form.sl1.Text);
			Assert.False(File.Exists(file));

			using (new Dialog("Save", file))
			{
				form.Button17.PerformClick();
			}
			Assert.Equal("Kaydedildi...", form.sl1.Text);
			string[] lines = File.ReadAllLines(file);
			// The file holds a header plus one line per customer; each line begins with the
			// registration date, which varies, hence EndsWith.
			Assert.Equal(3, lines.Length);
			Assert.Equal("Üyelik Tarihi\tİsim\tMail\tTelefon\tNotlar", lines[0]);
			Assert.EndsWith("\tAyşe Öztürk\tayse@ornek.com\t05551112233\t", lines[1]);
			Assert.EndsWith("\tMehmet Yılmaz\t\t\t", lines[2]);
		}

		[Fact]
		public void TheAccountsShowEachCustomersFeesPaymentsAndBalanceWithTotalsAndAreExported()
		{
			form.Pick("Ayşe Öztürk");
			form.AddMembership("Pilates", "Zeynep Kaya", "800");
			form.AddPayment("Nakit", "200");
			form.Pick("Mehmet Yılmaz");
			form.AddPayment("Nakit", "100");
			form.TabControl1.SelectedTab = form.TabPage4;

			form.Button4.PerformClick();
			// Each balance is fees minus payments: 800 − 200 = 600 and 0 − 100 = −100. The
			// nameless totals row shows 800 − 300 = 500 in red. Balances are numbers while the
			// sums are strings.
			Assert.Equal(new object[] { "Ayşe Öztürk", "800", "200", 600 }, form.g3.Row(0));
			Assert.Equal(new object[] { "Mehmet Yılmaz", "0", "100", -100 }, form.g3.Row(1));
			Assert.Equal(new object[] { DBNull.Value, "800", "300", 500 }, form.g3.Row(2));
			Assert.Equal(Color.Red, form.g3.Rows[2].Cells[3].Style.ForeColor);

			using (new Dialog("Save", file))
			{
				form.Button17.PerformClick();
			}
			// The export holds only the header and the two customer rows; the totals row is left
			// out.
			Assert.Equal(new[] { "İsim\tÜyelik Ücretleri\tÖdemeler\tKalan Borc", "Ayşe Öztürk\t800\t200\t600", "Mehmet Yılmaz\t0\t100\t-100" }, File.ReadAllLines(file));
		}

		[Fact]
		public void ExceleAktarOfG5WritesThePickedCustomersMemberships()
		{
			form.Pick("Ayşe Öztürk");
			form.date2.Value = new DateTime(2026, 12, 1);
			form.date3.Value = new DateTime(2027, 6, 1);
			form.AddMembership("Pilates", "Zeynep Kaya", "500");

			using (new Dialog("Save", file))
			{
				form.ExceleAktarToolStripMenuItem.PerformClick();
			}
			// The first line names the customer and the list, and the second carries the stored
			// column names; dates are written in DateTime's default string form.
			Assert.Equal(new[] { "Ayşe Öztürk Üyelik listesi", "bransuyelik\tegitmen\tuyelik_baslangic\tuyelik_bitis\tucret", "Pilates\tZeynep Kaya\t" + new DateTime(2026, 12, 1) + "\t" + new DateTime(2027, 6, 1) + "\t500" }, File.ReadAllLines(file));
		}

		[Fact]
		public void ExceleAktarOfG6WritesThePickedCustomersPaymentsWithTheirTypeByName()
		{
			form.Pick("Ayşe Öztürk");
			form.date4.Value = new DateTime(2026, 12, 10);
			form.AddPayment("Nakit", "200");
			form.AddPayment("Kredi Kartı", "350");

			using (new Dialog("Save", file))
			{
				form.ExceleAktarToolStripMenuItem1.PerformClick();
			}
			// This is the same default date string the export writes.
			string paid = new DateTime(2026, 12, 10).ToString();
			Assert.Equal(new[] { "Ayşe Öztürk Ödeme listesi", "odemetarih\todemesekli\todenen", paid + "\tNakit\t200", paid + "\tKredi Kartı\t350" }, File.ReadAllLines(file));
		}

		[Fact]
		public void ExceleAktarWithNoCustomerPickedAsksForOne()
		{
			// With no customer picked, a message box asks for one and no file is written.
			using (Dialog message = new Dialog("OK"))
			{
				form.ExceleAktarToolStripMenuItem1.PerformClick();
				Assert.Equal("Lütfen müşteri seçiniz.", message.Message);
			}
			Assert.False(File.Exists(file));
		}
	}
}
