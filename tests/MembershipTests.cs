/*
 * Tests the membership part of the customer tab. The constructor defines two branches with their
 * trainers and registers one customer; each test picks that customer, adds memberships with date2
 * and date3 as start and end, and reads g5 through the Row and DoubleClickRow helpers. Updates go
 * through Button3 after a double-click fills the boxes, and deletes go through
 * SilToolStripMenuItem behind a Dialog answer.
 */
using System;
using System.Drawing;
using Xunit;

namespace FitnessUyeTakip.Tests
{
	public class MembershipTests : IDisposable
	{
		private readonly Form1 form = Session.LogIn();

		public MembershipTests()
		{
			form.Define("Pilates", "Zeynep Kaya");
			form.Define("Fitness", "Ali Veli");
			form.Register("Ayşe Öztürk");
		}

		public void Dispose()
		{
			form.Close();
		}

		[Fact]
		public void AddStoresTheMembershipAndShowsItInG5()
		{
			form.Pick("Ayşe Öztürk");
			form.date2.Value = new DateTime(2026, 12, 1);
			form.date3.Value = new DateTime(2027, 6, 1);
			form.AddMembership("Pilates", "Zeynep Kaya", "500");

			Assert.Equal("Kaydedildi...", form.sl1.Text);
			// Row 0 holds index, branch, trainer, start, end and fee, and row 1 is the totals row,
			// whose fee equals the single 500.
			Assert.Equal(new object[] { "1", "Pilates", "Zeynep Kaya", new DateTime(2026, 12, 1), new DateTime(2027, 6, 1), "500" }, form.g5.Row(0));
			Assert.Equal("500", form.g5.Rows[1].Cells[5].Value);
		}

		[Fact]
		public void AddRefusesAMissingCustomerBranchTrainerOrFeeAndAFeeThatIsNotANumber()
		{
			// No customer is picked yet, so the customer check fails first; each later call fills
			// one more field.
			form.AddMembership("Pilates", "Zeynep Kaya", "500");
			Assert.Equal("Lütfen müşteriyi giriniz!", form.sl1.Text);
			form.Pick("Ayşe Öztürk");
			form.AddMembership("", "Zeynep Kaya", "500");
			Assert.Equal("Lütfen branş/üyelik seçiniz!", form.sl1.Text);
			form.AddMembership("Pilates", "", "500");
			Assert.Equal("Lütfen eğitmen seçiniz!", form.sl1.Text);
			form.AddMembership("Pilates", "Zeynep Kaya", "");
			Assert.Equal("Lütfen ücreti giriniz!", form.sl1.Text);
			form.AddMembership("Pilates", "Zeynep Kaya", "beş yüz");
			Assert.Equal("Lütfen ücreti rakamla giriniz!", form.sl1.Text);
			// A fee that is not a number also turns TextBox6 Tomato.
			Assert.Equal(Color.Tomato, form.TextBox6.BackColor);

			Assert.Equal(0L, Database.Scalar("SELECT COUNT(*) FROM uyelikler"));
		}

		[Fact]
		public void DoubleClickLoadsTheMembershipAndUpdateStoresItsChanges()
		{
			form.Pick("Ayşe Öztürk");
			form.date3.Value = new DateTime(2027, 6, 1);
			form.AddMembership("Pilates", "Zeynep Kaya", "500");

			form.g5.DoubleClickRow(0);
			Assert.True(form.Button3.Enabled);
			Assert.Equal(new[] { "Pilates", "Zeynep Kaya", "500" }, new[] { form.cb10.Text, form.cb11.Text, form.TextBox6.Text });
			Assert.Equal(new DateTime(2027, 6, 1), form.date3.Value);

			form.cb10.Choose("Fitness");
			form.cb11.Choose("Ali Veli");
			form.date3.Value = new DateTime(2027, 12, 1);
			form.TextBox6.Text = "450";
			form.Button3.PerformClick();

			Assert.Equal("Güncellendi...", form.sl1.Text);
			// Only date3 was set in this test, so the start date shows as today.
			Assert.Equal(new object[] { "1", "Fitness", "Ali Veli", DateTime.Today, new DateTime(2027, 12, 1), "450" }, form.g5.Row(0));
		}

		[Fact]
		public void SilAsksFirstAndOnOkDeletesTheMembershipAndShowsTheBalanceAgain()
		{
			form.Pick("Ayşe Öztürk");
			form.AddMembership("Pilates", "Zeynep Kaya", "500");
			form.AddMembership("Fitness", "Ali Veli", "300");
			// Row 0, the 500 membership, is the one chosen for deletion.
			form.g5.CurrentCell = form.g5.Rows[0].Cells[1];

			using (Dialog confirm = new Dialog("Cancel"))
			{
				form.SilToolStripMenuItem.PerformClick();
				Assert.Equal("Seçilen üyelik kaydı silinecek." + Environment.NewLine + Environment.NewLine + "Emin misiniz?", confirm.Message);
			}
			// Cancel keeps both memberships plus the totals row.
			Assert.Equal("İptal edildi...", form.sl1.Text);
			Assert.Equal(3, form.g5.Rows.Count);

			using (new Dialog("OK"))
			{
				form.SilToolStripMenuItem.PerformClick();
			}
			// Only the 300 membership remains, against no payments, giving a 300 debt.
			Assert.Equal("Müşterinin 300 TL borcu var!", form.sl1.Text);
			Assert.Equal(2, form.g5.Rows.Count);
			Assert.Equal("Fitness", form.g5.Rows[0].Cells[1].Value);
			Assert.Equal("300", form.g5.Rows[1].Cells[5].Value);
		}

		// After an add or an update the boxes are empty, and picking the same item again fills them.
		[Fact]
		public void TheSameBranchTrainerAndPaymentTypeCanBePickedAgainAfterAnAddOrUpdate()
		{
			form.Pick("Ayşe Öztürk");
			form.AddMembership("Pilates", "Zeynep Kaya", "500");
			form.AddMembership("Pilates", "Zeynep Kaya", "300");
			form.g5.DoubleClickRow(0);
			form.Button3.PerformClick();
			form.AddMembership("Pilates", "Zeynep Kaya", "200");
			form.AddPayment("Nakit", "200");
			form.AddPayment("Nakit", "100");
			form.g6.DoubleClickRow(0);
			form.Button29.PerformClick();
			form.AddPayment("Nakit", "50");

			Assert.Equal("Kaydedildi...", form.sl1.Text);
			// The update kept row 0's values, so the fees 500, 300 and 200 total 1000 in the
			// totals row at index 3. On the payment side, 200 and 100 plus 50 give 350.
			Assert.Equal("1000", form.g5.Rows[3].Cells[5].Value);
			Assert.Equal("350", form.g6.Rows[3].Cells[3].Value);
		}
	}
}
