/*
 * Tests the payment part of the customer tab with one registered customer. AddPayment stores into
 * odemeler, and g6 lists index, date from date4, type by name and amount, followed by a totals
 * row. Button29 updates a double-clicked row, and ToolStripMenuItem1 deletes after a Dialog
 * answer.
 */
using System;
using Xunit;

namespace FitnessUyeTakip.Tests
{
	public class PaymentTests : IDisposable
	{
		private readonly Form1 form = Session.LogIn();

		public PaymentTests()
		{
			form.Register("Ayşe Öztürk");
		}

		public void Dispose()
		{
			form.Close();
		}

		[Fact]
		public void AddStoresNakitAs1AndKrediKartiAs2AndShowsThemByName()
		{
			form.Pick("Ayşe Öztürk");
			form.date4.Value = new DateTime(2026, 12, 10);
			form.AddPayment("Nakit", "200");
			form.AddPayment("Kredi Kartı", "350");

			Assert.Equal("Kaydedildi...", form.sl1.Text);
			// group_concat joins the stored type codes with commas: Nakit is stored as 1 and Kredi
			// Kartı as 2, while g6 shows the names.
			Assert.Equal("1,2", Database.Scalar("SELECT group_concat(odemesekli) FROM odemeler"));
			Assert.Equal(new object[] { "1", new DateTime(2026, 12, 10), "Nakit", "200" }, form.g6.Row(0));
			Assert.Equal("Kredi Kartı", form.g6.Rows[1].Cells[2].Value);
			// The totals row reads 200 + 350 = 550.
			Assert.Equal("550", form.g6.Rows[2].Cells[3].Value);
		}

		[Fact]
		public void AddRefusesAMissingCustomerTypeOrAmountAndAnAmountThatIsNotANumber()
		{
			// No customer is picked yet, so the customer message comes first.
			form.AddPayment("Nakit", "200");
			Assert.Equal("Lütfen müşteriyi giriniz!", form.sl1.Text);
			form.Pick("Ayşe Öztürk");
			form.AddPayment("", "200");
			Assert.Equal("Lütfen ödeme şeklini seçiniz!", form.sl1.Text);
			form.AddPayment("Nakit", "");
			Assert.Equal("Lütfen ödenen tutarı giriniz!", form.sl1.Text);
			form.AddPayment("Nakit", "iki yüz");
			Assert.Equal("Lütfen ödenen tutarı sayı ile giriniz!", form.sl1.Text);

			Assert.Equal(0L, Database.Scalar("SELECT COUNT(*) FROM odemeler"));
		}

		[Fact]
		public void DoubleClickLoadsThePaymentAndUpdateStoresItsChanges()
		{
			form.Pick("Ayşe Öztürk");
			form.AddPayment("Nakit", "200");

			form.g6.DoubleClickRow(0);
			Assert.True(form.Button29.Enabled);
			Assert.Equal(new[] { "Nakit", "200" }, new[] { form.cb12.Text, form.TextBox4.Text });

			form.cb12.Choose("Kredi Kartı");
			form.TextBox4.Text = "250";
			form.Button29.PerformClick();

			Assert.Equal("Güncellendi...", form.sl1.Text);
			// date4 was not set in this test, so the date shows as today.
			Assert.Equal(new object[] { "1", DateTime.Today, "Kredi Kartı", "250" }, form.g6.Row(0));
		}

		[Fact]
		public void SilAsksFirstAndOnOkDeletesThePaymentAndShowsTheBalanceAgain()
		{
			form.Pick("Ayşe Öztürk");
			form.AddPayment("Nakit", "200");
			form.AddPayment("Kredi Kartı", "350");
			// Row 1 is the 350 card payment chosen for deletion.
			form.g6.CurrentCell = form.g6.Rows[1].Cells[1];

			using (Dialog confirm = new Dialog("OK"))
			{
				form.ToolStripMenuItem1.PerformClick();
				Assert.Equal("Seçilen ödeme kaydı silinecek." + Environment.NewLine + Environment.NewLine + "Emin misiniz?", confirm.Message);
			}
			// The 200 cash payment remains, against no fees, which leaves a 200 credit.
			Assert.Equal("Müşterinin 200 TL ALACAĞI VAR.", form.sl1.Text);
			Assert.Equal(2, form.g6.Rows.Count);
			Assert.Equal("Nakit", form.g6.Rows[0].Cells[2].Value);
		}
	}
}
