/*
 * Exercises the customer tab of Form1 through xUnit. Each test gets its own logged-in form from
 * Session.LogIn and drives it with the Register, Pick, AddMembership and AddPayment helpers. It
 * then checks the status bar sl1, the cb2 customer list, the g5 and g6 grids, and table counts
 * read back through Database.Scalar. Dispose closes the form after every test, so no form outlives
 * its test.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace FitnessUyeTakip.Tests
{
	public class CustomerTests : IDisposable
	{
		/// <summary>
		/// The initializer runs once per test, because xUnit builds a new class instance for each
		/// Fact.
		/// </summary>
		private readonly Form1 form = Session.LogIn();

		public void Dispose()
		{
			form.Close();
		}

		[Fact]
		public void RegisterStoresTheCustomerAndListsHimInCb2()
		{
			form.TextBox2.Text = "05551112233";
			form.TextBox1.Text = "ilk üye";
			form.Register("Ayşe Öztürk", "ayse@ornek.com");

			Assert.Equal("Kaydedildi...", form.sl1.Text);
			Assert.Equal(new object[] { "Ayşe Öztürk" }, form.cb2.Items.Cast<object>());
			Assert.Equal("", form.TextBox3.Text);
		}

		[Fact]
		public void RegisterRefusesAnEmptyNameAnExistingNameAndABadMail()
		{
			form.Register("");
			Assert.Equal("Lütfen müşteri ismi giriniz!", form.sl1.Text);

			form.Register("Ayşe Öztürk");
			form.Register("Ayşe Öztürk");
			Assert.Equal("Bu isim zaten mevcut. Lütfen başka bir isim giriniz.", form.sl1.Text);
			Assert.True(form.isim_cift_kontrol("AYŞE ÖZTÜRK"));

			form.Register("Mehmet Yılmaz", "mehmet@");
			Assert.Equal("Lütfen geçerli bir mail adresi giriniz!", form.sl1.Text);
			// Only the first valid registration reached musteriler; the empty, duplicate and
			// bad-mail attempts stored nothing. COUNT(*) comes back as a long.
			Assert.Equal(1L, Database.Scalar("SELECT COUNT(*) FROM musteriler"));
		}

		[Fact]
		public void PickingACustomerShowsHisDetailsMembershipsPaymentsTotalsAndDebt()
		{
			form.Define("Pilates", "Zeynep Kaya");
			form.TextBox2.Text = "05551112233";
			form.TextBox1.Text = "ilk üye";
			form.Register("Ayşe Öztürk", "ayse@ornek.com");
			form.Register("Mehmet Yılmaz");
			form.Pick("Ayşe Öztürk");
			form.AddMembership("Pilates", "Zeynep Kaya", "500");
			form.AddMembership("Pilates", "Zeynep Kaya", "300");
			form.AddPayment("Nakit", "200");

			// A customer with no memberships or payments leaves sl1 empty, so the debt message
			// checked at the end comes from picking again, not from the earlier adds.
			form.Pick("Mehmet Yılmaz");
			Assert.Equal("", form.sl1.Text);
			form.Pick("Ayşe Öztürk");

			Assert.Equal(new[] { "05551112233", "ayse@ornek.com", "ilk üye" }, new[] { form.TextBox2.Text, form.TextBox3.Text, form.TextBox1.Text });
			// Two memberships plus a totals row give three rows, and 500 + 300 = 800 shows in red
			// in the totals fee column. The single 200 payment plus its totals row fills g6, and
			// 800 − 200 = 600 is the debt reported.
			Assert.Equal(3, form.g5.Rows.Count);
			Assert.Equal("800", form.g5.Rows[2].Cells[5].Value);
			Assert.Equal(Color.Red, form.g5.Rows[2].Cells[5].Style.ForeColor);
			Assert.Equal("200", form.g6.Rows[1].Cells[3].Value);
			Assert.Equal(Color.Red, form.g6.Rows[1].Cells[3].Style.ForeColor);
			Assert.Equal("Müşterinin 600 TL borcu var!", form.sl1.Text);
		}

		[Fact]
		public void TheStatusBarSaysTheCreditOfACustomerWhoPaidMore()
		{
			form.Define("Pilates", "Zeynep Kaya");
			form.Register("Ayşe Öztürk");
			form.Register("Mehmet Yılmaz");
			form.Pick("Ayşe Öztürk");
			form.AddMembership("Pilates", "Zeynep Kaya", "300");
			form.AddPayment("Kredi Kartı", "500");

			// Picking away and back recomputes the balance: 500 paid against a 300 fee leaves a
			// 200 credit.
			form.Pick("Mehmet Yılmaz");
			form.Pick("Ayşe Öztürk");

			Assert.Equal("Müşterinin 200 TL ALACAĞI VAR.", form.sl1.Text);
		}

		[Fact]
		public void UpdateStoresTheCustomersNewDetails()
		{
			form.Register("Ayşe Öztürk", "ayse@ornek.com");
			form.Pick("Ayşe Öztürk");
			form.TextBox2.Text = "05550000001";
			form.TextBox3.Text = "ayse@yeni.com";
			// Button2 saves the edited phone and mail, and picking again reloads them from the
			// database.
			form.Button2.PerformClick();

			Assert.Equal("Güncellendi...", form.sl1.Text);
			form.Pick("Ayşe Öztürk");
			Assert.Equal("05550000001", form.TextBox2.Text);
			Assert.Equal("ayse@yeni.com", form.TextBox3.Text);
		}

		[Fact]
		public void DeleteAsksFirstAndOnOkRemovesTheCustomerWithHisMembershipsAndPayments()
		{
			form.Define("Pilates", "Zeynep Kaya");
			form.Register("Ayşe Öztürk");
			form.Register("Mehmet Yılmaz");
			form.Pick("Ayşe Öztürk");
			form.AddMembership("Pilates", "Zeynep Kaya", "500");
			form.AddPayment("Nakit", "200");

			// With Cancel answered the customer must remain, so cb2 still lists two names.
			using (Dialog confirm = new Dialog("Cancel"))
			{
				form.Button10.PerformClick();
				Assert.Equal("Seçilen müşteri, üyelik ve ödemeleriyle birlikte tamamen silinecek." + Environment.NewLine + Environment.NewLine + "Emin misiniz?", confirm.Message);
			}
			Assert.Equal(2, form.cb2.Items.Count);

			using (Dialog confirm = new Dialog("OK"))
			{
				form.Button10.PerformClick();
				Assert.True(confirm.Answered);
			}
			Assert.Equal("Müşteri tamamen silindi...", form.sl1.Text);
			Assert.Equal(new object[] { "Mehmet Yılmaz" }, form.cb2.Items.Cast<object>());
			// Deleting the customer also removed its membership and payment rows.
			Assert.Equal(0L, Database.Scalar("SELECT COUNT(*) FROM uyelikler"));
			Assert.Equal(0L, Database.Scalar("SELECT COUNT(*) FROM odemeler"));

			// A name typed over the picked one: the customer picked before stays.
			form.Pick("Mehmet Yılmaz");
			form.cb2.Text = "Ayşe Öztürk";
			using (new Dialog("OK"))
			{
				form.Button10.PerformClick();
			}
			Assert.Equal(new object[] { "Mehmet Yılmaz" }, form.cb2.Items.Cast<object>());
		}
	}
}
